namespace Branelor.Events
{
    /// <summary>
    /// Request to reset the scene.
    /// </summary>
    public struct ResetSceneEvent : ISimulationEvent
    {
    }
}
