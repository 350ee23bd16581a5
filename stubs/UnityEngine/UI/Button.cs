// Stands in for UnityEngine.UI.Button: a control whose onClick the host invokes.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A button; pressing it is onClick.Invoke().
    /// </summary>
    public class Button : Selectable
    {
        public UnityEvent onClick { get; set; } = new UnityEvent();
    }
}
