using System;
using UnityEngine;
using Branelor.Math;

namespace Branelor
{
    [AddComponentMenu("")]
    public class MultipleTargetsBootstrap : EntityDataBootstrap<MultipleTargets>
    {
        // The targets that this multi-target system will target
        public GameObject[] m_goTargets;

        /// <summary>
        /// Runs after the base Initialize has added the component, so every later change has to be
        /// pushed with SetComponent.
        /// </summary>
        public override void Initialize(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
        {
            base.Initialize(me, ecs, entitySystem);

            // Create the target array according to the max size of the multi-target system
            data.targets = new Entity[data.maxTargets];

            // With no scene targets assigned, the array built above stays at maxTargets entries,
            // all empty.
            if (m_goTargets != null && m_goTargets.Length > 0)
            {
                // Change the data array size to the number of targets
                data.targets = new Entity[m_goTargets.Length];

                // Only the first maxTargets game objects are converted; with 5 objects and
                // maxTargets 3, slots 3 and 4 stay empty.
                for (int i = 0; i < (Math.MathDefines.Min(m_goTargets.Length, data.maxTargets)); i++)
                {
                    // Validate the target gameobject
                    if (m_goTargets[i] == null)
                    {
                        // A null slot leaves its entry empty while later targets keep their
                        // indices.
                        continue; // invalid target gameobject
                    }

                    // Convert the gameobject target to a Branelor entity and assign it to the component data
                    data.targets[i] = entitySystem.ConvertToEntity(m_goTargets[i].gameObject.GetInstanceID());
                }
            }

            // IMPORTANT: Once we are done with changes to the component data, we must call SetComponent so that it 
            // makes its way we the Branelor ECS
            ecs.SetComponent(me, data);
        }
    }
}
