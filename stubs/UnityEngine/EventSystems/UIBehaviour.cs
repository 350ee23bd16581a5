// Stands in for UnityEngine.EventSystems.UIBehaviour: the base of UI components.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Base of UI components.
    /// </summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        public bool IsActive() => isActiveAndEnabled;
    }
}
