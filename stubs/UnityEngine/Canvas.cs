// Stands in for UnityEngine.Canvas and CanvasGroup: the root of a UI and the fade/interaction values of a UI group.
namespace UnityEngine
{
    /// <summary>
    /// The root of a UI (nothing is drawn).
    /// </summary>
    public class Canvas : Behaviour
    {
    }

    /// <summary>
    /// Alpha and interaction flags for a UI group (values only).
    /// </summary>
    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }
}
