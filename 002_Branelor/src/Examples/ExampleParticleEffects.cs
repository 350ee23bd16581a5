/*
 * Creates four particle system entities by four routes: from a preset, from the scene, from
 * resources, and as a copy of an existing entity. They are placed one unit apart, and then a
 * request to play a VFX is dispatched.
 */
using Branelor.Events;

namespace Branelor.Examples
{
    public class ExampleParticleEffects : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            // Create entity from preset
            Entity redParticleSystem = api.entitySystem.CreateFromPreset("RedParticleSystem", Vector3.zero, Quaternion.identity);
            // Create directly from scene
            api.entitySystem.CreateFromScene("GreenParticleSystem", new Vector3(1, 0, 0), Quaternion.identity);
            // Create directly from resources
            api.entitySystem.CreateFromResource("BlueParticleSystem", new Vector3(-1, 0, 0), Quaternion.identity);

            // Create from entity
            api.entitySystem.Create(redParticleSystem, new Vector3(0, 1, 0), Quaternion.identity);



            // The VFX is requested by the same name as the preset above and placed ten units up,
            // clear of the entities created above.
            api.eventSystem.DispatchEvent(SimulationEventTypes.VfxPlayEvent, new PlayVfxEvent()
            {
                name = "RedParticleSystem",
                position = new Vector3(0, 10, 0),
                rotation = Quaternion.identity
            });
        }
    }
}
