/*
 * Plays the pause menu and the scene launcher with scripted ui, frames and show commands, then
 * checks the Screen lines. The checks cover the events raised, the scenes the menu lists and what
 * the loaded scene prints.
 */
using System;
using System.Linq;
using Player;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The pause menu and the scene launcher, loaded through the Player's scene table.
    /// </summary>
    public class MenuJobsTests
    {
        [Fact]
        public void ExamplePauseMenu_ReturnRequestsResumeMainMenuLoadsSceneSelectQuitEnds()
        {
            string[] lines = Screen(PlayerProgram.Run("ExamplePauseMenu", 10, "ui Return", "ui MainMenu", "frames 2", "show SceneSelectMenu"));
            // Return raises PauseSimulationRequest, logged as event 4. The next line must be the
            // LoadSceneEvent raised by Main Menu.
            int resume = Array.IndexOf(lines, "[Event: 4] [Branelor.Events.PauseSimulationRequest]");
            Assert.True(resume >= 0);
            Assert.Equal("[Event: 1] [Branelor.Events.LoadSceneEvent]", lines[resume + 1]);
            Assert.Contains(lines, l => l.StartsWith("SceneSelectMenu: ExampleHud | "));

            // A second run presses Quit, after which the pause menu with its three buttons is no
            // longer shown.
            Assert.DoesNotContain("PauseMenu: Return | Main Menu | Quit", Screen(PlayerProgram.Run("ExamplePauseMenu", 10, "ui Quit", "frames 2", "show PauseMenu")));
        }

        [Fact]
        public void SceneSelect_ListsTheOtherScenesShowsTheSelectedDescriptionAndLoadsIt()
        {
            string[] lines = Screen(PlayerProgram.Run("SceneSelect", 10, "show SceneSelectMenu", "ui ExampleWeapon", "frames 1", "show Description",
                "ui Load", "frames 2", "click"));

            string menu = Array.Find(lines, l => l.StartsWith("SceneSelectMenu: "));
            Assert.Contains(" | ExampleWeapon | ", menu);
            // The launcher does not list its own scene.
            Assert.DoesNotContain("SceneSelect |", menu);
            Assert.Contains("Description: The ExampleWeapon example scene", lines);
            // This line is printed by ExampleWeapon after Load and a click, which shows that the
            // selected scene really loaded.
            Assert.Contains("Suppression effectiveness 0.9 at (0.00, 0.00, 10.00)", lines);
        }
    }
}
