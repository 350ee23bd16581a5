/*
 * Checks the MLAPI session and ExampleMLAPINetwork. Two tests run scripted Player commands and
 * check that their output lines appear in order. The third loads the scene in this process and
 * calls the network system directly. It then listens for the events and reads the HUD texts the
 * host's own client ends up with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Branelor.Combat;
using Branelor.Events;
using Player;
using UnityEngine;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The MLAPI session and ExampleMLAPINetwork, loaded through the Player's scene table; remote clients join through
    /// the Player's `join` command.
    /// </summary>
    public class MlapiJobsTests
    {
        [Fact]
        public void NetworkSystem_ServerSpawnsItsEntityApprovesThePasswordListsTheClientAndAClientFindsNoServer()
        {
            // The script rejects a wrong password and approves the right one as client 2. It then
            // disconnects that client with leave 2 and stops the server. Finally it connects with
            // no server running and shows the connecting and disconnected panels.
            string output = PlayerProgram.Run("ExampleMLAPINetwork", 60, "frames 3", "ui PlayerName Room", "ui Password secret",
                "ui StartServer", "frames 3", "show ServerNetworkEntity",
                "join {\"clientName\":\"Bob\",\"password\":\"wrong\"}", "frames 2",
                "join {\"clientName\":\"Bob\",\"password\":\"secret\"}", "frames 2", "show ClientNameItem",
                "leave 2", "frames 2", "ui Disconnect", "frames 3", "ui Connect", "show ConnectingPanel", "frames 3",
                "show DisconnectedPanel");

            // Lines are matched in the given order. "Client Disconnected: 0" comes from the failed
            // connect after the server stopped.
            AssertLinesInOrder(output, "Server Started", "ServerNetworkEntity (shown)", "Connection not approved",
                "Client Connected: 2", "ClientNameItem (shown): position (0.00, 0.00, 0.00), * text Bob - 2", "Client Disconnected: 2",
                "Server Stopped", "ConnectingPanel (shown)", "Client Disconnected: 0", "DisconnectedPanel (shown)");
        }

        [Fact]
        public void ExampleMLAPINetwork_HostSpawnsTheChosenRoleAtItsWaypointWithCameraAndHudThenDisconnectRestores()
        {
            // BlueTeam false with Role 1 picks the red rifleman, and the chosen role is then shown
            // next to the player's own object.
            string output = PlayerProgram.Run("ExampleMLAPINetwork", 80, "frames 3", "ui PlayerName Alice", "ui StartHost",
                "frames 15", "show TeamRoleSelectionMenu", "ui BlueTeam false", "ui Role 1", "ui Select", "frames 15",
                "show Alice", "show RedRifleman", "show ThirdPerson", "show SceneCamera", "show Ammo", "show Role",
                "ui Disconnect", "frames 15", "show SceneCamera", "show Role");

            // Both objects spawn at (30, 0, 20). The third-person camera sits 2 above and 4 behind
            // at (30, 2, 16), and the scene camera stays hidden until Disconnect restores it.
            AssertLinesInOrder(output, "TeamRoleSelectionMenu (shown)", "Alice (shown): position (30.00, 0.00, 20.00)",
                "RedRifleman (shown): position (30.00, 0.00, 20.00)", "ThirdPerson (shown): position (30.00, 2.00, 16.00)", "SceneCamera (hidden)",
                "Ammo (shown): * text 30 / 30", "Role (hidden): * text Team Leader #1",
                "SceneCamera (shown)", "Role (hidden): * text Team Leader|Rifleman #0");
        }

        /// <summary>
        /// What the relay sends to a hosted session (scene reset and start, time of day, audio for one client, weapon
        /// up and safety input, a malfunction) reaches the host's own client: its events and the HUD.
        /// </summary>
        [Fact]
        public void ServerToClientRpcs_ReachTheHostsOwnClient()
        {
            using var scene = new TestScene("ExampleMLAPINetwork");
            // One frame runs before the UI commands so the scene's menus exist when they are
            // pressed.
            Host.Step();
            UiCommand.Apply("PlayerName", "Alice");
            UiCommand.Apply("StartHost", null);
            UiCommand.Apply("Select", null);
            IApi api = scene.api;
            var seen = new List<string>();
            // Listeners record each received event as a short tag in seen, in arrival order.
            api.eventSystem.AddListener<ResetSceneEvent>(SimulationEventTypes.ResetScene, e => seen.Add("reset"));
            api.eventSystem.AddListener<StartSceneEvent>(SimulationEventTypes.StartScene, e => seen.Add("start"));
            api.eventSystem.AddListener<SetTimeOfDayEvent>(SimulationEventTypes.SetTimeOfDay, e => seen.Add("hour " + e.timeOfDay.dateTime.Hour));
            api.eventSystem.AddListener<PlaySfxEvent>(SimulationEventTypes.PlaySfx, e => seen.Add("sfx " + e.name));
            Entity robot = api.entitySystem.Find("Alice");

            api.networkSystem.ResetScene();
            api.networkSystem.StartScene();
            api.networkSystem.SetTimeOfDay(14);
            // Audio addressed to client 1 is not among the expected events; only the clip sent to
            // Alice's entity arrives.
            api.networkSystem.PlayAudio(1, "Other", Branelor.Vector3.zero);
            api.networkSystem.PlayAudio(robot, "Contact", Branelor.Vector3.zero);
            // After Q and then E, the HUD shows Weapon Up and Safety: Off.
            api.networkSystem.SendInput(robot, KeyCode.Q);
            api.networkSystem.SendInput(robot, KeyCode.E);
            // The item in slot 0 is malfunctioned for 5 seconds, and the Ammo text changes to
            // Weapon Malfunction.
            api.networkSystem.MalfunctionEquipment(api.systemAccessor.GetSystem<IEquipmentSystem>().GetItemFromSlot(robot, 0), true, 5f);

            // Reset and start each appear twice. SetTimeOfDay(14) arrives as hour 14 and only the
            // Contact clip is heard.
            Assert.Equal(new[] { "reset", "reset", "start", "start", "hour 14", "sfx Contact" }, seen);
            Assert.Equal(new[] { "Weapon Up", "Safety: Off", "Weapon Malfunction" }, new[] { "WeaponUp", "Safety", "Ammo" }
                .Select(n => GameObject.Find(n).GetComponent<UnityEngine.UI.Text>().text));
        }
    }
}
