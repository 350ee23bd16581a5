using UnityEngine;
using UnityEngine.UI;
using Branelor.Events;
using Branelor.Combat;

namespace Branelor.UI {
	/// <summary>
	/// HUD that shows player info like health and ammo
	/// </summary>
	[AddComponentMenu("")]
	public class HudMenu : UnityMenu, IHudMenu {

		public Label m_healthLabel;
		public Label m_ammoLabel;
		public Label m_weaponSafetyLabel;
		public Label m_weaponUpLabel;
		/// <summary>
		/// Events count only when their entity matches this one, so nothing updates until
		/// SetTrackedEntity has been called.
		/// </summary>
		private Entity m_trackedEntity;
		private Entity m_trackedWeapon;

		/// <summary>
		/// Counts down in sim time from the last malfunction or repair duration. Update keeps
		/// subtracting even when no state is active, so it may go negative.
		/// </summary>
		private float m_timer;
		private bool m_isRepairing;
		private bool m_isMalfunctioned;

		protected override void AddEventListeners()
		{
			base.AddEventListeners();
			api.eventSystem.AddListener<HealthModifiedEvent>(SimulationEventTypes.HealthModified, OnHealthModified);
			api.eventSystem.AddListener<WeaponFiredEvent>(SimulationEventTypes.WeaponFired, OnWeaponFired);
			api.eventSystem.AddListener<WeaponReloadStartedEvent>(SimulationEventTypes.WeaponReloadStarted, OnWeaponReloadStarted);
			api.eventSystem.AddListener<WeaponReloadFinishedEvent>(SimulationEventTypes.WeaponReloadFinished, OnWeaponReloadFinished);
			api.eventSystem.AddListener<ItemMalfunctionedEvent>(SimulationEventTypes.ItemMalfunctioned, OnWeaponMalfunctioned);
			api.eventSystem.AddListener<ItemRepairStartedEvent>(SimulationEventTypes.ItemRepairStarted, OnItemRepairStarted);
			api.eventSystem.AddListener<ItemRepairFinishedEvent>(SimulationEventTypes.ItemRepairFinished, OnItemRepairFinished);
			api.eventSystem.AddListener<WeaponSafetyToggledEvent>(SimulationEventTypes.WeaponSafetyToggled, OnWeaponSafetyToggled);
			api.eventSystem.AddListener<WeaponUpToggledEvent>(SimulationEventTypes.WeaponUpToggled, OnWeaponUpToggled);
		}

		private void OnHealthModified(HealthModifiedEvent e)
		{
			// The Entity.Null check keeps health events for a null entity from updating the HUD
			// before an entity is tracked.
			if (m_trackedEntity != Entity.Null && m_trackedEntity == e.entity) {
				SetHealth(e.curr.current, e.curr.max);
			}
		}

		private void OnWeaponFired(WeaponFiredEvent e)
		{
			if (m_trackedEntity != Entity.Null && m_trackedEntity == e.shooter) {
				SetAmmo(e.ammo.currentRounds, e.ammo.maxRounds);
			}
		}

		private void OnWeaponReloadStarted(WeaponReloadStartedEvent e)
		{
			// Unlike health and fire events there is no Entity.Null check here, so an untracked
			// HUD reacts to events whose reloader is Entity.Null.
			if(e.reloader == m_trackedEntity) {
				SetReloading();
			}
		}

		private void OnWeaponReloadFinished(WeaponReloadFinishedEvent e)
		{
			if (e.reloader == m_trackedEntity) {
				SetAmmo(e.ammo.currentRounds, e.ammo.maxRounds);
			}
		}

		private void OnWeaponMalfunctioned(ItemMalfunctionedEvent e)
		{
			if(e.owner == m_trackedEntity) {
				SetWeaponMalfunctioned(e.duration);
			}
		}

		private void OnItemRepairStarted(ItemRepairStartedEvent e)
		{
			if (e.owner == m_trackedEntity) {
				m_timer = e.duration;
				// A zero or negative duration means the repair is instant, so it is finished at
				// once and no countdown is shown.
				m_isRepairing = (e.duration > 0);
				if(!m_isRepairing) {
					// Builds a finished event with the same owner so the owner check inside passes
					// and the ammo display is restored.
					OnItemRepairFinished(new ItemRepairFinishedEvent() { item = e.item, duration = 0, owner = e.owner });
				}
			}
		}

		private void OnItemRepairFinished(ItemRepairFinishedEvent e)
		{
			if (e.owner == m_trackedEntity) {
				// The finished duration is used as the timer, so the instant path leaves it at 0.
				m_timer = e.duration;
				m_isMalfunctioned = false;
				m_isRepairing = false;
				SetWeaponRepaired();
			}
		}

		private void OnWeaponSafetyToggled(WeaponSafetyToggledEvent e)
		{
			if (e.owner == m_trackedEntity) {
				SetWeaponSafety(e.isOn);
			}
		}

		private void OnWeaponUpToggled(WeaponUpToggledEvent e)
		{
			// Weapon up is matched against the tracked weapon, not the owner, so it only works
			// after SetTrackedEntity has resolved m_trackedWeapon.
			if (e.weapon == m_trackedWeapon) {
				SetWeaponUp(e.isUp);
			}
		}

		public void SetAmmo(int current, int max) {
			m_ammoLabel.text = string.Format("{0} / {1}", current, max);
		}

		public void SetReloading()
		{
			m_ammoLabel.text = "Reloading...";
		}

		/// <summary>
		/// Called from Update on every frame while malfunctioned, so it rewrites the label and
		/// timer each time.
		/// </summary>
		public void SetWeaponMalfunctioned(float timeRemaining) {
			m_isMalfunctioned = true;
			m_timer = timeRemaining;
			m_ammoLabel.text = string.Format("Weapon Malfunction");
		}

		public void SetWeaponRepairing(float timeRemaining) {
			// The remaining time is shown with no decimals, e.g. 2.6 shows "Repairing Weapon...3".
			m_ammoLabel.text = "Repairing Weapon..."+timeRemaining.ToString("f0");
			m_isMalfunctioned = false;
		}

		public void SetWeaponRepaired()
		{
			// Reads the current rounds from the weapon's AmmoCapacity, because the repair events
			// carry no ammo counts.
			var weaponActionSys = api.entityComponentSystem.GetComponent<AmmoCapacity>(m_trackedWeapon);
			SetAmmo(weaponActionSys.currentRounds, weaponActionSys.maxRounds);
		}

		public void SetHealth(float current, float max)
		{
			// Shown as a whole percentage, e.g. 45 of 60 shows "75 %".
			m_healthLabel.text = ((current/max)*100).ToString("f0") + " %";
		}

		/// <summary>
		/// Show the user the safety status of the weapon
		/// </summary>
		/// <param name="isOn"></param>
		public void SetWeaponSafety(bool isOn)
		{
			m_weaponSafetyLabel.text = "Safety: " + (isOn ? "On" : "Off");
		}
			
		/// <summary>
		/// Show the user if the weapon is up or down
		/// </summary>
		/// <param name="isUp"></param>
		public void SetWeaponUp(bool isUp)
		{
			m_weaponUpLabel.text = "Weapon "+ (isUp ? "Up" : "Down");
		}

		/// <summary>
		/// Set the healthbar to track a specific entity (must have a Health component)
		/// </summary>
		/// <param name="entity"></param>
		public void SetTrackedEntity(Entity entity)
		{
			// Set before the reads below, so events for this entity are handled even if it lacks
			// Health or equipment.
			m_trackedEntity = entity;

			// If the entity has a health component, set the health bar with it
			if(api.entityComponentSystem.HasComponent<Health>(entity)) {
				var health = api.entityComponentSystem.GetComponent<Health>(entity);
				SetHealth(health.current, health.max);
			}

			// If the entity has an equipment component, find the weapon attached to it, and update the ammo bar with it
			var equipmentSys = api.systemAccessor.GetSystem<IEquipmentSystem>();
			if (equipmentSys != null) {
				// The weapon is only resolved when an equipment system exists. Otherwise
				// m_trackedWeapon keeps its previous value.
				m_trackedWeapon = api.systemAccessor.GetSystem<IEquipmentSystem>().GetItem<Combat.Weapon>(entity);
				if (api.entityComponentSystem.HasComponent<AmmoCapacity>(m_trackedWeapon)) {
					var ammoCapacity = api.entityComponentSystem.GetComponent<AmmoCapacity>(m_trackedWeapon);
					SetAmmo(ammoCapacity.currentRounds, ammoCapacity.maxRounds);
				}

				// Show the user the status of the weapon's safety and weapon up if that info exists.
				var weaponActionSys = api.systemAccessor.GetSystem<IWeaponActionSystem>();
				if(weaponActionSys != null) {
					SetWeaponSafety(weaponActionSys.IsSafetyOn(m_trackedWeapon));
					SetWeaponUp(weaponActionSys.IsUp(m_trackedWeapon));
				}
			}
		}

		/// <summary>
		/// Run a timer to countdown to the moment a repairable completes its repair. Otherwise show malfunctioned message until repair is complete.
		/// These are done here so that when the UI displays repairing, it won't update as quickly as the repairable system, which governs the actual repair state. This way
		/// the players can see the state is still repairing when it actually is and not just the UI when the user first hit the re-up button, but waiting a frame
		/// before the repair changes state really is to change state.
		/// </summary>
		public override void Update()
		{
			base.Update();
			// Uses sim time, so the countdown stops while the simulation's delta time is zero.
			m_timer -= api.simTimeSystem.deltaTime;
			// Repairing is checked first, so a repair that started overrides the malfunction
			// message.
			if (m_isRepairing) {
				SetWeaponRepairing(m_timer);
			} else if (m_isMalfunctioned) {
				SetWeaponMalfunctioned(m_timer);
			}
		}
	}


} // Branelor.UI
