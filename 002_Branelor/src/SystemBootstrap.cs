/*
 * Generic base for bootstraps that produce one system of type T. GetOrCreateSystem finds or builds
 * the system, registers new ones through the shared injectFunc and caches the ID; Bootstrap and
 * Create call it and apply the priority. Subclasses only supply CreateSystem and route their
 * interface lookups to GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor
{
    public abstract class SystemBootstrap<T> : SystemBootstrapBase where T : IBaseSystem
    {
        protected abstract T CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem);

        public override void Bootstrap(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {

            var sys = GetOrCreateSystem(systemAccessor, conversionSystem);
            if (sys != null)
            {
                Init(systemAccessor, conversionSystem, sys);
            }
            else
            {
                Logger.LogErrorFormat("Failed to bootstrap system {0}. System doesn't exist and couldn't be created", typeof(T).ToString());
            }
        }

        public T GetOrCreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Once an ID is cached, later calls look the system up by that ID instead of searching
            // or creating.
            if (systemID != SystemID.Null)
            {
                return systemAccessor.GetSystem<T>(systemID);
            }

            T system = default;
            // Without forceCreation an existing system of type T is adopted and given this
            // bootstrap's priority; forceCreation skips the search so several systems of one type
            // can coexist.
            if (!forceCreation && systemAccessor.DoesSystemExist<T>())
            {
                system = systemAccessor.GetSystem<T>();
                system.priority = priority;
                systemID = system.id;
            }
            else
            {
                system = CreateSystem(systemAccessor, conversionSystem);
                // A null from CreateSystem returns before priority or injection are applied, and
                // Bootstrap then logs the failure.
                if (system == null)
                {
                    return system;
                }
                system.priority = priority;

                // Only newly created systems are injected; an adopted system is assumed to be
                // registered already. Registering gives the system its ID.
                injectFunc?.Invoke(system);
                systemID = system.id;
            }

            return system;
        }

        public override void Create(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            var sys = GetOrCreateSystem(systemAccessor, conversionSystem);
            if (sys != null)
            {
                sys.priority = priority;
                systemID = sys.id;
            }
        }


        protected virtual void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, T system)
        {
            system.priority = priority;
        }

        /// <summary>
        /// Resolves a dependency from a GameObject that carries ISystemBootstrap&lt;System&gt;, the
        /// same pattern subclasses write inline.
        /// </summary>
        protected static System GetSystemFromGo<System>(GameObject go, ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem) where System : IBaseSystem
        {
            return go.GetComponent<ISystemBootstrap<System>>().GetSystem(systemAccessor, conversionSystem);
        }
    }
}
