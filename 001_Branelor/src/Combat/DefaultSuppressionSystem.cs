using Branelor.Events;
using Branelor.Math;

namespace Branelor.Combat
{
	/// <summary>
	/// Effectiveness falls linearly with the projectile's distance from the target.
	/// </summary>
	public class DefaultSuppressionSystem : BaseSystem, ISuppressionSystem
	{    
		public float defaultDistanceThreshold { get; set; }
		public float defaultSuppressionThreshold { get; set; }

		public DefaultSuppressionSystem(float suppressionThreshold, float distThreshold)
		{
			defaultSuppressionThreshold = suppressionThreshold;
			defaultDistanceThreshold = distThreshold;
		}

		/// <summary>
		/// Uses the default distance threshold.
		/// </summary>
		public float CalculateEffectiveness(Entity target, Ray trajectory, out Vector3 effectivenessPosition)
		{
			return CalculateEffectiveness(target, trajectory, defaultDistanceThreshold, out effectivenessPosition);
		}
		
		/// <summary>
		/// Determines the suppression effectiveness of a trajectory against the target
		/// </summary>
		public float CalculateEffectiveness(Entity target, Ray trajectory, float distThreshold, out Vector3 effectivenessPosition)
		{
			float value = 0.0f;
			
			// Check if raycast hit anything
			var entityPos = api.transformSystem.GetPosition(target);
			
			// MaxValue means no hit, so the projected point wins below.
			float intersectDist = float.MaxValue;
			RaycastHit hit = api.physicsSystem.Raycast(trajectory);
			
			if (hit.isHit)
			{
				intersectDist = Vector3.Distance(entityPos, hit.point);
			}

			// Treats the ray as a segment of 1000 times its direction, then finds the point
			// closest to the target.
			Vector3 projectedPoint = MathDefines.ProjectPointOntoLine(trajectory.origin, trajectory.origin + trajectory.direction * 1000f, GetEntityPosition(target));
			
			// Calculate where bullet crossed closest to agent
			float inlineDist = Vector3.Distance(entityPos, projectedPoint);

			// Lowest value between intersect with terrain, and intersect where bullet crossed closest to agent. If intersect value is collision, then that takes precedence
			Vector3 effectivenessPoint = intersectDist < inlineDist ? hit.point : projectedPoint;
			
			// Determine effectiveness
			value = CalculateEffectiveness(target, effectivenessPoint, distThreshold);
			effectivenessPosition = effectivenessPoint;
			return value;
		}

		public float CalculateEffectiveness(Entity target, Vector3 projectileLocation)
		{
			return CalculateEffectiveness(target, projectileLocation, defaultDistanceThreshold);
		}

		/// <summary>
		/// Determines the effectiveness of suppression based on player's distance to projectile location
		/// </summary>
		/// <param name="projectileLocation">Location where projectile crossed closest to agent</param>
		public float CalculateEffectiveness(Entity target, Vector3 projectileLocation, float distThreshold)
		{
			Vector3 entityPosition = GetEntityPosition(target);
			
			// Get distance from bullet to player
			float distance = Vector3.Distance(projectileLocation, entityPosition);
	
			// The threshold is floored at 1 to avoid dividing by zero. With a threshold of 10 and
			// a distance of 4, the value is 1 - 0.4 = 0.6, assuming LerpClamp clamps to 0..1.
			return 1.0f - ( MathDefines.LerpClamp(distance / MathDefines.Max(distThreshold, 1)));
		}

		private Vector3 GetEntityPosition(Entity e)
		{
			return api.transformSystem.GetPosition(e);
		}
		
		public float ModifySuppression(Entity entity, float modifier)
		{
			return ModifySuppression(entity, ecs.GetComponent<Suppression>(entity), modifier);
		}
		
		/// <summary>
		/// Suppression never drops below zero. Events go out after the component is stored, so
		/// listeners read the new value.
		/// </summary>
		public float ModifySuppression(Entity entity, Suppression suppression, float modifier)
		{
			// Store previous state of suppression
			Suppression prev = suppression;
			
			// Apply modifier to suppression
			suppression.value += CalculateModification(suppression.value, modifier);

			// Clamp suppression lower bound
			suppression.value = MathDefines.Max(0.0f, suppression.value);
			
			// Update entity components
			ecs.SetComponent(entity, suppression);
			
			// Call suppression modified event, includes previous suppression, used to determine whether or not suppression has relevantly changed
			api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressionModified, new SuppressionModifiedEvent()
			{
				entity = entity, curr = suppression, prev = prev
			});
			
			// Fires only on a change of side. Landing exactly on the threshold counts as over.
			bool crossedUpThreshold = suppression.value >= suppression.threshold && prev.value < suppression.threshold;
			bool crossedDownThreshold = suppression.value < suppression.threshold && prev.value >= suppression.threshold;

			if (crossedUpThreshold || crossedDownThreshold)
			{
				api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressionThresholdCrossed, new SuppressionThresholdCrossedEvent()
				{
					entity = entity, curr = suppression, prev = prev, overThreshold = crossedUpThreshold
				});
			}
			
			return suppression.value;
		}

		
		
		/// <summary>
		/// Override point; the default adds the modifier unchanged.
		/// </summary>
		public virtual float CalculateModification(float current, float modifier)
		{
			return modifier;
		}

		/// <summary>
		/// Scales the rate by the simulation delta, so decay is per second.
		/// </summary>
		public virtual float CalculateDecay(float current, float decayRate)
		{
			return decayRate * api.simTimeSystem.deltaTime;
		}

		/// <summary>
		/// Only the value is reset; thresholds stay and no events are dispatched.
		/// </summary>
		public void ResetAllSuppression()
		{
			EntityQuery e = ecs.GetEntitiesWith(typeof(Suppression));

			for (int i = 0; i < e.entities.Length; i++)
			{
				Entity entity = e.entities[i];
				Suppression suppression = ecs.GetComponent<Suppression>(entity);
				suppression.value = 0.0f;
				ecs.SetComponent<Suppression>(entity, suppression);
			}
		}
	}
}
