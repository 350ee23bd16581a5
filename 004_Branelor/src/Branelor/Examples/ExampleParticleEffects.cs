/*
 * Spawns four particle entities in one init pass, each through a different creation route. A
 * preset goes at the origin, a scene object one unit along +x, and a resource one unit along -x. A
 * fourth entity is created from the preset entity one unit up. The code then dispatches a PlayVfx
 * event that names the red preset at height 10.
 */
using Branelor.Events;
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleParticleEffects : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            //  Create particle systems from various sources, to see the templating
            //  view the particle system's ParticleVfxTemplate

            Entity parent = api.entitySystem.CreateFromPreset("RedParticleSystem", Vector3.zero, Quaternion.identity);
            api.entitySystem.CreateFromScene("GreenParticleSystem", new Vector3(1, 0, 0), Quaternion.identity);
            api.entitySystem.CreateFromResource("BlueParticleSystem", new Vector3(-1, 0, 0), Quaternion.identity);
            api.entitySystem.Create(parent, new Vector3(0, 1, 0), Quaternion.identity);

            api.eventSystem.DispatchEvent<PlayVfxEvent>(SimulationEventTypes.PlayVfx, new PlayVfxEvent
            {
                name = "RedParticleSystem",
                position = new Vector3(0.0f, 10.0f, 0.0f),
                rotation = Quaternion.identity
            });

        }
    }
}
