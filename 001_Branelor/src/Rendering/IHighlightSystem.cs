/*
 * Per-entity highlight contract that sets, queries or flips an entity's highlighted flag.
 */
namespace Branelor.Rendering
{
    public interface IHighlightSystem : IBaseSystem
    {
        void SetHighlighted(Entity entity, bool isHighlighted);
        bool IsHighlighted(Entity entity);
        void ToggleHighlight(Entity entity);
    }
}
