namespace Branelor
{
    /// <summary>
    /// Marker for the value types the EntityComponentSystem stores per entity.
    /// </summary>
    public interface IEntityComponent
    {
    }
}
