// Stands in for UnityEngine.UI.LayoutElement: preferred sizes for layout (values only).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Preferred size of a UI element for its layout group (values only).
    /// </summary>
    public class LayoutElement : UIBehaviour
    {
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
    }
}
