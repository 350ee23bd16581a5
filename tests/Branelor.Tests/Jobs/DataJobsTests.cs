/*
 * Runs the data and framework scenes through PlayerProgram.Run and checks their logged lines, the
 * files they write, or the requests they send. Some tests touch shared files: the INI file is
 * restored afterwards, the exported scenario is deleted, and snapshots.json is written by one test
 * and pre-filled by another before playback. The web tests bind an HttpListener on
 * DataScenes.webRequestPort and count or answer what the program sends. From and Numbers are
 * helpers that turn the output lines into values the assertions can compare.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Branelor.Gameplay;
using Branelor.Network;
using Player;
using Player.Scenes;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The data and framework jobs, each loaded through the Player's scene table as the program does, and the rules
    /// they rest on.
    /// </summary>
    public class DataJobsTests
    {
        /// <summary>
        /// All paths are resolved under the test output directory, where the scenes look for their
        /// files.
        /// </summary>
        private static readonly string s_root = AppContext.BaseDirectory;
        private static readonly string s_snapshots = Path.Combine(s_root, "Assets", "Scenes", "Examples", "Gameplay", "snapshots.json");

        /// <summary>
        /// The lines from the first that equals first, count of them.
        /// </summary>
        private static string[] From(string[] lines, string first, int count)
        {
            // If the anchor line is missing, the failure message includes the whole output. Take
            // returns fewer than count lines when the output ends early, and the comparison then
            // fails.
            int index = Array.IndexOf(lines, first);
            Assert.True(index >= 0, "no line " + first + " in:\n" + string.Join("\n", lines));
            return lines.Skip(index).Take(count).ToArray();
        }

        private static double[] Numbers(string line)
        {
            // Parses the comma-separated numbers between the first '(' and the closing ')'. For
            // example, "North: (1.5, -2, 3.14)" becomes [1.5, -2, 3.14]. The invariant culture
            // makes '.' the decimal separator on any machine.
            return line.Substring(line.IndexOf('(') + 1).TrimEnd(')').Split(", ").Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
        }

        [Fact]
        public void ExampleConfig_LogsTheUserFilesVersionOverTheDefault()
        {
            // Passes only if some whole line is exactly "2".
            Assert.Contains("2", Lines(PlayerProgram.Run("ExampleConfig", 1)));
        }

        [Fact]
        public void ExampleIniParser_LogsTheFileThenSavesTheNewName()
        {
            string path = Path.Combine(s_root, "Packages/com.brinezo.ctaapi/BranelorUnity/Runtime/Scenes/Examples/IO/testIniData.ini");
            // The scene rewrites this INI file, so its text is saved here and written back in
            // finally.
            string original = File.ReadAllText(path);
            try
            {
                string[] lines = Lines(PlayerProgram.Run("ExampleIniParser", 1));

                // 0.25f.ToString() uses the current culture, so the expected text follows the
                // machine's decimal separator.
                Assert.Equal(new[] { "Section: Section A", "Section: Section B", "Sam", "10", "True", 0.25f.ToString(), "Jamie",
                    "NoSection Keys", "Name", "Limit", "IsOn", "Percentage", "Section A Keys", "Name", "Age" }, From(lines, "Section: Section A", 15));
                Assert.StartsWith("Name=Sam2", File.ReadAllText(path));
            }
            finally
            {
                File.WriteAllText(path, original);
            }
        }

        [Fact]
        public void ExampleCsvParser_LogsTheIdsThenTheFirstRow()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleCsvParser", 1));

            // The anchor is the first line that is exactly "1": the ids 1, 2 and 3, then the first
            // row.
            Assert.Equal(new[] { "1", "2", "3", "1", "Alpha", "100" }, From(lines, "1", 6));
        }

        [Fact]
        public void ExampleLocalization_LogsHelloInEachLanguageOfTheResourceDictionary()
        {
            string output = PlayerProgram.Run("ExampleLocalization", 1);

            Assert.Equal(new[] { "de-de: Hallo", "en-us: Hello", "fr-fr: Bonjour" }, From(Lines(output), "de-de: Hallo", 3));
            Assert.DoesNotContain("Couldn't find entity", output);
        }

        [Fact]
        public void ExampleSimulationID_LogsTheIdSetOnTheEntity()
        {
            Assert.Contains("simID 50", Lines(PlayerProgram.Run("ExampleSimulationID", 1)));
        }

        /// <summary>
        /// Figures worked out by hand from the WGS84 formulas: the points in metres east, up and north of the origin on
        /// the Marker (36.7728, -118.9525, 2184 m); the point 3742101.6, 3743832.2, 3546412.6 lies at 33.99926 N,
        /// 45.01325 E, 60.89 m; facing north there, the body's forward axis turns by the longitude plus 180 degrees and
        /// dips by 90 degrees less the latitude, and its right axis (east) lies in the equator's plane, so the roll is 180.
        /// </summary>
        [Fact]
        public void ExampleGcsConversion_LogsTheWgs84Figures()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleGcsConversion", 1));

            // The four local points are compared as printed, to two decimals.
            Assert.Equal(new[] { "(-5.13, -0.02, 4.00)", "(21.32, 0.09, 11.41)", "(65.58, -0.24, 22.27)", "(61.61, -0.02, 56.12)" }, From(lines, "(-5.13, -0.02, 4.00)", 4));
            double[] llh = Numbers(lines.First(l => l.StartsWith("testllh: ")));
            Assert.Equal(33.99926, llh[0], 5);
            Assert.Equal(45.01325, llh[1], 5);
            Assert.Equal(60.89, llh[2], 2);
            double[] north = Numbers(lines.First(l => l.StartsWith("North: ")));
            // (45.01325 − 180) × π / 180 ≈ −2.3560 rad.
            Assert.Equal((45.01325 - 180.0) * System.Math.PI / 180.0, north[0], 5);
            // (33.99926 − 90) × π / 180 ≈ −0.9774 rad.
            Assert.Equal((33.99926 - 90.0) * System.Math.PI / 180.0, north[1], 5);
            // The roll is compared as an absolute value, since +π and −π are the same angle.
            Assert.Equal(System.Math.PI, System.Math.Abs(north[2]), 5);
        }

        [Fact]
        public void ExampleScenarioExport_WritesTheNamedScenarioAndShowsItsPath()
        {
            // The export goes to Assets/TestPatrol.json, and finally deletes that file.
            string path = Path.Combine(s_root, "Assets", "TestPatrol.json");
            try
            {
                string[] lines = Lines(PlayerProgram.Run("ExampleScenarioExport", 5, "ui ScenarioName TestPatrol", "ui ExportButton", "frames 1", "show SavePath"));

                Assert.EndsWith(", text " + path, lines.First(l => l.StartsWith("SavePath (shown): ")));
                var scenario = JsonUtils.JsonDeserializeFromFile<Branelor.Scenario.Scenario>(path);
                Assert.Equal("TestPatrol", scenario.name);
                // The objects are sorted, so the order they have in the file does not matter.
                Assert.Equal(new[] { "Soldier 1 (2.00, 0.00, 5.00)", "Truck 2 (-4.00, 0.00, 8.00)" },
                    scenario.objects.Select(o => o.name + " " + o.simulationID + " " + o.position).OrderBy(o => o));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ExampleGameplaySnapshot_SavesTheMoversTransformsEveryHalfSecond()
        {
            // The program runs 55 frames and then presses save. The file then has to hold
            // snapshots at 0, 0.5 and 1 s.
            PlayerProgram.Run("ExampleGameplaySnapshot", 60, "frames 55", "ui SaveButton");

            var snapshots = JsonUtils.JsonDeserializeFromFile<EntityTransformsSnapshot[]>(s_snapshots);
            Assert.Equal(3, snapshots.Length);
            // Times are compared within 0.03 s, not exactly.
            Assert.Equal(new[] { 0f, 0.5f, 1f }, snapshots.Select(s => s.time), (a, b) => System.Math.Abs(a - b) < 0.03f);
            Assert.All(snapshots, s => Assert.Equal(new[] { 1, 2 }, s.transforms.Select(t => t.simID)));
            // The first mover's x must grow between the second and the third snapshot.
            Assert.True(snapshots[2].transforms[0].position.x > snapshots[1].transforms[0].position.x);
        }

        [Fact]
        public void ExampleGameplaySnapshotPlayback_ScrubsAndPlaysTheRecording()
        {
            // Three snapshots of one entity, at 0, 0.5 and 1 s, with x set to 0, 3 and 6. They are
            // written before the playback scene reads the file.
            var snapshots = new[] { 0f, 3f, 6f }.Select((x, i) => new EntityTransformsSnapshot
            {
                time = i * 0.5f,
                transforms = new[] { new EntityTransformSnapshot { simID = 1, position = new Vector3(x, 0f, 0f), rotation = Quaternion.identity } }
            }).ToArray();
            JsonUtils.JsonSerializeToFile(snapshots, s_snapshots);

            string[] lines = Lines(PlayerProgram.Run("ExampleGameplaySnapshotPlayback", 100,
                "ui Playhead 1", "frames 1", "show Soldier1", "ui Playhead 0", "ui Play true", "frames 30", "show Soldier1", "frames 30", "show Soldier1"));

            // Playhead 1 jumps to the last pose, x 6. Rewinding to 0 and playing gives x 3 after
            // 30 frames and x 6 after another 30.
            Assert.Equal(new[] { "(6.00, 0.00, 0.00)", "(3.00, 0.00, 0.00)", "(6.00, 0.00, 0.00)" },
                lines.Where(l => l.StartsWith("Soldier1 (shown): ")).Select(l => l.Split(" position ")[1].Split(", rotation ")[0]));
        }

        [Fact]
        public void ExampleWebRequest_SendsAtStartAndOnKey1()
        {
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + DataScenes.webRequestPort + "/");
            listener.Start();
            int requests = 0;
            // The thread answers each request with an empty response and counts it, until the
            // listener stops.
            var server = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // The count goes up on the server thread and is read on the test thread,
                        // so the increment is atomic.
                        Interlocked.Increment(ref requests);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                }
            });
            server.Start();

            // One request is expected at start and one on Alpha1, two in all.
            PlayerProgram.Run("ExampleWebRequest", 10, "frames 3", "key Alpha1");

            var watch = Stopwatch.StartNew();
            // Waits up to five seconds for both requests to arrive.
            while (requests < 2 && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(10);
            }
            // Stop makes the pending GetContext throw an HttpListenerException, which the empty
            // catch absorbs, and that ends the server thread.
            listener.Stop();
            Assert.Equal(2, requests);
        }

        [Fact]
        public void ExampleXRSettings_LogsThatNoDeviceIsConnectedOrActive()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleXRSettings", 1));

            Assert.Equal(new[] { "Connected XR Device: ", "Is XR Device Connected: False", "Is XR Device Active: False" }, From(lines, "Connected XR Device: ", 3));
        }

        [Fact]
        public void ExampleTimeOfDay_SetsTheSunToTheClampedHourAndWarnsOnAnEmptyField()
        {
            string[] lines = Lines(PlayerProgram.Run("ExampleTimeOfDay", 10,
                "ui HourInputField 9", "ui SetTimeButton", "show Sunlight", "ui HourInputField 30", "ui SetTimeButton", "show Sunlight",
                "ui HourInputField", "ui SetTimeButton"));

            // Hour 9 gives a pitch of 45. (285, 90, 180) is the same rotation as (255, 270, 0)
            // written with other Euler angles. The empty field only produces the warning.
            Assert.Equal(new[] { "Sunlight (shown): position (0.00, 0.00, 0.00), rotation (45.00, 270.00, 0.00)",
                "Sunlight (shown): position (0.00, 0.00, 0.00), rotation (285.00, 90.00, 180.00)", "Enter time between 0 and 23." },
                From(lines, "Sunlight (shown): position (0.00, 0.00, 0.00), rotation (45.00, 270.00, 0.00)", 3));
        }

        /// <summary>
        /// A response reaches the callback in Update, as text; when nobody answers, the callback gets null.
        /// </summary>
        [Fact]
        public void WebRequest_ResponseOrFailureReachesTheCallbackInUpdate()
        {
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + DataScenes.webRequestPort + "/");
            listener.Start();
            // BeginGetContext is called once, so only the first request gets "pong".
            listener.BeginGetContext(result =>
            {
                HttpListenerResponse response = listener.EndGetContext(result).Response;
                byte[] body = System.Text.Encoding.UTF8.GetBytes("pong");
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }, null);

            var system = new UnityMonoWebRequestSystem();
            string answer = null;
            bool answered = false;
            system.Get<string>("http://127.0.0.1:" + DataScenes.webRequestPort + "/ping", text => { answer = text; answered = true; });
            // The callback runs inside Update, so the system has to be pumped until it fires.
            PumpUntil(() => answered, system);
            Assert.Equal("pong", answer);
            listener.Stop();

            // Only the flag is reset. answer still holds "pong" and must turn null once the
            // request to the stopped listener fails.
            answered = false;
            system.Get<string>("http://127.0.0.1:" + DataScenes.webRequestPort + "/ping", text => { answer = text; answered = true; });
            PumpUntil(() => answered, system);
            Assert.Null(answer);
        }
    }
}
