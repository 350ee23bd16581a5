namespace Branelor.Events
{
    /// <summary>
    /// Keeps the event loggers that receive every dispatched event.
    /// </summary>
    public interface IEventLogManagementSystem : ILogManagementSystem<IEventLogSystem>
    {
    }
}
