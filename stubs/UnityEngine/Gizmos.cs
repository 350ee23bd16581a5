// Stands in for UnityEngine.Gizmos: editor drawing, which does nothing here.
namespace UnityEngine
{
    /// <summary>
    /// Editor gizmo drawing (no effect).
    /// </summary>
    public static class Gizmos
    {
        public static void DrawRay(Ray r)
        {
        }
    }
}
