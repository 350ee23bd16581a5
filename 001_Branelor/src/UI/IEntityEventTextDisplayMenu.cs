/*
 * Menu that shows event text for an entity at a position, tagged with an integer event type.
 */
namespace Branelor.UI
{
    public interface IEntityEventTextDisplayMenu : IMenu, IUIElement
    {
        void DisplayEvent(Entity entity, Vector3 position, int eventType, string text);
    }
}
