namespace Branelor.Events
{
    /// <summary>
    /// Request to start the scene.
    /// </summary>
    public struct StartSceneEvent : ISimulationEvent
    {
    }
}
