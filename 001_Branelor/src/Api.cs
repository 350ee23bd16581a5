/*
 * Gathers the application's systems into one object. The constructor asks the given creator for
 * each system in turn and stores it in a settable property, so callers reach every system through
 * this one api. The creator decides whether a system is adopted from its registry or newly made.
 * Only the network system has a second source, the system accessor's registry, used when the
 * creator gives null.
 */
namespace Branelor
{
    /// <summary>
    /// The api's systems, each taken from a system creator (which adopts the registered systems or creates defaults).
    /// The network system is the creator's, else a registered one (null when there is none).
    /// </summary>
    public class Api : IApi
    {
        /// <summary>
        /// The constructor sets each property, and the properties stay settable afterwards. A
        /// system that has already copied a reference keeps the old one after a swap, as
        /// BaseSystem.Inject does when it reads entityComponentSystem into ecs.
        /// </summary>
        public Branelor.Scenario.IScenarioSystem scenarioSystem { get; set; }
        public IInputSystem inputSystem { get; set; }
        public Branelor.Audio.IAudioSystem audioSystem { get; set; }
        public ICameraSystem cameraSystem { get; set; }
        public Branelor.Rendering.IParticleEffectSystem pfxSystem { get; set; }
        public Branelor.Events.IEventSystem eventSystem { get; set; }
        public IOutputLogManagementSystem logSystem { get; set; }
        public Branelor.Events.IEventLogManagementSystem eventLogSystem { get; set; }
        public ISystemAccessSystem systemAccessor { get; set; }
        public IEntitySystem entitySystem { get; set; }
        public IEntityConversionSystem entityConversionSystem { get; set; }
        public ITransformSystem transformSystem { get; set; }
        public IComponentSystem<IEntityComponent> entityComponentSystem { get; set; }
        public ISimulationTimeSystem simTimeSystem { get; set; }
        public Branelor.Physics.IPhysicsSystem physicsSystem { get; set; }
        public Branelor.Physics.IRigidBodySystem rigidBodySystem { get; set; }
        public IApplicationSystem applicationSystem { get; set; }
        public Branelor.Movement.INavigationMovementSystem navSystem { get; set; }
        public Branelor.UI.IUISystem uiSystem { get; set; }
        public Branelor.Network.INetworkSystem networkSystem { get; set; }
        public Branelor.Animation.IAnimationSystem animSystem { get; set; }
        public Branelor.IO.IConfigSettingsSystem configSystem { get; set; }

        public Api(IApiSystemCreator creator, string defaultConfigPath, string userConfigPath)
        {
            // The accessor is fetched first because the network fallback below reads from it.
            systemAccessor = creator.GetOrCreateSystemAccessSystem();
            eventSystem = creator.GetOrCreateEventSystem();
            logSystem = creator.GetOrCreateLogManagementSystem();
            eventLogSystem = creator.GetOrCreateEventLogManagementSystem();
            transformSystem = creator.GetOrCreateTransformSystem();
            entitySystem = creator.GetOrCreateEntitySystem();
            entityConversionSystem = creator.GetOrCreateEntityConversionSystem();
            // In ApiSystemCreator's default, the component system is built with the creator's
            // transform system, which it uses to walk children.
            entityComponentSystem = creator.GetOrCreateComponentSystem();
            simTimeSystem = creator.GetOrCreateSimulationTimeSystem();
            applicationSystem = creator.GetOrCreateApplicationSystem();
            inputSystem = creator.GetOrCreateInputSystem();
            cameraSystem = creator.GetOrCreateCameraSystem();
            audioSystem = creator.GetOrCreateAudioSystem();
            pfxSystem = creator.GetOrCreateParticleEffectSystem();
            rigidBodySystem = creator.GetOrCreateRigidBodySystem();
            physicsSystem = creator.GetOrCreatePhysicsSystem();
            navSystem = creator.GetOrCreateNavigationMovementSystem();
            uiSystem = creator.GetOrCreateUISystem();
            animSystem = creator.GetOrCreateAnimationSystem();
            // A non-null network system from the creator is kept as is. Only when the creator
            // gives null is the accessor asked for a registered INetworkSystem.
            networkSystem = creator.GetOrCreateNetworkSystem() ?? systemAccessor.GetSystem<Branelor.Network.INetworkSystem>();
            // ApiSystemCreator's default builds the scenario system from the transform and rigid
            // body systems and a geo reference system, which it adopts from the registry or
            // creates.
            scenarioSystem = creator.GetOrCreateScenarioSystem();
            // The config settings system is the only one given the two config paths.
            configSystem = creator.GetOrCreateConfigSettingsSystem(defaultConfigPath, userConfigPath);
        }
    }
}
