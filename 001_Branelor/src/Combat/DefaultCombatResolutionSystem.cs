/*
 * Resolves one weapon attack into an AttackResult. The hit comes from the
 * IProjectileHitCalculationSystem. Damage is a random value between the weapon's Damage min and
 * max, applied through IHealthSystem. Suppression is applied to the living agents of the opposing
 * force before any damage, whether or not the shot hits. Each attack takes the current counter as
 * its id and only then increments it, so the SuppressiveAttack events raised while resolving an
 * attack carry the same id as its result.
 */
using Branelor.Events;
using Branelor.Math;

namespace Branelor.Combat
{
    public class DefaultCombatResolutionSystem : BaseSystem, ICombatResolutionSystem
    {
        private ISuppressionSystem suppressionSystem;
        /// <summary>
        /// Id of the attack now being resolved. It is shared by result.id and that attack's
        /// SuppressiveAttack events.
        /// </summary>
        private int m_attackId = 0;
        
        public DefaultCombatResolutionSystem(ISuppressionSystem suppressionSystem)
        {
            this.suppressionSystem = suppressionSystem;
        }
        
        public AttackResult ResolveWeaponFire(Attack attack)
        {
            // numAttacks is only copied into the result; one trajectory is resolved.
            return ResolveWeaponFire(attack.attacker, attack.weapon, attack.trajectory, attack.numAttacks);
        }
        
        /// <summary>
        /// Performs all operation related to attacking a target with a weapon.
        /// Determines hit/miss; damage inflicted; suppression caused.
        /// </summary>
        /// <returns>Result of the attack</returns>
        private AttackResult ResolveWeaponFire(Entity shooter, Entity weapon, Ray trajectory, int numShots)
        {
	        AttackResult result = new AttackResult()
	        {
		        attacker = shooter,
		        weapon = weapon,
		        id = m_attackId,
		        numAttacks = numShots
	        };
			
	        // Both systems are looked up again on every attack.
	        var hitCalcSystem = api.systemAccessor.GetSystem<IProjectileHitCalculationSystem>();
	        var healthSystem = api.systemAccessor.GetSystem<IHealthSystem>();
			
	        var hit = hitCalcSystem.GetHit(weapon, trajectory);
	        result.isHit = hit.isHit;
	        
	        // Check for suppression events
	        result.isSuppressive = UpdateSuppression(shooter, weapon, trajectory);
	        
            // Suppression has already run at this point, so its dead check saw the receiver's
            // health before this shot's damage.
            if (hit.isHit)
            {
                result.receiver = hit.hitObject;
                result.attackImpactLocation = hit.point;
                result.attackImpactSurfaceNormal = hit.normal;

                // Damage is applied only if the hit object has Health and the weapon has Damage.
                // Otherwise damage and health keep their defaults, while the receiver and the
                // impact data are still set.
                if (ecs.HasComponent<Health>(hit.hitObject) && ecs.HasComponent<Damage>(weapon))
                {
	                Damage damage = ecs.GetComponent<Damage>(weapon);

	                // Example: min 10 and max 20 give a value in that range, which is subtracted
	                // by passing its negative to ModifyHealth.
	                float randomDamage = Random.Range(damage.min, damage.max);
	                
	                healthSystem.ModifyHealth(hit.hitObject, -randomDamage);

	                result.damage = randomDamage;
	                result.health = healthSystem.GetHealth(hit.hitObject); // record damage
                }
            }
            
            m_attackId++;
            return result;
        }

        /// <summary>
        /// Update suppression
        /// </summary>
        private bool UpdateSuppression(Entity shooter, Entity weapon, Ray trajectory)
        {
	        // With no suppression system, an attack is never suppressive.
	        if (suppressionSystem == null)
		        return false;
	        
	        float defaultThreshold = suppressionSystem.defaultSuppressionThreshold;
	        float defaultDistance = suppressionSystem.defaultDistanceThreshold;
			
	        Forces shooterForce = Forces.None;

	        if (ecs.HasComponent<Team>(shooter))
	        {
		        shooterForce = ecs.GetComponent<Team>(shooter).force;
	        }
			
	        // A shooter with no Team, or with force None, suppresses nobody.
	        if (shooterForce == Forces.None)
	        {
		        return false;
	        }

	        // Blufor targets Opfor. Every other force targets Blufor.
	        Forces targetForce = shooterForce == Forces.Blufor ? Forces.Opfor : Forces.Blufor;

	        // For each entity with suppressionSystem on opposing team, apply trajectory for "bullet whizz" effect
	        EntityQuery entities = ecs.GetEntitiesWith(typeof(Agent), typeof(Team), typeof(Health));

	        // Total suppression applied
	        float totalSuppression = 0f;

	        for (int i = 0; i < entities.entities.Length; i++)
	        {
		        var receiver = entities.entities[i];
		        Forces receiverForce = ecs.GetComponent<Team>(receiver).force;
		        
		        if (receiverForce != targetForce)
			        continue;

		        // Don't bother if dead
		        if (ecs.GetComponent<Health>(receiver).current <= 0)
			        continue;
		        
		        // The first suppression an agent receives creates its component with the system's
		        // default threshold and distance.
		        Suppression receiverSuppression;

		        // Init suppression if it doesn't exist
		        if (ecs.HasComponent<Suppression>(receiver))
		        {
			        receiverSuppression = ecs.GetComponent<Suppression>(receiver);
		        }
		        else
		        {
			        receiverSuppression = ecs.AddComponent<Suppression>(receiver, new Suppression()
			        {
				        value = 0f,
				        threshold = defaultThreshold,
				        distance = defaultDistance
			        });
		        }
		        
		        // Get total suppression
		        float effectiveness = suppressionSystem.CalculateEffectiveness(receiver, trajectory, receiverSuppression.distance, out var effectivenessPosition);
		        
		        // Zero-effectiveness receivers add nothing and raise no event.
		        totalSuppression += effectiveness;
		        
		        // Modify suppression
		        if (effectiveness == 0.0f)
			        continue;
		        
		        // ModifySuppression writes the component and raises its own events; the returned
		        // value goes into this SuppressiveAttack event.
		        receiverSuppression.value = suppressionSystem.ModifySuppression(receiver, receiverSuppression, effectiveness);
		        
		        api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressiveAttack, new SuppressiveAttackEvent()
		        {
			        attacker = shooter,
			        suppression = receiverSuppression.value,
			        suppressionChange = effectiveness,
			        suppressionPoint = effectivenessPosition,
			        target = receiver,
			        id = m_attackId
		        });
	        }
			
	        // True when the summed effectiveness over all opposing living agents is positive.
	        return totalSuppression > 0f;
        }
    }
}
