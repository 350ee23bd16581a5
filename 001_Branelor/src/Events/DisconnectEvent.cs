namespace Branelor.Events
{
    /// <summary>
    /// Request to leave the network session.
    /// </summary>
    public struct DisconnectEvent : ISimulationEvent
    {
    }
}
