/*
 * Runs the Quasator drills end to end through the Player, either inside this process with
 * PlayerProgram.Run and a scripted command list, or as a separate PlayerProcess driven line by
 * line over its input and output. Each test sends UI, key, frame and show commands, then checks
 * the printed log with AssertLinesInOrder. Each expected line must start a later output line than
 * the one before it, and a * matches any text. The networked tests first take ports from FreePort.
 * They then reach the drill through its Lorvafen TCP stream, its gRPC entity service, or the
 * speech service process, whose certificate becomes the Player's SSL_CERT_FILE.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Branelor.Lorvafen.Protobuf;
using Grpc.Core;
using Player;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The Quasator application: the drill in its scenes (in this process, started with the connection menu's Host, or
    /// as its own Player process with command-line arguments), the digital twins, AI vision, the scenario parser, the
    /// speech commands through the speech service stand-in, and the controls menu.
    /// </summary>
    public class QuasatorJobsTests
    {
        /// <summary>
        /// Two UI commands that pick role 1 and confirm it; tests send them after hosting so the
        /// trainee exists before the drill steps that need it.
        /// </summary>
        private const string Spawn = "ui Role 1\nui Select";

        /// <summary>
        /// Splitting the joined lines again turns any argument that holds several lines into
        /// separate commands, so Commands("frames 3", Spawn) gives three entries: "frames 3", "ui
        /// Role 1", "ui Select".
        /// </summary>
        private static string[] Commands(params string[] lines)
        {
            return string.Join("\n", lines).Split('\n');
        }

        [Fact]
        public void RazishReactToFire_HostSpawnsTheTraineeAmbushFlankHitsDeathResetAndExport()
        {
            // The export is deleted first so that the ReadAllText at the end proves this run wrote
            // it; File.Delete does nothing when the file is absent.
            string export = Path.Combine(AppContext.BaseDirectory, "Assets", "Razish_Battledrill_ReactToFire.json");
            File.Delete(export);

            // The second argument, 900, is the run's frame count; "frames 800" lets the ambush
            // play out before the keys and the last show.
            string output = PlayerProgram.Run("RazishReactToFire", 900, Commands("frames 3", "ui PlayerName Alice", "ui Host", "frames 3", Spawn,
                "frames 3", "show Alice", "ui Begin", "frames 800", "show BlueLeader/Avatar", "key Alpha1", "frames 2",
                "show BlueLeader", "key Backspace"));

            // Expected order: the server starts, the trainee stands at its spawn point, the ambush
            // sound plays, the opfor moves, BlueLeader enters the zone and crosses the suppression
            // threshold, two hits take its health to 75 and then 0, and the animator shows isDead.
            // The last line is BlueLeader's position after Backspace.
            AssertLinesInOrder(output, "Server Started", "Alice (shown): position (-6.00, 0.00, -2.00)", "AudioSource * plays AmbushStarted",
                "!!!moving opfor to: (0.00, 0.00, 22.00)", "OnEnterAmbushZone AmbushZone BlueLeader", "OnSuppressionThresholdCrossed: True",
                "Entity Hit BlueLeader -- Health 75", "Entity Hit BlueLeader -- Health 0", "BlueLeader/Avatar (shown)", "  Animator: *isDead=True",
                "BlueLeader (shown): position (0.00, 0.00, 0.00)");
            // The export must name RedLeader, which shows the drill wrote its entities to the
            // file.
            Assert.Contains("\"name\": \"RedLeader\"", File.ReadAllText(export));
        }

        /// <summary>
        /// The forest drill as its own Player, hosting from its arguments: the Lorvafen TCP stream on tmtport sends
        /// entity updates and takes a weapon malfunction for the trainee (simulation id 100 + Rifleman), which the drill
        /// shows as "Weapon Jammed!"; the gRPC server on grpcport lists the simulation entities.
        /// </summary>
        [Fact]
        public void ForestReactToFire_FromArgumentsLorvafenPortsAnswerAndAMalfunctionShowsWeaponJammed()
        {
            // Each port is probed free and released at once, so the Player can bind it; the two
            // calls give two different probes.
            int tmtPort = FreePort(), grpcPort = FreePort();
            // With "using", Dispose closes the Player's input and ends it after 10 s, even when an
            // assert below fails.
            using var player = new PlayerProcess("ForestReactToFire", "3000", "-startserver", "host", "-servername", "Alpha", "-tmtport", tmtPort.ToString(), "-grpcport", grpcPort.ToString());
            // Connecting only after the gRPC server reports starting ensures that both listeners
            // are up.
            player.WaitFor("GrpcServer Started");
            player.Send(Spawn);

            // The drill writes first: ReadExactly blocks until 10 bytes arrive, which is "MADA"
            // (4), the event type (2) and the payload length (4), the same layout Frame writes.
            using var tool = new TcpClient("127.0.0.1", tmtPort);
            var header = new byte[10];
            tool.GetStream().ReadExactly(header);
            Assert.Equal("MADA", Encoding.ASCII.GetString(header, 0, 4));
            // The firing entity's id must be the trainee's simulation id for the malfunction to
            // land on it; the weapon entity is left empty.
            tool.GetStream().Write(Frame(Lorvafen.Protobuf.EventType.WeaponMalfunction, new WeaponMalfunctionMessage { FiringEntity = new Lorvafen.Protobuf.Entity { SimID = 105 },
                Weapon = new Lorvafen.Protobuf.Entity(), When = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(System.DateTime.UtcNow) }));

            // A plain, unencrypted channel; it is shut down and awaited before the asserts so no
            // call stays open.
            var channel = new Channel("127.0.0.1:" + grpcPort, ChannelCredentials.Insecure);
            var entities = new EntityService.EntityServiceClient(channel).GetSimulationEntities(new GetSimulationEntitiesRequest()).Entities;
            channel.ShutdownAsync().Wait();
            // The ids are sorted ascending and the lowest five are compared, so other entities may
            // exist with higher ids, but none lower or in between.
            Assert.Equal(new[] { 1, 2, 11, 12, 105 }, entities.Select(e => e.SimID).OrderBy(id => id).Take(5));

            // Five frames let the malfunction reach the HUD; "quit" ends the process so
            // WaitForExit returns the whole log.
            player.Send("frames 5\nshow Label\nframes 1\nquit");
            AssertLinesInOrder(player.WaitForExit(), "Label (shown): * parent CombatText, text Weapon Jammed!");
        }

        [Fact]
        public void DigitalTwinsDemo_TheDropdownShowsEachProfileAndJoiningSpawnsThatTwinWithItsSpeedAndAccuracy()
        {
            // "ui AvatarDropdown 1" switches the profile shown; each stat label is then shown
            // once, and "ui Select" joins with that profile.
            string output = PlayerProgram.Run("DigitalTwinsDemo", 30, Commands("frames 3", "ui PlayerName Alice", "ui Host", "frames 3",
                "show Name", "ui AvatarDropdown 1", "frames 1", "show Name", "show Rank", "show Weight", "show Height", "show Accuracy", "show Speed",
                "show JordanHaleAvatarPrefab", "show CaseyMorenoAvatarPrefab", "ui Select", "frames 3", "show Alice"));

            // The first line is the logged profile data. The Name label shows the default profile,
            // then the chosen one. The chosen profile's 70% accuracy and 3.20 m/s speed reappear
            // on the spawned trainee as shootingAccuracy 0.70 and movementSpeed 3.20.
            AssertLinesInOrder(output, "{\"ArmyOrgServerData\":{\"firstName\":\"Alex\"", "Name (shown): * text Name: Jordan Hale",
                "Name (shown): * text Name: Casey Moreno", "Rank (shown): * text Rank: Specialist", "Weight (shown): * text Weight: 140 lbs",
                "Height (shown): * text Height: 5'5\"", "Accuracy (shown): * text Accuracy: 70%", "Speed (shown): * text Speed: 3.20 m/s",
                "CaseyMorenoAvatarPrefab (shown): position (0.00, 0.00, -30.00)", "Alice (shown)", "  SimpleMovement: movementSpeed 3.20, shootingAccuracy 0.70");
            // Only the chosen profile's avatar prefab is shown; the other stays hidden.
            Assert.DoesNotContain("JordanHaleAvatarPrefab (shown)", output);
        }

        [Fact]
        public void QuasatorAIVisionDemo_OutlinesEnemiesBlueInSightAndRedBehindAWallOrBeyondTheViewDistance()
        {
            // Here the commands are passed straight as Run's params, and one frame is enough for
            // the vision check.
            string output = PlayerProgram.Run("QuasatorAIVisionDemo", 5, "frames 1", "show Enemy1", "show Enemy2", "show Enemy3");

            // Enemy1's outline has a high blue channel and Enemies 2 and 3 have a high red one,
            // matching in sight versus behind a wall or out of range.
            AssertLinesInOrder(output, "Enemy1", "  Outlinable: on, color RGBA(0.016, 0.055, 1.000, 1.000)", "Enemy2",
                "  Outlinable: on, color RGBA(1.000, 0.043, 0.016, 1.000)", "Enemy3", "  Outlinable: on, color RGBA(1.000, 0.043, 0.016, 1.000)");
        }

        [Fact]
        public void TspParser_LogsThePathAndScenarioIdAndReportsAMissingFile()
        {
            // The parser prints the scenario file's full path and then its scenario id.
            string path = Path.Combine(AppContext.BaseDirectory, "Assets", "Data", "ReactToContact.json");
            AssertLinesInOrder(PlayerProgram.Run("TspParser", 2), path, "1071");

            // Moving the file away makes the next run hit FileNotFoundException; the finally block
            // moves it back even if the assert fails.
            File.Move(path, path + ".away");
            try
            {
                // The exception message must carry the same full path the parser logged.
                AssertLinesInOrder(PlayerProgram.Run("TspParser", 2), path, "FileNotFoundException: Could not find file '" + path + "'");
            }
            finally
            {
                File.Move(path + ".away", path);
            }
        }

        /// <summary>
        /// The speech service stand-in runs first; the drill trusts its certificate through SSL_CERT_FILE. An utterance
        /// given to the service after the trainee spawned reaches the drill: a part of a phrase runs no command, and
        /// "show entity menu" shows the agents' name tags (the trainee's own looks straight down at its camera).
        /// </summary>
        [Fact]
        public void ASASpeechAnalyzer_AResultGivenToTheServiceBecomesASpeechCommandInTheDrill()
        {
            // The speech service starts first with argument 5000; WaitFor returns all output so
            // far, and the regex takes the text after "Certificate: ".
            using var service = new PlayerProcess("SpeechService.dll", null, new[] { "5000" });
            string certificate = Regex.Match(service.WaitFor("Listening on"), "Certificate: (.*)").Groups[1].Value.Trim();
            // The certificate path becomes the Player's SSL_CERT_FILE, and fresh ports keep this
            // Player apart from other runs.
            using var player = new PlayerProcess("Player.dll", certificate, new[] { "RazishReactToFire", "3000", "-startserver", "host", "-servername", "Alpha",
                "-tmtport", FreePort().ToString(), "-grpcport", FreePort().ToString() });
            player.WaitFor("Server Started");
            // Waiting for "Alpha (shown)" ensures the trainee has spawned before any utterance is
            // sent.
            player.Send(Spawn + "\nframes 5\nshow Alpha");
            player.WaitFor("Alpha (shown)");
            service.Send("entity menu");
            player.WaitFor("OnSpeechAnalysisResultCalculated: entity menu");
            player.Send("frames 2\nshow Label\nshow BlueLeader");
            // WaitFor returns the whole log up to BlueLeader's show line, so no name-tag label may
            // appear after the partial phrase "entity menu".
            Assert.DoesNotContain("Label (shown)", player.WaitFor("BlueLeader (shown)"));
            service.Send("show entity menu");
            player.WaitFor("OnSpeechAnalysisResultCalculated: show entity menu");
            player.Send("frames 2\nshow Label\nframes 1\nquit");

            // After the full phrase, each agent's tag shows its name; the trainee's own tag sits
            // at its spawn point, turned 270 degrees about x.
            AssertLinesInOrder(player.WaitForExit(), "Label (shown): * parent NameTag, text BlueLeader", "Label (shown): * parent NameTag, text RedRifleman",
                "Label (shown): position (-6.00, 0.00, -2.00), rotation (270.00, 0.00, 0.00), parent NameTag, text Alpha");
        }

        [Fact]
        public void ControlsMenu_EscapeShowsAndHidesIt()
        {
            // Escape is pressed twice with two frames after each press, so the menu is checked
            // once open and once closed.
            string output = PlayerProgram.Run("RazishReactToFire", 10, "key Escape", "frames 2", "show ControlsMenu", "key Escape", "frames 2", "show ControlsMenu");

            AssertLinesInOrder(output, "ControlsMenu (shown)", "ControlsMenu (hidden)");
        }
    }
}
