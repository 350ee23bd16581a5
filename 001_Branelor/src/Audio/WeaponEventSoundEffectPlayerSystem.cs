using Branelor.Events;
using Branelor.Terrain;

namespace Branelor.Audio
{
	public class WeaponEventSoundEffectPlayerSystem : BaseSystem
	{
		/// <summary>
		/// Each reference point on the weapon that carries a SoundEffect plays once per shot.
		/// </summary>
		public ReferencePointType[] weaponFireSfxRefPoints { get; set; } = { ReferencePointType.Sfx_00 };
		public SurfaceImpactSoundEffect[] surfaceBulletImpactSfx = {};

		private IReferencePointSystem refPointSystem;
		
		public WeaponEventSoundEffectPlayerSystem(IReferencePointSystem refPointSystem)
		{
			this.refPointSystem = refPointSystem;
		}

		public override void Init()
		{
			base.Init();
			
			api.eventSystem.AddListener<WeaponFiredEvent>(SimulationEventTypes.WeaponFired, OnWeaponFiredEvent);
			api.eventSystem.AddListener<AttackResultCalculatedEvent>(SimulationEventTypes.AttackResultCalculated, OnAttackResultCalculated);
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
		/// The surface is always Dirt here, so only Dirt entries ever play. The sound plays at the
		/// impact location even on a miss, which the combat code leaves unset.
		/// </summary>
		private void OnAttackResultCalculated(AttackResultCalculatedEvent e)
		{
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
