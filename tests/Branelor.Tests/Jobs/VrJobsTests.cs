using System;
using System.Collections.Generic;
using Branelor.Events;
using Player;
using UnityEngine;
using Valve.VR;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The networked VR avatar (VrikMlapi), loaded through the Player's scene table and driven by SteamVR actions.
    /// </summary>
    public class VrJobsTests
    {
        /// <summary>
        /// The host owns the avatar: it walks, fires, reloads, starts and pauses; after Disconnect the avatar is no longer
        /// owned here and, as a remote peer's copy, moves its solvers to the pose its owner last sent.
        /// </summary>
        [Fact]
        public void VrikMlapi_OwnerSendsItsPoseAndControlsThenTheRemoteSideAppliesThePose()
        {
            string[] lines = Lines(PlayerProgram.Run("VrikMlapi", 80, "frames 2", "ui Host", "frames 2",
                "vr default_MovementDirection LeftHand 0 1", "vr default_Move LeftHand true", "frames 50", "vr default_Move LeftHand false",
                "vr default_GrabPinch RightHand true", "frames 1", "vr default_GrabGrip RightHand true", "frames 1",
                "vr default_StartPressed Any true", "frames 1", "vr default_StartDoubleTap Any true", "frames 1", "ui Disconnect", "frames 2",
                "show NeckSolver", "show LeftControllerSolver", "show RightControllerSolver"));

            int fire = Array.FindIndex(lines, l => l.EndsWith("[Branelor.Events.FireWeaponEvent]"));
            Assert.True(fire >= 0);
            Assert.EndsWith("[Branelor.Events.ReloadWeaponEvent]", lines[fire + 1]);
            Assert.Equal(new[] { "StartPressed", "Start Double Tapped" }, new[] { lines[fire + 2], lines[fire + 4] });
            Assert.StartsWith("NeckSolver (shown): position (0.00, 1.70, 0.00), rotation (10.00, 0.00, 0.00)", lines[fire + 6]);
            Assert.StartsWith("LeftControllerSolver (shown): position (-0.30, 1.20, 1.90), rotation (-0.00, 330.00, 0.00)", lines[fire + 7]);
            Assert.StartsWith("RightControllerSolver (shown): position (0.30, 1.20, 1.90), rotation (-0.00, 30.00, 0.00)", lines[fire + 8]);
        }

        /// <summary>
        /// The shot is the equipped rifle's, from its muzzle along the muzzle's forward; the reload names the rifle; the
        /// start press begins and the double tap pauses the simulation. Without ownership the controls send nothing.
        /// </summary>
        [Fact]
        public void VrikMlapi_FiresTheEquippedWeaponFromItsMuzzleAndOnlyTheOwnerSendsControls()
        {
            using var scene = new TestScene("VrikMlapi");
            Host.Step();
            IApi api = scene.api;
            var seen = new List<string>();
            api.eventSystem.AddListener<FireWeaponEvent>(SimulationEventTypes.FireWeapon, e => seen.Add("fire "
                + api.entitySystem.GetName(e.weapon) + " " + e.trajectory.origin.ToUnityVector3() + " " + e.trajectory.direction.ToUnityVector3()));
            api.eventSystem.AddListener<ReloadWeaponEvent>(SimulationEventTypes.ReloadWeapon, e => seen.Add("reload " + api.entitySystem.GetName(e.weapon)));
            api.eventSystem.AddListener<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState, e => seen.Add(e.state.ToString()));
            string[] buttons = { "default_GrabPinch", "default_GrabGrip", "default_StartPressed", "default_StartDoubleTap" };
            void PressAll()
            {
                foreach (string button in buttons)
                {
                    SteamVR_Host.SetBoolean(button, SteamVR_Input_Sources.RightHand, true);
                    Host.Step();
                    SteamVR_Host.SetBoolean(button, SteamVR_Input_Sources.RightHand, false);
                }
            }

            PressAll();
            UiCommand.Apply("Host", null);
            PressAll();
            UiCommand.Apply("Disconnect", null);
            PressAll();

            Assert.Equal(new[] { "fire Rifle (0.30, 1.20, 1.00) (0.50, 0.00, 0.87)", "reload Rifle", "Begin", "Pause" }, seen);
        }
    }
}
