using System;
using System.Linq;
using Branelor.Physics;
using Branelor.UI;
using BranelorUnity.Examples;
using Player;
using UnityEngine;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The world, physics and presentation jobs, each loaded through the Player's scene table as the program does;
    /// what they change in the scene is read with the `show` command.
    /// </summary>
    public class WorldJobsTests
    {
        [Fact]
        public void ExampleRaycast_LogsTheFirstHitEveryHitAlongTheRayAndAMiss()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleRaycast", 8, "mouse 960 540", "click", "frames 1", "click 1", "frames 1", "mouse 10 10", "click"));

            int hit = Array.IndexOf(lines, "Hit: Cube");
            Assert.True(hit >= 0);
            Assert.Equal(new[] { "Hit: Cube", "Hit: Cube", "Hit: Sphere", "Raycast miss" }, lines[hit..(hit + 4)]);
        }

        [Fact]
        public void ExampleMovement_TheMoverWalksToTheClickedPointOnTheGround()
        {
            string output = PlayerProgram.Run("ExampleMovement", 140, "mouse 1440 810", "click", "frames 130", "show Mover");

            Assert.Contains("Mover (shown): position (5.13, 0.00, 2.89)", output);
        }

        [Fact]
        public void ExampleFormations_EveryAgentMovesKeepingItsOffsetAndAClickOnNothingMisses()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleFormations", 70, "mouse 960 540", "click", "frames 60", "show Agent0", "show Agent1", "show Agent2", "mouse 10 10", "click"));

            Assert.Contains(lines, l => l.StartsWith("Agent0 (shown): position (-2.00, 0.00, -0.67)"));
            Assert.Contains(lines, l => l.StartsWith("Agent1 (shown): position (0.00, 0.00, -0.67)"));
            Assert.Contains(lines, l => l.StartsWith("Agent2 (shown): position (2.00, 0.00, 1.33)"));
            Assert.Contains("Raycast miss", lines);
        }

        [Fact]
        public void ExampleWaypoint_LogsARandomBluforSpawnAndTheOpforSpawn()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleWaypoint", 1));

            string blufor = lines.Single(l => l.StartsWith("Blufor "));
            Assert.Contains(blufor, new[] { "Blufor (-5.00, 0.00, -10.00) (0.00000, 0.00000, 0.00000, 1.00000)", "Blufor (5.00, 0.00, -10.00) (0.00000, 0.70711, 0.00000, 0.70711)" });
            Assert.StartsWith("Opfor (0.00, 0.00, 10.00) (0.00000, 1.00000, 0.00000, ", lines.Single(l => l.StartsWith("Opfor ")));
        }

        [Fact]
        public void ExampleReferencePoints_EachClickSpawnsTheAttachmentOfBothMuzzlePointsUnderThem()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleReferencePoints", 6, "click", "frames 1", "click", "frames 1", "show BlueParticleSystem"));

            Assert.Equal(2, lines.Count(l => l == "BlueParticleSystem (shown): position (0.30, 1.20, 1.00), rotation (-0.00, 0.00, 0.00), parent MuzzleFlash"));
            Assert.Equal(2, lines.Count(l => l.EndsWith(", parent SecondMuzzleFlash")));
        }

        [Fact]
        public void ExampleParticleEffects_SpawnsEachEffectAtItsPosition()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleParticleEffects", 2, "show RedParticleSystem", "show GreenParticleSystem", "show BlueParticleSystem"));

            string[] positions = lines.Where(l => l.Contains("ParticleSystem (shown): position")).Select(l => l.Split(',')[0] + l.Split(',')[1] + l.Split(',')[2]).ToArray();
            Assert.Equal(new[]
            {
                "RedParticleSystem (shown): position (0.00 0.00 0.00)", "RedParticleSystem (shown): position (0.00 1.00 0.00)", "RedParticleSystem (shown): position (0.00 10.00 0.00)",
                "GreenParticleSystem (shown): position (0.00 0.00 5.00)", "GreenParticleSystem (shown): position (1.00 0.00 0.00)", "BlueParticleSystem (shown): position (-1.00 0.00 0.00)"
            }, positions);
        }

        [Fact]
        public void ExampleAudio_Key1PlaysBoomAndKey2PlaysItThroughAnEvent()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleAudio", 4, "key Alpha1", "frames 1", "key Alpha2"));

            int first = Array.IndexOf(lines, "AudioSource GenericAudioSource0 plays boom");
            Assert.True(first >= 0);
            Assert.Equal("AudioSource GenericAudioSource1 plays boom", lines[first + 1]);
        }

        [Fact]
        public void ExampleAnimation_TheUiSetsTheCubesAnimatorAndTextThatIsNoIntegerThrows()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleAnimation", 4, "ui TriggerButton", "ui FloatInput 1.5", "ui IntInput 3", "ui BoolToggle true", "ui PlayButton",
                "frames 1", "ui IntInput 1.5", "frames 1", "show Cube"));

            Assert.Contains(lines, l => l.StartsWith("FormatException: The input string '1.5'"));
            Assert.Contains("  Animator: ExampleTrigger=True, ExampleFloat=1.50, ExampleInt=3, ExampleBool=True, state ExampleAnimationClip", lines);
        }

        [Fact]
        public void ExampleCharacterAnimation_MovingForwardSetsTheAnimatorsMovementParameters()
        {
            string output = PlayerProgram.Run("ExampleCharacterAnimation", 4, "key W", "frames 1", "show Player");

            Assert.Contains("isMoving=True, VerticalInput=1.00, HorizontalInput=0.00", output);
        }

        [Fact]
        public void ExampleCollision_ThePlayerMeetsTheCrateAndItsRigidbodyListenerReportsIt()
        {
            Host.Enqueue(() =>
            {
                IApi api = PelroVik.api;
                api.rigidBodySystem.AddCollisionListener(api.entitySystem.Find("Player"), PhysicsInteraction.CollisionEnter,
                    collision => Console.WriteLine("CollisionEnter " + api.entitySystem.GetName(collision.other)));
            });
            string[] lines = Lines(PlayerProgram.Run("ExampleCollision", 6, "key W", "frames 1", "key W"));

            Assert.Equal(new[] { "CollisionEnter Crate" }, lines.Where(l => l.StartsWith("Collision")));
        }

        [Fact]
        public void ExampleCameraShake_Key1ShakesTheMainCameraFor5SecondsThenItRestsWhereItWas()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleCameraShake", 270, "key Alpha1", "frames 200", "show Main Camera", "frames 60", "show Main Camera"));

            string[] shown = lines.Where(l => l.StartsWith("Main Camera (")).ToArray();
            Assert.DoesNotContain("position (0.00, 1.00, -10.00)", shown[0]);
            Assert.Contains("position (0.00, 1.00, -10.00)", shown[1]);
        }

        [Fact]
        public void ExampleCameraShake_ASecondShakeDuringTheFirstStillRestsWhereTheCameraWas()
        {
            string output = PlayerProgram.Run("ExampleCameraShake", 280, "key Alpha1", "frames 20", "key Alpha1", "frames 255", "show Main Camera");

            Assert.Contains("Main Camera (shown): position (0.00, 1.00, -10.00)", output);
        }

        [Fact]
        public void ExampleEasing_TheCubesHealthEasesFrom100To0In2SecondsAndStaysThere()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleEasing", 160, "frames 50", "show Cube", "frames 60", "show Cube", "frames 40", "show Cube"));

            Assert.Equal(new[] { "current=50.00", "current=0.00", "current=0.00" }, lines.Where(l => l.StartsWith("  HealthBootstrap:")).Select(l => l.Split(' ')[3].TrimEnd(',')));
        }

        [Fact]
        public void ExampleFieldOfView_TheViewConeIsCutShortByTheWallAndTheToggleHidesAndShowsIt()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleFieldOfView", 8, "frames 1", "show FieldOfView", "ui FieldOfViewToggle", "frames 1", "show FieldOfView", "ui FieldOfViewToggle", "frames 1", "show FieldOfView"));

            Assert.Contains("  MeshFilter: vertices (0.00, 0.00, 0.00) (-5.00, 0.00, 8.66) (-2.59, 0.00, 9.66) (0.00, 0.00, 5.00) (1.34, 0.00, 5.00) (2.89, 0.00, 5.00)", lines);
            Assert.Equal(new[] { false, true, false }, lines.Where(l => l.StartsWith("FieldOfView (")).Select(l => l.Contains("(hidden)")));
        }

        [Fact]
        public void ExampleFieldOfView_ADestroyedUnitsViewConeIsNoLongerUpdated()
        {
            using var scene = new TestScene("ExampleFieldOfView");

            scene.api.entitySystem.Destroy(scene["Player"]);
            scene.Get<IFieldOfViewDisplaySystem>().Update(0.02f);
        }

        [Fact]
        public void UnityMonoAudioClipSystem_WithItsThreeSourcesBusyAFourthPlayIsDropped()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleAudio", 9, "key Alpha1", "frames 1", "key Alpha1", "frames 1", "key Alpha1", "frames 1", "key Alpha1"));

            Assert.Equal(3, lines.Count(l => l.EndsWith(" plays boom")));
            Assert.Contains("There are no available generic audio sources", lines);
        }
    }
}
