/*
 * Advances the AttackTimer components of tracked entities on each update. Entities are tracked
 * when they are created with an AttackTimer and dropped when they are destroyed with one.
 */
using System.Collections.Generic;
using Branelor.Events;

namespace Branelor.Combat
{
	public class AttackTimerUpdateSystem : BaseSystem
	{
		public override void Init()
		{
			base.Init();
			
			AddEventListener<EntityCreatedEvent>(SimulationEventTypes.EntityCreated, OnEntityCreated);
			AddEventListener<EntityDestroyedEvent>(SimulationEventTypes.EntityDestroyed, OnEntityDestroyed);
		}
		
		private void OnEntityCreated(EntityCreatedEvent e)
		{
			if (ecs.HasComponent<AttackTimer>(e.entity))
			{
				entities.Add(e.entity);
			}
		}

		private void OnEntityDestroyed(EntityDestroyedEvent e)
		{
			if (ecs.HasComponent<AttackTimer>(e.entity))
			{
				entities.Remove(e.entity);
			}
		}

		/// <summary>
		/// Holds only entities that had an AttackTimer when their creation event fired; a timer
		/// added later is not tracked.
		/// </summary>
		private List<Entity> entities = new List<Entity>();
		
		public override void Update(float dt)
		{
			base.Update(dt);

			foreach (var entity in entities)
			{
				AttackTimer attackTimer = ecs.GetComponent<AttackTimer>(entity);

				if (attackTimer.isWaiting)
				{
					attackTimer.current += dt;
					
					// Example: duration 1.0, current 0.9 and dt 0.2 give current 1.1, so waiting
					// ends; current is not reset here.
					if (attackTimer.current >= attackTimer.duration)
					{
						attackTimer.isWaiting = false;
					}
				}

				ecs.SetComponent<AttackTimer>(entity, attackTimer);
			}
		}
	}
}
