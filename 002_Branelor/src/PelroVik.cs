using System.IO;
using System.Linq;
using Branelor;
using UnityEngine;

namespace BranelorUnity.Examples
{
    /// <summary>
    /// The running application: the loaded scene's entry point, and the api, which is built on first access from the
    /// scene's bootstraps and the Unity system creator. Both are reset when the entry point is destroyed, so the next
    /// scene builds its own.
    /// </summary>
    public static class PelroVik
    {
        private static IApi s_api;

        public static UnityApplicationEntryPoint unityApp { get; set; }

        public static IApi api
        {
            get
            {
                if (s_api == null)
                {
                    s_api = CreateApi();
                }
                return s_api;
            }
            set { s_api = value; }
        }

        /// <summary>
        /// Registry and entity conversion first (the bootstraps convert scene objects), then the scene's bootstraps, the
        /// api's systems (adopting what the bootstraps made), the loggers, Inject on all and Init by priority, and the
        /// scene's entity data. Systems that bootstraps create from then on are set up and initialised when added.
        /// </summary>
        private static IApi CreateApi()
        {
            var creator = new UnityApiSystemCreator();
            ISystemAccessSystem accessor = creator.GetOrCreateSystemAccessSystem();
            IEntityConversionSystem conversionSystem = creator.GetOrCreateEntityConversionSystem();
            conversionSystem.MapEngineToEntity();

            SystemBootstrapBase.injectFunc = system => accessor.AddSystem(system);
            unityApp.BoostrapSystemsInit(accessor, conversionSystem);

            IApi api = new Api(creator, Path.Combine(Application.dataPath, Defines.AppConfigDefaultName + ".ini"), Path.Combine(Application.persistentDataPath, Defines.AppConfigName + ".ini"));
            creator.GetOrCreateAdditionalSystems();

            foreach (var logger in accessor.GetSystems<IOutputLogSystem>())
            {
                api.logSystem.Add(logger);
            }
            foreach (var logger in accessor.GetSystems<Branelor.Events.IEventLogSystem>())
            {
                if (logger != api.eventLogSystem)
                {
                    api.eventLogSystem.Add(logger);
                }
            }

            s_api = api;
            foreach (var system in accessor.GetAllSystems())
            {
                system.Inject(api);
            }
            accessor.PrioritizeSystems();
            SystemBootstrapBase.injectFunc = system => accessor.AddSetupAndInitSystem(system);
            foreach (var system in accessor.GetAllSystems().ToArray())
            {
                system.Init();
            }

            api.entitySystem.DispatchAllEntities();
            return api;
        }
    }
}
