using System.Collections.Generic;
using Branelor.Events;
using Branelor.IO;
using Branelor.Scenario;
using Branelor.Terrain;

namespace Branelor
{
    /// <summary>
    /// Builds the api's systems: each GetOrCreate returns the registered system of its type when there is one (such as
    /// one a scene bootstrap made), else creates it and registers it in the creator's system accessor. The core systems
    /// have their defaults here; the engine-specific ones come from the engine's creator.
    /// </summary>
    public abstract class ApiSystemCreator : IApiSystemCreator
    {
        private SystemAccessSystem m_systemAccessor;

        /// <summary>
        /// The registry that AddSystem registers into; it is registered in itself.
        /// </summary>
        public virtual ISystemAccessSystem GetOrCreateSystemAccessSystem()
        {
            if (m_systemAccessor == null)
            {
                m_systemAccessor = new SystemAccessSystem();
                m_systemAccessor.AddSystem(m_systemAccessor);
            }
            return m_systemAccessor;
        }

        public virtual IEventSystem GetOrCreateEventSystem() { return DoesSystemExist<EventSystem>() ? GetSystem<EventSystem>() : AddSystem(new EventSystem()); }
        public virtual IOutputLogManagementSystem GetOrCreateLogManagementSystem() { return DoesSystemExist<Logger>() ? GetSystem<Logger>() : AddSystem(new Logger()); }
        public virtual IEventLogManagementSystem GetOrCreateEventLogManagementSystem() { return DoesSystemExist<EventLogger>() ? GetSystem<EventLogger>() : AddSystem(new EventLogger()); }
        public virtual IComponentSystem<IEntityComponent> GetOrCreateComponentSystem() { return DoesSystemExist<EntityComponentSystem>() ? GetSystem<EntityComponentSystem>() : AddSystem(new EntityComponentSystem(GetOrCreateTransformSystem())); }

        /// <summary>
        /// The geo reference is adopted from the registry or created with it.
        /// </summary>
        public virtual IScenarioSystem GetOrCreateScenarioSystem()
        {
            if (DoesSystemExist<ScenarioSystem>())
            {
                return GetSystem<ScenarioSystem>();
            }
            var geoReferenceSystem = DoesSystemExist<WGS84GeoReferenceSystem>() ? GetSystem<WGS84GeoReferenceSystem>() : AddSystem(new WGS84GeoReferenceSystem());
            return AddSystem(new ScenarioSystem(GetOrCreateTransformSystem(), geoReferenceSystem, GetOrCreateRigidBodySystem()));
        }

        public virtual IConfigSettingsSystem GetOrCreateConfigSettingsSystem(string defaultConfigPath, string userConfigPath) { return DoesSystemExist<IniConfigSettingsSystem>() ? GetSystem<IniConfigSettingsSystem>() : AddSystem(new IniConfigSettingsSystem(defaultConfigPath, userConfigPath)); }

        /// <summary>
        /// The engine's creator adds its extra systems to this list.
        /// </summary>
        public virtual List<IBaseSystem> GetOrCreateAdditionalSystems() { return new List<IBaseSystem>(); }

        public abstract ICameraSystem GetOrCreateCameraSystem();
        public abstract Branelor.Rendering.IParticleEffectSystem GetOrCreateParticleEffectSystem();
        public abstract Branelor.Audio.IAudioSystem GetOrCreateAudioSystem();
        public abstract IEntitySystem GetOrCreateEntitySystem();
        public abstract IEntityConversionSystem GetOrCreateEntityConversionSystem();
        public abstract ITransformSystem GetOrCreateTransformSystem();
        public abstract IInputSystem GetOrCreateInputSystem();
        public abstract ISimulationTimeSystem GetOrCreateSimulationTimeSystem();
        public abstract Branelor.Physics.IRigidBodySystem GetOrCreateRigidBodySystem();
        public abstract Branelor.Physics.IPhysicsSystem GetOrCreatePhysicsSystem();
        public abstract IApplicationSystem GetOrCreateApplicationSystem();
        public abstract Branelor.Movement.INavigationMovementSystem GetOrCreateNavigationMovementSystem();
        public abstract Branelor.UI.IUISystem GetOrCreateUISystem();
        public abstract Branelor.Network.INetworkSystem GetOrCreateNetworkSystem();
        public abstract Branelor.Animation.IAnimationSystem GetOrCreateAnimationSystem();

        protected bool DoesSystemExist<T>() where T : IBaseSystem
        {
            return GetOrCreateSystemAccessSystem().DoesSystemExist<T>();
        }

        protected T GetSystem<T>() where T : IBaseSystem
        {
            return GetOrCreateSystemAccessSystem().GetSystem<T>();
        }

        /// <summary>
        /// Registers the system (which gives it its id) and returns it.
        /// </summary>
        protected T AddSystem<T>(T system) where T : IBaseSystem
        {
            GetOrCreateSystemAccessSystem().AddSystem(system);
            return system;
        }
    }
}
