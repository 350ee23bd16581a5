/*
 * Fills a SoundEffectList component with the names of inspector-assigned audio clips, one name per
 * array slot, and writes it onto the entity.
 */
using UnityEngine;

namespace Branelor.Audio
{
    [AddComponentMenu("")]
    public class SoundEffectListBootstrap : EntityDataBootstrap<SoundEffectList>
    {
        public AudioClip[] clips;

        public override void Initialize(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
        {
            base.Initialize(me, ecs, entitySystem);

            // A null or empty array returns before SetComponent, so the component is not written.
            if (clips == null || clips.Length == 0)
            {
                return;
            }

            data.names = new string[clips.Length];
            for (int i = 0; i < clips.Length; ++i)
            {
                // A null slot gets a placeholder name, so names stays index-aligned with clips;
                // [a, null, b] gives three names with the placeholder in the middle.
                if (clips[i] == null)
                {
                    data.names[i] = "no_clipe";
                    continue;
                }

                data.names[i] = clips[i].name;
            }

            ecs.SetComponent<SoundEffectList>(me, data);
        }
    }
}
