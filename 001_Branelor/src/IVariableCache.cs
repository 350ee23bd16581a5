/*
 * Declares a per-entity store of typed values, keyed by a variable name string.
 */
namespace Branelor
{
    public interface IVariableCache
    {
        void Set<T>(Entity entity, string varName, T value);
        T Get<T>(Entity entity, string varName);
    }
}
