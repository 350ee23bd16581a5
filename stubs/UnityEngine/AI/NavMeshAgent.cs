// Stands in for UnityEngine.AI.NavMeshAgent: walks straight through its path's corners at its speed, each frame.
namespace UnityEngine.AI
{
    /// <summary>
    /// Moves its object each frame toward the next corner of its path (a straight line to the destination unless a
    /// path was set) at speed, turning to face its way, and stops within stoppingDistance of the end.
    /// </summary>
    public class NavMeshAgent : Behaviour
    {
        private Vector3[] m_corners = new Vector3[0];
        private int m_corner;

        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public bool autoBraking { get; set; } = true;
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public bool isStopped { get; set; }
        public bool isOnNavMesh => isActiveAndEnabled;
        /// <summary>
        /// Always false in this stub, since no path is calculated in the background; in Unity it is
        /// true while a requested path is still being calculated.
        /// </summary>
        public bool pathPending => false;
        public bool hasPath => m_corner < m_corners.Length;
        public Vector3 velocity { get; set; }
        /// <summary>
        /// This stub always reports PathComplete, unlike Unity, which reports a partial or invalid
        /// path when the destination cannot be reached.
        /// </summary>
        public NavMeshPathStatus pathStatus => NavMeshPathStatus.PathComplete;

        public Vector3 destination
        {
            get { return m_corners.Length > 0 ? m_corners[m_corners.Length - 1] : transform.position; }
            set { SetDestination(value); }
        }

        public float remainingDistance
        {
            get
            {
                if (!hasPath)
                {
                    return 0f;
                }
                float d = Vector3.Distance(transform.position, m_corners[m_corner]);
                for (int i = m_corner + 1; i < m_corners.Length; i++)
                {
                    d += Vector3.Distance(m_corners[i - 1], m_corners[i]);
                }
                return d;
            }
        }

        public NavMeshPath path
        {
            get
            {
                NavMeshPath p = new NavMeshPath();
                if (hasPath)
                {
                    Vector3[] corners = new Vector3[m_corners.Length - m_corner + 1];
                    corners[0] = transform.position;
                    System.Array.Copy(m_corners, m_corner, corners, 1, m_corners.Length - m_corner);
                    p.corners = corners;
                    p.status = NavMeshPathStatus.PathComplete;
                }
                return p;
            }
            set { SetPath(value); }
        }

        public bool SetDestination(Vector3 target)
        {
            m_corners = new[] { target };
            m_corner = 0;
            return true;
        }

        public bool SetPath(NavMeshPath path)
        {
            m_corners = path.corners.Length > 1 ? path.corners : new Vector3[0];
            m_corner = m_corners.Length > 1 ? 1 : 0;
            return m_corners.Length > 0;
        }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            return NavMesh.CalculatePath(transform.position, targetPosition, NavMesh.AllAreas, path);
        }

        public void ResetPath()
        {
            m_corners = new Vector3[0];
            m_corner = 0;
            velocity = Vector3.zero;
        }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            ResetPath();
            return true;
        }

        private void Update()
        {
            if (!hasPath || isStopped)
            {
                velocity = Vector3.zero;
                return;
            }
            // Here the agent moves at full speed from the first frame and snaps to face its way,
            // ignoring acceleration, angularSpeed and autoBraking, which Unity uses to ease
            // movement and turning.
            float step = speed * Time.deltaTime;
            Vector3 from = transform.position;
            Vector3 pos = from;
            while (hasPath && step > 0f)
            {
                Vector3 target = m_corners[m_corner];
                bool last = m_corner == m_corners.Length - 1;
                float toTarget = Vector3.Distance(pos, target) - (last ? stoppingDistance : 0f);
                if (toTarget <= step)
                {
                    pos = Vector3.MoveTowards(pos, target, System.Math.Max(toTarget, 0f));
                    step -= System.Math.Max(toTarget, 0f);
                    m_corner++;
                }
                else
                {
                    pos = Vector3.MoveTowards(pos, target, step);
                    step = 0f;
                }
            }
            velocity = (pos - from) / Time.deltaTime;
            Vector3 flat = new Vector3(pos.x - from.x, 0f, pos.z - from.z);
            if (updateRotation && flat.sqrMagnitude > 1e-8f)
            {
                transform.rotation = Quaternion.LookRotation(flat);
            }
            if (updatePosition)
            {
                transform.position = pos;
            }
            if (!hasPath)
            {
                ResetPath();
            }
        }
    }
}
