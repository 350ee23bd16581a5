/*
 * Fills a SoundEffect component from an assigned audio clip by storing the clip's name in the data
 * and writing that data onto the entity.
 */
using UnityEngine;

namespace Branelor.Audio
{
    [AddComponentMenu("")]
    public class SoundEffectBootstrap : EntityDataBootstrap<SoundEffect>
    {
        public AudioClip sfx;

        public override void Initialize(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
        {
            base.Initialize(me, ecs, entitySystem);

            // When no clip is assigned, the name is left unset and SetComponent is not called.
            if(sfx != null)
            {
                data.name = sfx.name;
                ecs.SetComponent<SoundEffect>(me, data);
            }            
        }
    }
}
