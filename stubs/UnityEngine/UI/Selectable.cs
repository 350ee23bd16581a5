// Stands in for UnityEngine.UI.Selectable: the base of UI controls (interactable, Select).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI control.
    /// </summary>
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        public bool IsInteractable() => interactable;

        /// <summary>
        /// Makes this the current event system's selected object.
        /// </summary>
        public void Select()
        {
            EventSystem.current?.SetSelectedGameObject(gameObject);
        }
    }
}
