// Stands in for UnityEngine.Assertions: the namespace the code imports (no member of it is called).
namespace UnityEngine.Assertions
{
    /// <summary>
    /// Assertion helpers (none are called).
    /// </summary>
    public static class Assert
    {
    }
}
