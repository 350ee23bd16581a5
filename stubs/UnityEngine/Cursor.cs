// Stands in for UnityEngine.Cursor and CursorLockMode: the cursor's lock state and visibility, kept as values.
namespace UnityEngine
{
    /// <summary>
    /// How the cursor is held.
    /// </summary>
    public enum CursorLockMode
    {
        None = 0,
        Locked = 1,
        Confined = 2
    }

    /// <summary>
    /// Cursor state (values only).
    /// </summary>
    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; } = true;
    }
}
