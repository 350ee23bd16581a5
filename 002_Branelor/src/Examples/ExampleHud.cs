/*
 * Keyboard-driven test harness for the HUD and weapon actions. InitApi finds the entity named
 * "Player" and its equipped weapon, binds the HUD menu to the player and logs every health change.
 * Update then maps single key presses to health, weapon-state and modal-dialog calls.
 */
using Branelor.Combat;
using Branelor.Events;
using Branelor.UI;
using UnityEngine;

namespace Branelor.Examples
{
	public class ExampleHud : UnityApplicationEntryPoint
	{
		private IHealthSystem healthSystem;
		private IWeaponActionSystem waSystem;
		private IHudMenu hudMenu;
		private IModalDialogDisplaySystem modalDialogSystem;
		
		private Entity player;
		private Entity weapon;

		public override void InitApi()
		{
			base.InitApi();
			
			player = api.entitySystem.Find("Player");
			// Logs each health change as it happens, whatever caused it, including the Alpha1 key
			// below.
			api.eventSystem.AddListener<HealthModifiedEvent>(SimulationEventTypes.HealthModified, OnHealthModified);

			waSystem = api.systemAccessor.GetSystem<IWeaponActionSystem>();
			healthSystem = api.systemAccessor.GetSystem<IHealthSystem>();
			// The weapon is looked up once here, so later keys keep acting on this entity even if
			// the player's equipment changes.
			weapon = api.systemAccessor.GetSystem<IEquipmentSystem>().GetItem<Combat.Weapon>(player);

			hudMenu = api.uiSystem.GetMenu<IHudMenu>();
			hudMenu.SetTrackedEntity(player);

			modalDialogSystem = api.systemAccessor.GetSystem<IModalDialogDisplaySystem>();
		}

		private void OnHealthModified(HealthModifiedEvent e)
		{
			Logger.LogFormat("Health Modified {0}", e.curr.current);
		}

		public override void Update()
		{
			base.Update();
			
			if(api.inputSystem.GetKeyDown(KeyCode.Tab))
			{
				// Tab flips visibility by passing the opposite of the menu's current isShowing
				// state.
				hudMenu.Show(!hudMenu.isShowing);
			}
			
			if(api.inputSystem.GetKeyDown(KeyCode.Alpha1))
			{
				healthSystem.ModifyHealth(player, -10);
			}

			if(api.inputSystem.GetKeyDown(KeyCode.R))
			{
				waSystem.Reload(weapon, 2);
			}

			if(api.inputSystem.GetKeyDown(KeyCode.Alpha2))
			{
				// Alpha2 and Alpha3 use the two Malfunction overloads, with and without the extra
				// value.
				waSystem.Malfunction(weapon, 5);
			}

			if(api.inputSystem.GetKeyDown(KeyCode.Alpha3))
			{
				waSystem.Malfunction(weapon);
			}

			if(api.inputSystem.GetKeyDown(KeyCode.Alpha4))
			{
				waSystem.Repair(weapon, 5);
			}

			if(api.inputSystem.GetKeyDown(KeyCode.Alpha5))
			{
				// Alpha5 and Alpha6 toggle by reading the current safety or raised state and
				// writing back its opposite.
				waSystem.SetSafetyOn(weapon, !waSystem.IsSafetyOn(weapon));
			}

			if(api.inputSystem.GetKeyDown(KeyCode.Alpha6))
			{
				waSystem.SetUp(weapon, !waSystem.IsUp(weapon));
			}
			
			if(api.inputSystem.GetKeyDown(KeyCode.P))
			{
				// Both dialogs only log when their buttons are clicked, so these keys test display
				// and callback wiring.
				modalDialogSystem.ShowSingleButtonDialog("Single Modal", "Test", () => Logger.Log("Single button click"));
			}
			
			if(api.inputSystem.GetKeyDown(KeyCode.O))
			{
				modalDialogSystem.ShowDoubleButtonDialog("Double Modal", "Test", () => Logger.Log("Confirm"), () => Logger.Log("Deny"));
			}
		}
	}
}
