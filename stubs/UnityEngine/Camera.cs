// Stands in for UnityEngine.Camera: a perspective projection between world, screen and viewport; no rendering.
namespace UnityEngine
{
    /// <summary>
    /// A perspective camera looking along its transform's forward axis. Screen space is in pixels of Screen's size,
    /// origin bottom left, z the distance in front of the camera.
    /// </summary>
    public class Camera : Behaviour
    {
        private float m_aspect = -1f;

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>
        /// Width over height; Screen's unless set.
        /// </summary>
        public float aspect
        {
            get { return m_aspect > 0f ? m_aspect : (float)Screen.width / Screen.height; }
            set { m_aspect = value; }
        }

        /// <summary>
        /// The first enabled camera tagged MainCamera on an active object.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Runtime.SceneObjects())
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && go.CompareTag("MainCamera") && c.isActiveAndEnabled)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        private float tanHalfFov => (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float x = local.x / (local.z * tanHalfFov * aspect);
            float y = local.y / (local.z * tanHalfFov);
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float z = position.z;
            Vector3 local = new Vector3((position.x * 2f - 1f) * z * tanHalfFov * aspect, (position.y * 2f - 1f) * z * tanHalfFov, z);
            return transform.position + transform.rotation * local;
        }

        /// <summary>
        /// Ray from the near plane through the screen point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            return ViewportPointToRay(new Vector3(pos.x / pixelWidth, pos.y / pixelHeight, 0f));
        }

        public Ray ViewportPointToRay(Vector3 pos)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(pos.x, pos.y, nearClipPlane));
            return new Ray(near, near - transform.position);
        }
    }
}
