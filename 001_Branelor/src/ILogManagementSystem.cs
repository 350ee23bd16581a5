/*
 * Declares adding and removing loggers of one type T that derives from ILogSystem.
 */
namespace Branelor
{
  public interface ILogManagementSystem<T> : IBaseSystem where T : ILogSystem
  {
    void Add(T logger);
    void Remove(T logger);
  }
}
