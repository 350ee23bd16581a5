using System.Collections.Generic;
using Branelor.Events;
using Branelor.Terrain;

namespace Branelor.Audio
{
	/// <summary>
	/// Plays weapon fire and bullet impact sounds, and the sounds added for other event types. It
	/// hears every dispatched event through the event log, to which it adds itself in Init.
	/// </summary>
	public class WeaponEventSoundEffectPlayerSystem : BaseSystem, IEventSoundEffectPlayerSystem, IEventLogSystem
	{
		private struct EventSoundEffect
		{
			public string sfx;
			public Entity location;
		}

		/// <summary>
		/// Each reference point on the weapon that carries a SoundEffect plays once per shot.
		/// </summary>
		public ReferencePointType[] weaponFireSfxRefPoints { get; set; } = { ReferencePointType.Sfx_00 };
		public SurfaceImpactSoundEffect[] surfaceBulletImpactSfx = {};

		private IReferencePointSystem refPointSystem;
		private Dictionary<int, List<EventSoundEffect>> m_eventSoundEffects = new Dictionary<int, List<EventSoundEffect>>();
		
		public WeaponEventSoundEffectPlayerSystem(IReferencePointSystem refPointSystem)
		{
			this.refPointSystem = refPointSystem;
		}

		public override void Init()
		{
			base.Init();
			
			api.eventSystem.AddListener<WeaponFiredEvent>(SimulationEventTypes.WeaponFired, OnWeaponFiredEvent);
			api.eventSystem.AddListener<AttackResultCalculatedEvent>(SimulationEventTypes.AttackResultCalculated, OnAttackResultCalculated);
			api.eventLogSystem.Add(this);
		}

		public override void Shutdown()
		{
			api.eventLogSystem.Remove(this);
			base.Shutdown();
		}

		public void AddEventSoundEffect2D(SimulationEventTypes eventType, string sfx)
		{
			AddEventSoundEffect3D(eventType, sfx, Entity.Null);
		}

		/// <summary>
		/// With Entity.Null as the location, the sound has no world position.
		/// </summary>
		public void AddEventSoundEffect3D(SimulationEventTypes eventType, string sfx, Entity sfxLocationEntity)
		{
			if (!m_eventSoundEffects.TryGetValue((int)eventType, out var sounds))
			{
				sounds = new List<EventSoundEffect>();
				m_eventSoundEffects.Add((int)eventType, sounds);
			}
			sounds.Add(new EventSoundEffect { sfx = sfx, location = sfxLocationEntity });
		}

		public void LogEvent(EventMarker marker, object eventData)
		{
			if (!m_eventSoundEffects.TryGetValue(marker.type, out var sounds))
				return;

			foreach (var sound in sounds.ToArray())
			{
				api.eventSystem.DispatchEvent(SimulationEventTypes.PlaySfx, new PlaySfxEvent()
				{
					name = sound.sfx,
					position = sound.location != Entity.Null ? api.transformSystem.GetPosition(sound.location) : Vector3.zero
				});
			}
		}
		
		/// <summary>
		/// Points that are missing or lack a SoundEffect are skipped, so a weapon may play nothing.
		/// </summary>
		private void OnWeaponFiredEvent(WeaponFiredEvent e)
		{
			for (int i = 0; i < weaponFireSfxRefPoints.Length; i++)
			{
				Entity refPoint = refPointSystem.GetReferencePoint(e.weapon, weaponFireSfxRefPoints[i]);

				if (refPoint != Entity.Null && ecs.HasComponent<SoundEffect>(refPoint))
				{
					SoundEffect sfx = ecs.GetComponent<SoundEffect>(refPoint);
					api.eventSystem.DispatchEvent(SimulationEventTypes.PlaySfx, new PlaySfxEvent()
					{
						name = sfx.name,
						position = api.transformSystem.GetPosition(refPoint)
					});
				}
			}
		}

		/// <summary>
		/// The surface is always Dirt here, so only Dirt entries ever play. A miss has no impact
		/// location, so it plays nothing.
		/// </summary>
		private void OnAttackResultCalculated(AttackResultCalculatedEvent e)
		{
			if (!e.result.isHit)
				return;

			SurfaceType surfaceType = SurfaceType.Dirt;

			for (int i = 0; i < surfaceBulletImpactSfx.Length; i++)
			{
				// Every entry matching the surface plays, so duplicate entries play together.
				if (surfaceBulletImpactSfx[i].surface == surfaceType)
				{ 
					api.eventSystem.DispatchEvent(SimulationEventTypes.PlaySfx, new PlaySfxEvent()
					{
						name = surfaceBulletImpactSfx[i].sfx,
						position = e.result.attackImpactLocation
					});
				}
			}
		}
	}
}
