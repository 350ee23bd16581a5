using System.Collections.Generic;
using System.Linq;

namespace Branelor
{
    /// <summary>
    /// Registry of the running systems. Each added system gets a new SystemID (through SetID);
    /// lookups by type return the first system, in registry order, that is assignable to the type.
    /// </summary>
    public class SystemAccessSystem : BaseSystem, ISystemAccessSystem
    {
        private int m_lastSystemID = 0;
        private List<IBaseSystem> m_systems = new List<IBaseSystem>();

        public SystemID AddSystem(IBaseSystem system)
        {
            var systemID = new SystemID(++m_lastSystemID);
            system.SetID(systemID);
            m_systems.Add(system);
            return systemID;
        }

        /// <summary>
        /// Adds the system, then injects the api into it and initialises it.
        /// </summary>
        public SystemID AddSetupAndInitSystem(IBaseSystem system)
        {
            var systemID = AddSystem(system);
            system.Inject(api);
            system.Init();
            return systemID;
        }

        public void RemoveSystem(SystemID system)
        {
            m_systems.RemoveAll(s => s.id == system);
        }

        public void RemoveSystem<T>() where T : IBaseSystem
        {
            m_systems.RemoveAll(s => s is T);
        }

        public void RemoveAllSystems()
        {
            m_systems.Clear();
        }

        /// <summary>
        /// The first system assignable to T, or default (null) when there is none.
        /// </summary>
        public T GetSystem<T>() where T : IBaseSystem
        {
            foreach (var system in m_systems)
            {
                if (system is T found)
                    return found;
            }
            return default;
        }

        public T GetSystem<T>(SystemID system) where T : IBaseSystem
        {
            foreach (var s in m_systems)
            {
                if (s.id == system && s is T found)
                    return found;
            }
            return default;
        }

        public T[] GetSystems<T>() where T : IBaseSystem
        {
            return m_systems.OfType<T>().ToArray();
        }

        public bool DoesSystemExist<T>() where T : IBaseSystem
        {
            return m_systems.Any(s => s is T);
        }

        /// <summary>
        /// Sorts ascending by priority (SystemPriority.High, -50, first); equal priorities keep
        /// their order.
        /// </summary>
        public void PrioritizeSystems()
        {
            m_systems = m_systems.OrderBy(s => s.priority).ToList();
        }

        public IEnumerable<IBaseSystem> GetAllSystems()
        {
            return m_systems;
        }
    }
}
