// Stands in for UnityEngine.EventSystems pointer events: PointerEventData and the click handler interfaces.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Marks a component that receives UI events.
    /// </summary>
    public interface IEventSystemHandler
    {
    }

    /// <summary>
    /// Receives pointer clicks.
    /// </summary>
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    /// <summary>
    /// A pointer event: where the pointer is on the screen.
    /// </summary>
    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public Vector2 position { get; set; }
    }
}
