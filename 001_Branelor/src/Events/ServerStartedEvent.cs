namespace Branelor.Events
{
    /// <summary>
    /// Raised when the network server has started.
    /// </summary>
    public struct ServerStartedEvent : ISimulationEvent
    {
    }
}
