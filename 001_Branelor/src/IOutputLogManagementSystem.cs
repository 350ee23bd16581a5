namespace Branelor
{
    /// <summary>
    /// Keeps the text loggers that receive the output of the Logger calls.
    /// </summary>
    public interface IOutputLogManagementSystem : ILogManagementSystem<IOutputLogSystem>
    {
    }
}
