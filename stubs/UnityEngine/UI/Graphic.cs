// Stands in for UnityEngine.UI.Graphic and MaskableGraphic: the base of drawable UI components (nothing is drawn).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI element with a colour.
    /// </summary>
    public abstract class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
    }

    /// <summary>
    /// A UI element that masks can clip.
    /// </summary>
    public abstract class MaskableGraphic : Graphic
    {
    }
}
