namespace Branelor
{
    /// <summary>
    /// Marker for systems that receive log output (text or events) from a log management system.
    /// </summary>
    public interface ILogSystem : IBaseSystem
    {
    }
}
