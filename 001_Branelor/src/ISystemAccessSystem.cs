/*
 * Declares a registry of IBaseSystem instances. Adding a system returns a SystemID. Systems can be
 * removed or looked up by ID or by type. The registry can also check whether a type exists,
 * reorder systems by priority and enumerate them all.
 */
using System.Collections.Generic;

namespace Branelor
{
    public interface ISystemAccessSystem : IBaseSystem
    {
        SystemID AddSystem(IBaseSystem system);
        SystemID AddSetupAndInitSystem(IBaseSystem system);
        void RemoveSystem(SystemID system);
        void RemoveSystem<T>() where T : IBaseSystem;
        void RemoveAllSystems();

        T GetSystem<T>() where T : IBaseSystem;
        T GetSystem<T>(SystemID system) where T : IBaseSystem;
        /// <summary>
        /// The array form returns every registered system of type T instead of just one.
        /// </summary>
        T[] GetSystems<T>() where T : IBaseSystem;

        bool DoesSystemExist<T>() where T : IBaseSystem;

        void PrioritizeSystems();

        IEnumerable<IBaseSystem> GetAllSystems();
    }
}
