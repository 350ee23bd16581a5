/*
 * Plays and stops the ParticleSystem components of entities, and answers PlayVfx events by
 * creating a named preset entity at the event's position and rotation through the injected entity
 * system.
 */
using Branelor.Events;
using UnityEngine;

namespace Branelor.Rendering
{
    public class UnityMonoParticleEffectSystem : UnityBaseSystem, IParticleEffectSystem
    {
        private IEntitySystem entitySystem;

        public UnityMonoParticleEffectSystem(IEntitySystem entitySystem)
        {
            this.entitySystem = entitySystem;
        }

        override public void Init()
        {
            base.Init();
            AddEventListener<PlayVfxEvent>(SimulationEventTypes.PlayVfx, OnPlayVfx);
        }

        private void OnPlayVfx(PlayVfxEvent e)
        {
            entitySystem.CreateFromPreset(e.name, e.position, e.rotation);
        }

        public bool IsPlaying(Entity effect)
        {
            // Play, Stop and IsPlaying all assume the entity has a ParticleSystem, because the
            // result is dereferenced directly.
            return compSystem.GetComponent<ParticleSystem>(effect, false).isPlaying;
        }

        public void Play(Entity effect)
        {
            compSystem.GetComponent<ParticleSystem>(effect, false).Play();
        }

        public void Stop(Entity effect)
        {
            compSystem.GetComponent<ParticleSystem>(effect, false).Stop();
        }
    }
}
