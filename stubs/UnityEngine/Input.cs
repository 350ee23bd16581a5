// Stands in for UnityEngine.Input (legacy input manager): keys, mouse buttons, mouse position and axes fed by the host.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Input state for the current frame. The host queues presses, clicks, the mouse position and axis values between
    /// frames; they apply from the start of the next frame.
    /// </summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
        private static readonly List<KeyCode> s_queued = new List<KeyCode>();
        private static readonly List<KeyCode> s_releases = new List<KeyCode>();
        private static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();
        private static readonly Dictionary<string, float> s_queuedAxes = new Dictionary<string, float>();
        private static Vector3 s_queuedMouse;
        private static Vector3 s_lastMouse;

        public static Vector3 mousePosition { get; private set; }
        public static Vector2 mouseScrollDelta => new Vector2(0f, GetAxis("Mouse ScrollWheel"));
        public static bool anyKey => s_held.Count > 0;
        public static bool anyKeyDown => s_down.Count > 0;

        public static bool GetKey(KeyCode key) => s_held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_up.Contains(key);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        /// <summary>
        /// A value the host set for the axis, else Horizontal and Vertical from the arrow and WASD keys, and
        /// Mouse X and Mouse Y from the mouse movement since the last frame (pixels).
        /// </summary>
        public static float GetAxis(string axisName)
        {
            if (s_axes.TryGetValue(axisName, out float value))
            {
                return value;
            }
            switch (axisName)
            {
                case "Horizontal":
                    return Keys(KeyCode.D, KeyCode.RightArrow) - Keys(KeyCode.A, KeyCode.LeftArrow);
                case "Vertical":
                    return Keys(KeyCode.W, KeyCode.UpArrow) - Keys(KeyCode.S, KeyCode.DownArrow);
                case "Mouse X":
                    return mousePosition.x - s_lastMouse.x;
                case "Mouse Y":
                    return mousePosition.y - s_lastMouse.y;
                default:
                    return 0f;
            }
        }

        public static float GetAxisRaw(string axisName) => GetAxis(axisName);

        private static float Keys(KeyCode a, KeyCode b) => GetKey(a) || GetKey(b) ? 1f : 0f;

        internal static void QueuePress(KeyCode key) => s_queued.Add(key);
        internal static void QueueMouse(Vector3 position) => s_queuedMouse = position;
        internal static void QueueAxis(string axis, float value) => s_queuedAxes[axis] = value;

        /// <summary>
        /// Last frame's presses are released (up this frame); queued presses are down and held this frame.
        /// </summary>
        internal static void BeginFrame()
        {
            s_down.Clear();
            s_up.Clear();
            foreach (KeyCode key in s_releases)
            {
                s_held.Remove(key);
                s_up.Add(key);
            }
            s_releases.Clear();
            foreach (KeyCode key in s_queued)
            {
                s_held.Add(key);
                s_down.Add(key);
                s_releases.Add(key);
            }
            s_queued.Clear();
            s_lastMouse = mousePosition;
            mousePosition = s_queuedMouse;
            foreach (KeyValuePair<string, float> axis in s_queuedAxes)
            {
                s_axes[axis.Key] = axis.Value;
            }
            s_queuedAxes.Clear();
        }

        internal static void Reset()
        {
            s_held.Clear();
            s_down.Clear();
            s_up.Clear();
            s_queued.Clear();
            s_releases.Clear();
            s_axes.Clear();
            s_queuedAxes.Clear();
            mousePosition = s_queuedMouse = s_lastMouse = Vector3.zero;
        }
    }
}
