namespace Branelor.Events
{
    /// <summary>
    /// Raised once the api and its systems are initialised.
    /// </summary>
    public struct ApiInitializedEvent : ISimulationEvent
    {
    }
}
