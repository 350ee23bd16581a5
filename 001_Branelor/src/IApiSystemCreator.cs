/*
 * Declares a factory with one GetOrCreate method for each system type that IApi exposes, so an
 * IApi can be filled property by property from it. A final method returns a list for extra systems
 * beyond that fixed set. The names suggest that repeated calls may return an existing instance,
 * but nothing here enforces it.
 */
using System.Collections.Generic;

namespace Branelor
{
    public interface IApiSystemCreator
    {
        ICameraSystem GetOrCreateCameraSystem();

        Branelor.Events.IEventSystem GetOrCreateEventSystem();

        Branelor.Rendering.IParticleEffectSystem GetOrCreateParticleEffectSystem();

        Branelor.Audio.IAudioSystem GetOrCreateAudioSystem();

        IOutputLogManagementSystem GetOrCreateLogManagementSystem();

        Branelor.Events.IEventLogManagementSystem GetOrCreateEventLogManagementSystem();

        IEntitySystem GetOrCreateEntitySystem();

        IEntityConversionSystem GetOrCreateEntityConversionSystem();

        ITransformSystem GetOrCreateTransformSystem();

        IComponentSystem<IEntityComponent> GetOrCreateComponentSystem();

        IInputSystem GetOrCreateInputSystem();

        ISystemAccessSystem GetOrCreateSystemAccessSystem();

        ISimulationTimeSystem GetOrCreateSimulationTimeSystem();

        Branelor.Physics.IRigidBodySystem GetOrCreateRigidBodySystem();

        Branelor.Physics.IPhysicsSystem GetOrCreatePhysicsSystem();

        IApplicationSystem GetOrCreateApplicationSystem();

        Branelor.Movement.INavigationMovementSystem GetOrCreateNavigationMovementSystem();

        Branelor.UI.IUISystem GetOrCreateUISystem();

        Branelor.Network.INetworkSystem GetOrCreateNetworkSystem();

        Branelor.Animation.IAnimationSystem GetOrCreateAnimationSystem();

        Branelor.Scenario.IScenarioSystem GetOrCreateScenarioSystem();

        /// <summary>
        /// This is the only creator that takes arguments: a default config path and a user config
        /// path, both given as strings.
        /// </summary>
        Branelor.IO.IConfigSettingsSystem GetOrCreateConfigSettingsSystem(string defaultConfigPath, string userConfigPath);

        /// <summary>
        /// Returns a List of IBaseSystem, so these extra systems have no dedicated interface type
        /// or IApi property.
        /// </summary>
        List<IBaseSystem> GetOrCreateAdditionalSystems();
    }
}
