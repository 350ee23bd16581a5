/*
 * Runs the framework's first example scenes and checks what they print, split into lines by Lines.
 * Most tests use PlayerProgram.Run, and the command-line test starts a separate PlayerProcess so
 * that real arguments reach the program. Each test finds an anchor line first, such as a greeting,
 * an event line, the scene name or a button press, and then compares only the lines that follow
 * it. Output printed before the anchor therefore does not affect the result.
 */
using System;
using Player;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The framework's first jobs, each loaded through the Player's scene table as the program does.
    /// </summary>
    public class FrameworkJobsTests
    {
        [Fact]
        public void ExampleInitialization_LogsHelloWorldAndTheMainCameraAspect()
        {
            // The whole run finishes before any assertion runs, so the checks only look at the
            // printed text.
            string[] lines = Lines(PlayerProgram.Run("ExampleInitialization", 1));

            int hello = Array.IndexOf(lines, "Hello World!");
            Assert.True(hello >= 0);
            // The line right after the greeting must be 1920/1080 formatted by float.ToString in
            // the current culture, so a 1920 by 1080 main camera gives about 1.777778.
            Assert.Equal((1920f / 1080f).ToString(), lines[hello + 1]);
        }

        [Fact]
        public void ExampleEvents_LogsTheCustomEventTheAddedComponentsAndApiInitialized()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleEvents", 1));

            int custom = Array.IndexOf(lines, "OnCustomEventTypeReceived: 10");
            Assert.True(custom >= 0);
            // The range custom+1..custom+4 takes exactly three lines: the health addition, the
            // speed addition and then ApiInited, in that order.
            Assert.Equal(new[] { "Health Component Added: 10 20", "Speed Component Added: 3 5", "ApiInited" }, lines[(custom + 1)..(custom + 4)]);
        }

        [Fact]
        public void ExampleEventsCache_LogsTheTwoCreatedEntitiesThenNoEventsAfterTheFlush()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleEventsCache", 1));

            // Only the end of each entity line is matched, so whatever precedes the position is
            // ignored. The second entity and "No events" must follow directly after the first.
            int first = Array.FindIndex(lines, l => l.EndsWith(" (1.00, 2.00, 3.00)"));
            Assert.True(first >= 0);
            Assert.EndsWith(" (4.00, 5.00, 6.00)", lines[first + 1]);
            Assert.Equal("No events", lines[first + 2]);
        }

        [Fact]
        public void ExampleCommandLineArgs_LogsEachArgumentAfterTheSceneName()
        {
            // The last argument holds a space and must come back as one line, so the arguments
            // reach the scene unsplit.
            using var player = new PlayerProcess("ExampleCommandLineArgs", "2", "-port", "7777", "two words");
            string output = player.WaitForExit();

            string[] lines = Lines(output);
            int scene = Array.IndexOf(lines, "ExampleCommandLineArgs");
            // Passing the output as the message shows everything the program printed when the
            // scene name is missing.
            Assert.True(scene >= 0, output);
            // The range scene+1..scene+5 yields four lines, one for each argument in the order
            // given.
            Assert.Equal(new[] { "2", "-port", "7777", "two words" }, lines[(scene + 1)..(scene + 5)]);
        }

        [Fact]
        public void ExampleUI_LogsTheButtonPressAndTheEditedTextIncludingAnEmptyOne()
        {
            // The second InputField command carries no text, so the field is edited to empty.
            string[] lines = Lines(PlayerProgram.Run("ExampleUI", 10, "ui Button", "frames 2", "ui InputField hello world", "frames 2", "ui InputField"));

            int pressed = Array.IndexOf(lines, "OnButtonPressed");
            Assert.True(pressed >= 0);
            // The empty edit still logs a line, with nothing after the colon and space.
            Assert.Equal(new[] { "OnInputFieldModified: hello world", "OnInputFieldModified: " }, lines[(pressed + 1)..(pressed + 3)]);
        }
    }
}
