/*
 * Carries out player requests locally. Malfunction, repair, fire and reload go to the weapon
 * action system, text goes to the pop-up message system, and highlights go to the highlight
 * system. Audio, highlight changes and time of day are also announced as simulation events. Firing
 * follows a fixed order: the weapon fires, WeaponFired is dispatched, the combat resolution system
 * resolves the attack, then AttackResultCalculated carries the result, so listeners hear the shot
 * before its outcome. Overloads that take a receiver ignore it.
 */
using System;
using Branelor.Events;

namespace Branelor.Combat
{
	public class SinglePlayerEventRelaySystem : BaseSystem, IEventRelaySystem
	{
		private IWeaponActionSystem waSystem;
		private ICombatResolutionSystem combatResolutionSystem;

		public SinglePlayerEventRelaySystem(IWeaponActionSystem waSystem, ICombatResolutionSystem combatResolutionSystem)
		{
			this.waSystem = waSystem;
			this.combatResolutionSystem = combatResolutionSystem;
		}

		public void MalfunctionEquipment(Entity item, float duration)
		{
			waSystem.Malfunction(item, duration);
		}

		public void RepairEquipment(Entity item, float duration)
		{
			waSystem.Repair(item, duration);
		}
		
		public void FireWeapon(Entity shooter, Entity weapon, Ray trajectory)
		{
			// A refused fire produces no events and no attack resolution.
			if (waSystem.CanFire(weapon))
			{
				// Fire runs before the event is built, so the event's AmmoCapacity is read after
				// this shot.
				waSystem.Fire(weapon);

				// Fire weapon event dispatch
				api.eventSystem.DispatchEvent(SimulationEventTypes.WeaponFired, new WeaponFiredEvent()
				{
					shooter = shooter,
					weapon = weapon,
					numShots = 1,
					trajectory = trajectory,
					ammo = ecs.GetComponent<AmmoCapacity>(weapon)
				});

				// Every relayed fire resolves exactly one attack along the given trajectory.
				Attack attack = new Attack()
				{
					attacker = shooter,
					weapon = weapon,
					trajectory = trajectory,
					numAttacks = 1
				};
				
				AttackResult result = combatResolutionSystem.ResolveWeaponFire(attack);
				
				// Attack result event dispatch 
				api.eventSystem.DispatchEvent(SimulationEventTypes.AttackResultCalculated, new AttackResultCalculatedEvent()
				{
					result = result
				});
			}
		}
		
		public void ReloadWeapon(Entity reloader, Entity weapon)
		{
			// A reload request during a reload is ignored. The duration is always
			// defaultReloadTime.
			if (!waSystem.IsReloading(weapon))
			{
				waSystem.Reload(weapon, waSystem.defaultReloadTime);
			}
		}

		public void SendTextMessage(string message, float duration)
		{
			DisplayMessage(message, duration);
		}

		public void SendTextMessage(Entity receiver, string message, float duration)
		{
			DisplayMessage(message, duration);
		}

		private void DisplayMessage(string message, float duration)
		{
			var popUpMessageSystem = api.systemAccessor.GetSystem<Branelor.UI.IPopUpMessageSystem>();
			// When no pop-up system is present, the message is dropped without error.
			if (popUpMessageSystem != null)
			{
				popUpMessageSystem.Show(message, duration);
			}
		}

		public void SetHighlight(Entity entity, bool highlight)
		{
			Rendering.IHighlightSystem highlightSystem = api.systemAccessor.GetSystem<Rendering.IHighlightSystem>();
			// The SetHighlight event is dispatched only when a highlight system exists.
			if (highlightSystem != null)
			{
				highlightSystem.SetHighlighted(entity, highlight);
				api.eventSystem.DispatchEvent(SimulationEventTypes.SetHighlight, new SetHighlightEvent()
				{
					entity = entity,
					isHighlighted = highlight,
					when = DateTime.Now()
				});
			}
		}

		public void PlayAudio(string audioClip, Vector3 position)
		{
			PlayAudioInternal(audioClip, position);
		}

		public void PlayAudio(Entity receiver, string audioClip, Vector3 position)
		{
			PlayAudioInternal(audioClip, position);
		}

		private void PlayAudioInternal(string audioClip, Vector3 position)
		{
			api.eventSystem.DispatchEvent(SimulationEventTypes.PlaySfx, new PlaySfxEvent()
			{
				name = audioClip,
				position = position
			});
		}

		public void SendInput(Entity sender, KeyCode key)
		{
		}

		public void SetTimeOfDay(int hour)
		{
			api.eventSystem.DispatchEvent(SimulationEventTypes.SetTimeOfDay, new SetTimeOfDayEvent()
			{
				timeOfDay = DateTime.FromHours(hour)
			});
		}
	}
}
