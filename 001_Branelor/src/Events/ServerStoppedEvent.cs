namespace Branelor.Events
{
    /// <summary>
    /// Raised when the network server has stopped.
    /// </summary>
    public struct ServerStoppedEvent : ISimulationEvent
    {
    }
}
