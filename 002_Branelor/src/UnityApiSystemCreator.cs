/*
 * Supplies a Unity-backed implementation of each API system. Each getter returns the existing
 * system of that concrete type if one was added, and otherwise constructs and adds a new one.
 * Dependencies come through the other getters, so asking for one system can create several, and
 * shared ones such as the transform system are reused once added.
 */
using System.Collections.Generic;
using UnityEngine;
using Branelor.Rendering;
using Branelor.Physics;
using Branelor.Input;
using Branelor.UI;
using Branelor.UI.Localization;
using Branelor.XR;
using Branelor.Movement;
using Branelor.Network;
using Branelor.Audio;
using Branelor.Animation;

namespace Branelor
{
    public class UnityApiSystemCreator : ApiSystemCreator
    {
        // Override Creates your systems as MonoBehaviours and return them back to BRANELOR API
        // They must implement the respective systems of BRANELOR

        public override IAudioSystem GetOrCreateAudioSystem() { return DoesSystemExist<UnityMonoAudioClipSystem>() ? GetSystem<UnityMonoAudioClipSystem>() : AddSystem(new UnityMonoAudioClipSystem()); }
        /// <summary>
        /// Creating the camera system also fetches or creates the transform and application systems
        /// it is constructed with.
        /// </summary>
        public override ICameraSystem GetOrCreateCameraSystem() { return DoesSystemExist<UnityMonoCameraSystem>() ? GetSystem<UnityMonoCameraSystem>() : AddSystem(new UnityMonoCameraSystem(GetOrCreateTransformSystem(), GetOrCreateApplicationSystem())); }

        /// <summary>
        /// The loader is fetched or added before the check on UnityGameObjectSystem, since a new
        /// game object system is built from it together with the transform system.
        /// </summary>
        public override IEntitySystem GetOrCreateEntitySystem()
        {
            var unityResourceLoaderSys = DoesSystemExist<UnityResourceLoaderSystem>() ? GetSystem<UnityResourceLoaderSystem>() : AddSystem(new UnityResourceLoaderSystem());

            return DoesSystemExist<UnityGameObjectSystem>() ? GetSystem<UnityGameObjectSystem>() : AddSystem(new UnityGameObjectSystem(GetOrCreateTransformSystem(), unityResourceLoaderSys));
        }

        /// <summary>
        /// Resolves the same concrete UnityGameObjectSystem as GetOrCreateEntitySystem, so one
        /// object serves as both the entity system and the entity conversion system.
        /// </summary>
        public override IEntityConversionSystem GetOrCreateEntityConversionSystem()
        {
            var unityResourceLoaderSys = DoesSystemExist<UnityResourceLoaderSystem>() ? GetSystem<UnityResourceLoaderSystem>() : AddSystem(new UnityResourceLoaderSystem());

            return DoesSystemExist<UnityGameObjectSystem>() ? GetSystem<UnityGameObjectSystem>() : AddSystem(new UnityGameObjectSystem(GetOrCreateTransformSystem(), unityResourceLoaderSys));
        }

        /// <summary>
        /// The particle system depends on the entity system, which in turn pulls in the resource
        /// loader and the transform system.
        /// </summary>
        public override IParticleEffectSystem GetOrCreateParticleEffectSystem() { return DoesSystemExist<UnityMonoParticleEffectSystem>() ? GetSystem<UnityMonoParticleEffectSystem>() : AddSystem(new UnityMonoParticleEffectSystem(GetOrCreateEntitySystem())); }
        /// <summary>
        /// The transform system takes no dependencies, and several other getters build on it.
        /// </summary>
        public override ITransformSystem GetOrCreateTransformSystem() { return DoesSystemExist<UnityMonoTransformSystem>() ? GetSystem<UnityMonoTransformSystem>() : AddSystem(new UnityMonoTransformSystem()); }
        public override IInputSystem GetOrCreateInputSystem() { return DoesSystemExist<UnityMonoLegacyInputSystem>() ? GetSystem<UnityMonoLegacyInputSystem>() : AddSystem(new UnityMonoLegacyInputSystem()); }
        public override ISimulationTimeSystem GetOrCreateSimulationTimeSystem() { return DoesSystemExist<UnitySimulationTimeSystem>() ? GetSystem<UnitySimulationTimeSystem>() : AddSystem(new UnitySimulationTimeSystem()); }

        /// <summary>
        /// Starts from the base class list and appends eight Unity systems in a fixed order; the
        /// path movement system fetches or creates the nav mesh movement system first.
        /// </summary>
        public override List<IBaseSystem> GetOrCreateAdditionalSystems()
        {
            List<IBaseSystem> additionalSystems = base.GetOrCreateAdditionalSystems();

            additionalSystems.Add(DoesSystemExist<UnityMonoComponentSystem>() ? GetSystem<UnityMonoComponentSystem>() : AddSystem(new UnityMonoComponentSystem()));
            additionalSystems.Add(DoesSystemExist<UnityResourceLoaderSystem>() ? GetSystem<UnityResourceLoaderSystem>() : AddSystem(new UnityResourceLoaderSystem()));
            // The localization dictionary is looked up among loaded objects only when this system
            // is created; if none exists, the constructor receives null.
            additionalSystems.Add(DoesSystemExist<UnityLocalizationSystem>() ? GetSystem<UnityLocalizationSystem>() : AddSystem(new UnityLocalizationSystem(GameObjectUtils.FindObjectOfType<LocalizationDictionary>())));
            additionalSystems.Add(DoesSystemExist<UnityMonoWebRequestSystem>() ? GetSystem<UnityMonoWebRequestSystem>() : AddSystem(new UnityMonoWebRequestSystem()));
            additionalSystems.Add(DoesSystemExist<PathMovementSystem>() ? GetSystem<PathMovementSystem>() : AddSystem(new PathMovementSystem(GetOrCreateNavigationMovementSystem())));
            additionalSystems.Add(DoesSystemExist<UnityXRSettingsSystem>() ? GetSystem<UnityXRSettingsSystem>() : AddSystem(new UnityXRSettingsSystem()));
            additionalSystems.Add(DoesSystemExist<UnityURPSystem>() ? GetSystem<UnityURPSystem>() : AddSystem(new UnityURPSystem()));
            additionalSystems.Add(DoesSystemExist<UnityMonoMaterialSystem>() ? GetSystem<UnityMonoMaterialSystem>() : AddSystem(new UnityMonoMaterialSystem()));

            return additionalSystems;
        }

        public override IRigidBodySystem GetOrCreateRigidBodySystem() { return DoesSystemExist<UnityMonoRigidbodySystem>() ? GetSystem<UnityMonoRigidbodySystem>() : AddSystem(new UnityMonoRigidbodySystem()); }
        /// <summary>
        /// Creating physics can in turn create the camera system, and through it the transform and
        /// application systems, plus the input system.
        /// </summary>
        public override IPhysicsSystem GetOrCreatePhysicsSystem() { return DoesSystemExist<UnityMonoPhysicsSystem>() ? GetSystem<UnityMonoPhysicsSystem>() : AddSystem(new UnityMonoPhysicsSystem(GetOrCreateCameraSystem(), GetOrCreateInputSystem(), GetOrCreateApplicationSystem())); }
        public override IApplicationSystem GetOrCreateApplicationSystem() { return DoesSystemExist<UnityApplicationSystem>() ? GetSystem<UnityApplicationSystem>() : AddSystem(new UnityApplicationSystem()); }
        public override INavigationMovementSystem GetOrCreateNavigationMovementSystem() { return DoesSystemExist<UnityMonoNavMeshMovementSystem>() ? GetSystem<UnityMonoNavMeshMovementSystem>() : AddSystem(new UnityMonoNavMeshMovementSystem()); }
        public override IUISystem GetOrCreateUISystem() { return DoesSystemExist<UnityMonoUISystem>() ? GetSystem<UnityMonoUISystem>() : AddSystem(new UnityMonoUISystem()); }

        /// <summary>
        /// No network system is supplied; callers receive null.
        /// </summary>
        public override INetworkSystem GetOrCreateNetworkSystem() { return null; }


        /// <summary>
        /// The animation system is constructed with a null argument.
        /// </summary>
        public override IAnimationSystem GetOrCreateAnimationSystem() { return DoesSystemExist<UnityMonoAnimationSystem>() ? GetSystem<UnityMonoAnimationSystem>() : AddSystem(new UnityMonoAnimationSystem(null)); }
    }
}
