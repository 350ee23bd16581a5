using System;
using System.Text.RegularExpressions;
using System.Linq;
using Player;
using Xunit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The pause menu and the scene launcher, loaded through the Player's scene table.
    /// </summary>
    public class MenuJobsTests
    {
        /// <summary>
        /// The output's lines, each `show` line cut to what the screen shows: "name: text", or "name: not shown" (the
        /// inspector's component lines left out).
        /// </summary>
        private static string[] Lines(string output)
        {
            return output.Replace("\r", "").Split('\n').Where(l => !l.StartsWith("  ")).Select(l => Regex.Replace(l,
                @"^(.+?) \((shown|hidden)\): position \(.*?\), rotation \(.*?\)(?:, parent .*?)?(?:, children .*?)?(?:, text (.*))?$",
                m => m.Groups[1].Value + ": " + (m.Groups[2].Value == "shown" ? m.Groups[3].Value : "not shown"))).ToArray();
        }

        [Fact]
        public void ExamplePauseMenu_ReturnRequestsResumeMainMenuLoadsSceneSelectQuitEnds()
        {
            string[] lines = Lines(PlayerProgram.Run("ExamplePauseMenu", 10, "ui Return", "ui MainMenu", "frames 2", "show SceneSelectMenu"));
            int resume = Array.IndexOf(lines, "[Event: 4] [Branelor.Events.PauseSimulationRequest]");
            Assert.True(resume >= 0);
            Assert.Equal("[Event: 1] [Branelor.Events.LoadSceneEvent]", lines[resume + 1]);
            Assert.Contains(lines, l => l.StartsWith("SceneSelectMenu: ExampleHud | "));

            Assert.DoesNotContain("PauseMenu: Return | Main Menu | Quit", Lines(PlayerProgram.Run("ExamplePauseMenu", 10, "ui Quit", "frames 2", "show PauseMenu")));
        }

        [Fact]
        public void SceneSelect_ListsTheOtherScenesShowsTheSelectedDescriptionAndLoadsIt()
        {
            string[] lines = Lines(PlayerProgram.Run("SceneSelect", 10, "show SceneSelectMenu", "ui ExampleWeapon", "frames 1", "show Description",
                "ui Load", "frames 2", "click"));

            string menu = Array.Find(lines, l => l.StartsWith("SceneSelectMenu: "));
            Assert.Contains(" | ExampleWeapon | ", menu);
            Assert.DoesNotContain("SceneSelect |", menu);
            Assert.Contains("Description: The ExampleWeapon example scene", lines);
            Assert.Contains("Suppression effectiveness 0.9 at (0.00, 0.00, 10.00)", lines);
        }
    }
}
