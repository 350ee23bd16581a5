namespace Branelor.Events
{
    /// <summary>
    /// Marker for the data types that simulation events carry.
    /// </summary>
    public interface ISimulationEvent
    {
    }
}
