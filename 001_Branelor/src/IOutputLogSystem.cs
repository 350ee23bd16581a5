/*
 * Declares a logger with three string message levels: plain, warning and error.
 */
namespace Branelor
{
  public interface IOutputLogSystem : ILogSystem, IBaseSystem
  {
    void Log(string msg);
    void LogWarning(string msg);
    void LogError(string msg);
  }
}
