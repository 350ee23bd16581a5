/*
 * Each test runs a named scene through PlayerProgram.Run with a frame count and a script of input
 * commands (key, click, ui, show, frames). It then checks the screen lines the run produced.
 * Several tests find one anchor line and compare the lines right after it, so the order of the
 * output matters as well as its content. Together the tests cover the HUD, the weapon's
 * suppression and spread, AI target acquisition and the fight between bots, the entity data
 * display, and highlighting.
 */
using System;
using System.Linq;
using Player;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The combat, AI and entity display jobs, each loaded through the Player's scene table; then the weapon, dialog and
    /// fight rules they rest on.
    /// </summary>
    public class CombatJobsTests
    {
        [Fact]
        public void ExampleHud_TakesHealthReloadsAndAnswersTheDialogs()
        {
            string[] lines = Screen(PlayerProgram.Run("ExampleHud", 20, "key Alpha1", "key R", "frames 2", "show Hud", "key P", "frames 2",
                "ui OkButton", "key O", "frames 2", "ui DenyButton"));

            // The anchor is the health line. The next three lines must be the HUD line, then the
            // text of the Ok dialog, then the text of the Deny dialog.
            int health = Array.IndexOf(lines, "Health Modified 90");
            Assert.True(health >= 0);
            // The range end is exclusive, so health + 1 up to health + 4 selects exactly three
            // lines.
            Assert.Equal(new[] { "Hud: 90 % | Reloading... | Safety: Off | Weapon Down", "Single button click", "Deny" }, lines[(health + 1)..(health + 4)]);
        }

        [Fact]
        public void ExampleWeapon_LogsTheSuppressionOfAShotPassingOneMetreFromEnemy()
        {
            // Only presence is checked, so the suppression line may appear anywhere in the five
            // frames of output.
            Assert.Contains("Suppression effectiveness 0.9 at (0.00, 0.00, 10.00)", Screen(PlayerProgram.Run("ExampleWeapon", 5, "click")));
        }

        [Fact]
        public void ExampleShooterAccuracy_LogsTheUnchangedRayThenTheSpreadOne()
        {
            string[] lines = Screen(PlayerProgram.Run("ExampleShooterAccuracy", 10, "mouse 960 540", "click", "frames 2",
                "set EntryPoint UseRandomSpreadAccuracyCalculator true", "click"));

            // The first click, with spread off, must give the straight direction (0, 0, 1). After
            // spread is switched on, the direction is not compared at all. Only the origin prefix
            // of the last non-empty line is checked.
            int noMod = Array.IndexOf(lines, "No Mod | Origin - (0.00, 0.00, 0.30) Direction - (0.00, 0.00, 1.00)");
            Assert.True(noMod >= 0);
            Assert.StartsWith("Mod | Origin - (0.00, 0.00, 0.30) Direction - ", lines.Last(l => l.Length > 0));
        }

        [Fact]
        public void ExampleTargetAcquisition_OppositeBotsFireAtEachOther()
        {
            string[] lines = Screen(PlayerProgram.Run("ExampleTargetAcquisition", 60));

            // Of all the lines that contain " hit ", there must be exactly these two, in this
            // order. So within 60 frames each bot lands one hit, and Blue hits first.
            Assert.Equal(new[] { "BlueRifle hit Red at (0.00, 0.00, 19.50)", "RedRifle hit Blue at (0.00, 0.00, 0.50)" }, lines.Where(l => l.Contains(" hit ")));
        }

        [Fact]
        public void ExampleBotMatch_TheEnemyHitsThePlayerAndTheTextAndHudShowIt()
        {
            string[] lines = Screen(PlayerProgram.Run("ExampleBotMatch", 80, "frames 60", "show Player", "show Hud"));

            // The two lines after the player's hit must be the Player tag, showing the suppression
            // and the 10 HP loss, and then the HUD at 90 %.
            int hit = Array.IndexOf(lines, "EnemyRifle hit Player at (0.00, 0.00, 0.50)");
            Assert.True(hit >= 0);
            Assert.Equal(new[]
            {
                "Player: <color=yellow>Suppressed!</color> | <color=yellow>Suppressive Attack 1</color> | <color=red>-10 HP</color>",
                "Hud: 90 % | 30 / 30 | Safety: Off | Weapon Down"
            }, lines[(hit + 1)..(hit + 3)]);
        }

        [Fact]
        public void ExampleEntityDataDisplay_ShowsTheNameTagAndTheFakedEvents()
        {
            string[] lines = Screen(PlayerProgram.Run("ExampleEntityDataDisplay", 10, "ui ToggleName", "ui HealthEvent", "ui SuppressiveAttackEvent",
                "ui SuppressionEvent", "frames 2", "show Target"));

            Assert.Contains("Target: Target | <color=red>-10 HP</color> | <color=yellow>Suppressive Attack 0.1</color> | <color=yellow>Suppressed!</color>", lines);
        }

        [Fact]
        public void ExampleHighlightInspection_OutlinesTheHoveredCrateAndShowsItsPanelOnClick()
        {
            // The "not shown" panel lines are filtered out so that the on line, the panel line and
            // the off line end up next to each other.
            string[] lines = Screen(PlayerProgram.Run("ExampleHighlightInspection", 30, "mouse 960 540", "frames 2", "click", "frames 2",
                "show DataPanel", "mouse 10 10", "frames 2", "quit")).Where(l => l != "DataPanel: not shown").ToArray();

            int on = Array.IndexOf(lines, "Outlinable Crate on");
            Assert.True(on >= 0);
            // The ID is matched as any number of digits, since its value is not fixed.
            Assert.Matches(@"^DataPanel: Name: Crate \| ID: \d+ \| Health: 100 / 100$", lines[on + 1]);
            Assert.Equal("Outlinable Crate off", lines[on + 2]);
        }

        [Fact]
        public void QuasatorEntityDataDisplayDemo_OutlinesWhatItLooksAtAndMarksTheShotsAtTarget()
        {
            string[] lines = Screen(PlayerProgram.Run("QuasatorEntityDataDisplayDemo", 70, "ui ToggleName", "frames 60", "show Target", "show SuppressionEffect"));

            // Only the first two lines that start with "hit" or "Outl" are compared. The ray must
            // hit the crate before the outline switches on.
            Assert.Equal(new[] { "hit: Crate", "Outlinable Crate on" }, lines.Where(l => l.StartsWith("hit") || l.StartsWith("Outl")).Take(2));
            Assert.Contains("Target: Target | Suppressive Attack", lines);
            Assert.Contains("SuppressionEffect: ", lines);
        }

        /// <summary>
        /// A jammed weapon ignores reloads until repaired (over 5 s), then reloads; safety and weapon-up flip; the pool
        /// lends at most three dialogs of a kind.
        /// </summary>
        [Fact]
        public void WeaponActionsAndDialogPool_FollowTheirRules()
        {
            // The long frames 260 step waits out the repair before R is pressed again. The four P
            // presses come one frame apart, and the fourth asks for more dialogs than the pool
            // lends.
            string[] lines = Screen(PlayerProgram.Run("ExampleHud", 300, "key Alpha3", "frames 2", "key R", "frames 2", "show Hud", "key Alpha4",
                "frames 260", "show Hud", "key R", "frames 2", "show Hud", "key Alpha5", "key Alpha6", "frames 2", "show Hud",
                "key P", "frames 1", "key P", "frames 1", "key P", "frames 1", "key P", "frames 2"));

            // The HUD lines, in order: jammed, so R does nothing; repaired and full; reloading;
            // then safety and weapon-up flipped by Alpha5 and Alpha6.
            Assert.Equal(new[]
            {
                "Hud: 100 % | Weapon Malfunction | Safety: Off | Weapon Down",
                "Hud: 100 % | 30 / 30 | Safety: Off | Weapon Down",
                "Hud: 100 % | Reloading... | Safety: Off | Weapon Down",
                "Hud: 100 % | Reloading... | Safety: On | Weapon Up"
            }, lines.Where(l => l.StartsWith("Hud: ")));
            // The last non-empty line comes from the fourth P press.
            Assert.Equal("No available dialogs", lines.Last(l => l.Length > 0));
        }

        /// <summary>
        /// Ten 10-point hits kill: the dead bot stops firing and is no longer a target, so the fight ends.
        /// </summary>
        [Fact]
        public void AiFight_EndsWhenOneSideIsDead()
        {
            string[] lines = Screen(PlayerProgram.Run("ExampleTargetAcquisition", 700));

            // Blue lands all ten killing hits, while Red stops at nine. With 700 frames to run,
            // Red's missing tenth hit shows that a dead bot fires no more and that Blue stops
            // targeting it.
            Assert.Equal(10, lines.Count(l => l.StartsWith("BlueRifle hit Red")));
            Assert.Equal(9, lines.Count(l => l.StartsWith("RedRifle hit Blue")));
        }
    }
}
