using System.Collections.Generic;

namespace Branelor
{
    /// <summary>
    /// Named values per entity, kept as they were set. Get returns the type's default when the
    /// entity has no value of that name.
    /// </summary>
    public class PrimitiveEntityVariableCache : IVariableCache
    {
        private Dictionary<Entity, Dictionary<string, object>> m_values = new Dictionary<Entity, Dictionary<string, object>>();

        public void Set<T>(Entity entity, string varName, T value)
        {
            if (!m_values.TryGetValue(entity, out var vars))
            {
                vars = new Dictionary<string, object>();
                m_values.Add(entity, vars);
            }
            vars[varName] = value;
        }

        public T Get<T>(Entity entity, string varName)
        {
            if (m_values.TryGetValue(entity, out var vars) && vars.TryGetValue(varName, out var value))
                return (T)value;
            return default;
        }
    }
}
