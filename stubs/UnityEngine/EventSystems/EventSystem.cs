// Stands in for UnityEngine.EventSystems.EventSystem: the current UI event system and its selection; no pointer raycasts.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The UI event system: current is the last one enabled. The pointer is never over UI (nothing is drawn).
    /// </summary>
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }

        public bool IsPointerOverGameObject() => false;

        private void OnEnable()
        {
            current = this;
        }

        private void OnDisable()
        {
            if (current == this)
            {
                current = null;
            }
        }
    }
}
