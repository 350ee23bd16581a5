using System;
using System.Linq;
using Player;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The controller jobs (VR rig, desktop controller, PlayerController, Weapon), each loaded through the Player's scene
    /// table and driven by its input commands; `show` prints the poses and animator parameters they change.
    /// </summary>
    public class ControllerJobsTests
    {
        private static string Shown(string[] lines, string name, int nth = 0)
        {
            return Array.FindAll(lines, l => l.StartsWith(name + " (shown): position "))[nth];
        }

        /// <summary>
        /// The parameters of the Animator on the nth shown object of that name.
        /// </summary>
        private static string Animator(string[] lines, string name, int nth = 0)
        {
            int at = Enumerable.Range(0, lines.Length).Where(i => lines[i].StartsWith(name + " (shown): position ")).ElementAt(nth);
            return Array.Find(lines[(at + 1)..], l => l.StartsWith("  Animator: "));
        }

        [Fact]
        public void ExampleVRController_WalksAtMostMaxSpeedTurnsShootsAndControlsTheSimulation()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleVRController", 60,
                "vr default_MovementDirection LeftHand 0 1", "vr default_Move LeftHand true", "frames 50", "vr default_Move LeftHand false",
                "show VRRig", "vr default_MovementDirection RightHand 1 0", "vr default_Move RightHand true", "frames 1", "vr default_Move RightHand false",
                "vr default_GrabPinch RightHand true", "key B", "frames 1", "key E", "frames 1", "show VRRig"));

            Assert.StartsWith("VRRig (shown): position (0.00, 0.00, 1.50)", Shown(lines, "VRRig"));
            Assert.Matches(@"rotation \([^)]*, 90\.00, 0\.00\)", Shown(lines, "VRRig", 1));
            Assert.Contains("Shooting Weapon", lines);
            Assert.Equal(new[] { "BeginSimulation", "End Simulation" }, Array.FindAll(lines, l => l.Contains("Simulation")));
        }

        [Fact]
        public void ExampleVRController_SlowStickIsNotClampedCentredStickDoesNotTurnAndBIsHandledBeforeE()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleVRController", 20,
                "vr default_MovementDirection LeftHand 0.3 0.4", "vr default_Move LeftHand true", "frames 10", "vr default_Move LeftHand false",
                "vr default_MovementDirection RightHand 0.4 0", "vr default_Move RightHand true", "key B", "key E", "frames 2", "show VRRig"));

            Assert.Matches(@"^VRRig \(shown\): position \(0\.12, 0\.00, 0\.16\), rotation \([^)]*, 0\.00, 0\.00\)", Shown(lines, "VRRig"));
            Assert.Equal(new[] { "BeginSimulation" }, Array.FindAll(lines, l => l.Contains("Simulation")));
        }

        [Fact]
        public void ExampleNonVRController_MovementKeysMoveAndTheMouseTurnsThePlayer()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleNonVRController", 10,
                "key W", "frames 1", "key W", "frames 1", "key D", "frames 1", "mouse 45 0", "frames 1", "show Player"));

            Assert.Matches(@"^Player \(shown\): position \(0\.04, 0\.00, 0\.08\), rotation \([^)]*, 90\.00, 0\.00\)", Shown(lines, "Player"));
        }

        [Fact]
        public void PlayerController_MovesTurnsAnimatesSwitchesViewAndDies()
        {
            string[] lines = Lines(PlayerProgram.Run("PlayerController", 30,
                "key W", "frames 1", "key W", "mouse 30 0", "frames 3", "key C", "frames 1", "key P", "frames 1", "key R", "frames 1",
                "key Space", "frames 1", "click 1", "frames 1", "show Player", "key V", "frames 2", "show Player/Main Camera",
                "key Backspace", "frames 1", "key W", "frames 2", "show Player"));

            Assert.StartsWith("Player (shown): position (0.00, 0.00, 0.08), rotation (-0.00, 30.00, 0.00)", Shown(lines, "Player"));
            Assert.StartsWith("  Animator: HorizontalAim=0.00, VerticalAim=-0.17, Turning=0.00, isMoving=False, VerticalInput=0.00, "
                + "HorizontalInput=0.00, isCrouching=False, isCrouchToProne=True, isReloading=True, isJumping=True, isAiming=True", Animator(lines, "Player"));
            Assert.StartsWith("Player/Main Camera (shown): position (-1.50, 2.00, -2.52)", Shown(lines, "Player/Main Camera"));
            Assert.StartsWith("Player (shown): position (0.00, 0.00, 0.08), ", Shown(lines, "Player", 1));
            Assert.Contains(", isDead=True", Animator(lines, "Player", 1));
        }

        [Fact]
        public void PlayerController_ThirdPersonCameraStopsOrbitingOnceTheSummedHorizontalAimReachesOne()
        {
            // The summed aim grows by the mouse's x movement times 0.02 s: 0.8 after 40 pixels, 2.2 after 70 more.
            string[] lines = Lines(PlayerProgram.Run("PlayerController", 12, "key V", "frames 1", "mouse 40 0", "frames 2", "show Player/Main Camera",
                "mouse 110 0", "frames 2", "show Player/Main Camera"));

            Assert.Matches(@"rotation \([^)]*, 40\.00, 0\.00\)", Shown(lines, "Player/Main Camera"));
            Assert.Equal(Shown(lines, "Player/Main Camera"), Shown(lines, "Player/Main Camera", 1));
        }

        [Fact]
        public void PlayerController_AimsOnlyWhenStillAndCrouchTogglesBack()
        {
            string[] lines = Lines(PlayerProgram.Run("PlayerController", 10, "key W", "click 1", "key C", "frames 1", "show Player", "key C", "frames 1",
                "show Player"));

            Assert.Contains(" isCrouching=True", Animator(lines, "Player"));
            Assert.Contains(" isCrouching=False", Animator(lines, "Player", 1));
        }

        [Fact]
        public void Weapon_SpawnsTheMatchingAttachmentAndOnAClickTheMuzzleFlashAndTheImpactOnTheTarget()
        {
            string[] lines = Lines(PlayerProgram.Run("Weapon", 10,
                "frames 1", "show Weapon/Scope", "show Barrel", "click", "frames 2", "show MuzzleFlash", "show BulletImpact"));

            Assert.Contains("No attachment assignment found in WeaponBarrelMount (WeaponAttachmentNode)", lines);
            Assert.StartsWith("Weapon/Scope (shown): position (0.20, 0.80, 0.50)", Shown(lines, "Weapon/Scope"));
            Assert.DoesNotContain(lines, l => l.StartsWith("Barrel "));
            Assert.Single(lines, l => l.StartsWith("Hit deteced + "));
            Assert.StartsWith("MuzzleFlash (shown): position (0.00, 0.80, 1.00)", Shown(lines, "MuzzleFlash"));
            Assert.Matches(@"^BulletImpact \(shown\): position \(0\.00, 1\.00, 4\.50\), rotation \([^)]*, 180\.00, 0\.00\)", Shown(lines, "BulletImpact"));
        }
    }
}
