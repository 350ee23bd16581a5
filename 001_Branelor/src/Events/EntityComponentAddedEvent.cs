namespace Branelor.Events
{
    /// <summary>
    /// Raised when a component is added to an entity; the component system raises it as
    /// EntityComponentAddedEvent&lt;IEntityComponent&gt;, so listeners test the component's type.
    /// </summary>
    public struct EntityComponentAddedEvent<T> : IEntitySimulationEvent
    {
        public Entity entity { get; set; }
        public T component;
    }
}
