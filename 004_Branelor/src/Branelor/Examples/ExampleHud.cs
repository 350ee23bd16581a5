using Branelor;
using UnityEngine;
using System;
using Branelor.Combat;
using Branelor.UI;
using Branelor.Events;

namespace Branelor.Examples {
/// <summary>
/// Keyboard test bench for the HUD, health, weapon actions and modal dialogs.
/// </summary>
public class ExampleHud : UnityApplicationEntryPoint {

    private IHealthSystem healthSystem;
    private IWeaponActionSystem waSystem;
    private IHudMenu hudMenu;
    private IModalDialogDisplaySystem modalDialogSystem;
    
    private Entity player;
    private Entity weapon; 

    public override void InitApi() {
        base.InitApi();
        player = api.entitySystem.Find("Player");
        api.eventSystem.AddListener<HealthModifiedEvent>(SimulationEventTypes.EntityHealthModified, OnHealthModified);
        waSystem = api.systemAccessor.GetSystem<IWeaponActionSystem>();
        healthSystem = api.systemAccessor.GetSystem<IHealthSystem>(); 
        weapon = api.systemAccessor.GetSystem<IEquipmentSystem>().GetItem<Combat.Weapon>(player);
        hudMenu = api.uiSystem.GetMenu<IHudMenu>();
        hudMenu.SetTrackedEntity(player);
        modalDialogSystem = api.systemAccessor.GetSystem<IModalDialogDisplaySystem>();
    }

    private void OnHealthModified(HealthModifiedEvent e) {
        // Logs the health value after the change.
        Logger.LogFormat("Health Modified {0}", e.curr.current);
    }

    public override void Update() {
        base.Update();

        if (api.inputSystem.GetKeyDown(KeyCode.Tab)) {
            hudMenu.Show(!hudMenu.isShowing);
        }

        if (api.inputSystem.GetKeyDown(KeyCode.Alpha1)) {
            // Each press of 1 takes off 10 health.
            healthSystem.ModifyHealth(player, -10);
        }
        if (api.inputSystem.GetKeyDown(KeyCode.R)) {
            // R reloads over 2 seconds; 2 sets a malfunction lasting 5 seconds, 3 uses the
            // overload without a duration, and 4 repairs over 5 seconds.
            waSystem.Reload(weapon, 2f);
        }
        if (api.inputSystem.GetKeyDown(KeyCode.Alpha2)) {
            waSystem.Malfunction(weapon, 5f);
        }
        if (api.inputSystem.GetKeyDown(KeyCode.Alpha3)) {
            waSystem.Malfunction(weapon);
        }
        if (api.inputSystem.GetKeyDown(KeyCode.Alpha4)) {
            waSystem.Repair(weapon, 5f);
        }

        if (api.inputSystem.GetKeyDown(KeyCode.Alpha5)) {
            // Keys 5 and 6 flip the current safety and raise state.
            waSystem.SetSafetyOn(weapon, !waSystem.IsSafetyOn(weapon));
        }

        if (api.inputSystem.GetKeyDown(KeyCode.Alpha6)) {
            waSystem.SetUp(weapon, !waSystem.IsUp(weapon));
        }

        if (api.inputSystem.GetKeyDown(KeyCode.P)) {
            // The callbacks only log which button was pressed.
            modalDialogSystem.ShowSingleButtonDialog("Single Modal", "Test", () =>
            {
                Logger.Log("Single button click");
            });
        }

        if (api.inputSystem.GetKeyDown(KeyCode.O)) {
            modalDialogSystem.ShowDoubleButtonDialog("Double Modal", "Test", () =>
            {
                Logger.Log("Confirm");
            }, () =>
            {
                Logger.Log("Deny");
            });
        }
    }
}
}
