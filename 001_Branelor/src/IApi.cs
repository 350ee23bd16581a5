/*
 * Gathers one settable property per engine system into a single aggregate, so code that holds an
 * IApi reaches each service through it. Every property has a public setter, so whatever builds the
 * aggregate can fill or replace members one at a time.
 */
namespace Branelor
{
    public interface IApi
    {
        Branelor.Scenario.IScenarioSystem scenarioSystem { get; set; }

        IInputSystem inputSystem { get; set; }

        Branelor.Audio.IAudioSystem audioSystem { get; set; }

        ICameraSystem cameraSystem { get; set; }

        Branelor.Rendering.IParticleEffectSystem pfxSystem { get; set; }

        Branelor.Events.IEventSystem eventSystem { get; set; }

        IOutputLogManagementSystem logSystem { get; set; }

        Branelor.Events.IEventLogManagementSystem eventLogSystem { get; set; }

        /// <summary>
        /// The registry itself is a member, so systems outside these fixed properties can still be
        /// looked up through its GetSystem&lt;T&gt; calls.
        /// </summary>
        ISystemAccessSystem systemAccessor { get; set; }

        IEntitySystem entitySystem { get; set; }

        IEntityConversionSystem entityConversionSystem { get; set; }

        ITransformSystem transformSystem { get; set; }

        /// <summary>
        /// The component system is closed over IEntityComponent, the base type that the component
        /// structs in this code implement.
        /// </summary>
        IComponentSystem<IEntityComponent> entityComponentSystem { get; set; }

        ISimulationTimeSystem simTimeSystem { get; set; }

        Branelor.Physics.IPhysicsSystem physicsSystem { get; set; }

        Branelor.Physics.IRigidBodySystem rigidBodySystem { get; set; }

        IApplicationSystem applicationSystem { get; set; }

        Branelor.Movement.INavigationMovementSystem navSystem { get; set; }

        Branelor.UI.IUISystem uiSystem { get; set; }

        Branelor.Network.INetworkSystem networkSystem { get; set; }

        Branelor.Animation.IAnimationSystem animSystem { get; set; }

        Branelor.IO.IConfigSettingsSystem configSystem { get; set; }
    }
}
