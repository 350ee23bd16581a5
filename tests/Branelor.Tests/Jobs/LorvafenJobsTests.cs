/*
 * Drives ExampleLorvafen's bridge from the test process. RunHost plays the scene in this process
 * as the host while a client delegate runs on a worker thread and ends the run with
 * Application.Quit. When queues work onto the main thread and requeues itself until a condition
 * holds. The first two tests call the host's gRPC server, first through generated clients and then
 * through the dispatcher system's service wrappers. The third test plays the instructor tool over
 * raw TCP, reading header-and-payload frames and writing frames back. The last test starts a host
 * and a client as two PlayerProcess instances and drives both with ui and show commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Branelor.Combat;
using Branelor.Examples;
using Branelor.Lorvafen;
using Branelor.Lorvafen.Protobuf;
using Branelor.Network;
using Branelor.Scenario;
using Branelor.UI;
using BranelorUnity.Examples;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Player;
using UnityEngine;
using Xunit;
using DisplayFeedBackMessage = Branelor.Lorvafen.Protobuf.DisplayFeedBackMessage;
using ProtoVector3 = Branelor.Lorvafen.Protobuf.Vector3;
using SetEntityPositionMessage = Branelor.Lorvafen.Protobuf.SetEntityPositionMessage;
using SetTimeOfDayMessage = Branelor.Lorvafen.Protobuf.SetTimeOfDayMessage;
using SimulationStateMessage = Branelor.Lorvafen.Protobuf.SimulationStateMessage;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The Lorvafen bridge in ExampleLorvafen: its host in this process answering a gRPC client and a TCP peer that
    /// plays the instructor tool, and the example played by two Player programs (a host and a client).
    /// </summary>
    public class LorvafenJobsTests
    {
        /// <summary>
        /// Runs ExampleLorvafen here as the host (Host pressed, the socket on a free port, the gRPC server on grpcPort)
        /// while client runs on another thread; the run ends when client does. Returns what the run printed.
        /// </summary>
        private static string RunHost(int grpcPort, Action client)
        {
            // Queued to run on the main thread during the run, where the example component is
            // found and given grpcPort.
            Host.Enqueue(() => UnityEngine.Object.FindObjectOfType<ExampleLorvafen>().m_grpcPort = grpcPort);
            Task task = Task.Run(() =>
            {
                try
                {
                    client();
                }
                finally
                {
                    // Quitting in finally ends the run even when client throws. Its exception then
                    // surfaces from GetResult below instead of being lost on the worker thread.
                    Application.Quit();
                }
            });
            // The socket gets its own free port, separate from grpcPort. "ui Port" fills the field
            // before "ui Host" presses the button.
            string output = PlayerProgram.Run("ExampleLorvafen", 1000000, "ui Port " + FreePort(), "ui Host");
            // Runs only after the run has ended and rethrows any assertion failure from the client
            // thread.
            task.GetAwaiter().GetResult();
            return output;
        }

        /// <summary>
        /// A channel to the gRPC server on this machine, once it is up.
        /// </summary>
        private static Channel Connect(int grpcPort)
        {
            var channel = new Channel("127.0.0.1:" + grpcPort, ChannelCredentials.Insecure);
            // Blocks for up to 30 seconds until the channel connects, so calls made afterwards do
            // not race the server starting inside the host run.
            channel.ConnectAsync(System.DateTime.UtcNow.AddSeconds(30)).Wait();
            return channel;
        }

        /// <summary>
        /// Runs act on the main thread in the first frame where ready holds.
        /// </summary>
        private static void When(Func<bool> ready, Action act)
        {
            // Each frame where ready is false, the lambda queues a new When instead of looping.
            // Frames keep running between checks, and act runs exactly once.
            Host.Enqueue(() =>
            {
                if (ready())
                {
                    act();
                }
                else
                {
                    When(ready, act);
                }
            });
        }

        /// <summary>
        /// An expression-bodied property, so every use reads PelroVik.api at call time and sees the
        /// scene loaded at that moment.
        /// </summary>
        private static IApi api => PelroVik.api;

        [Fact]
        public void RpcServer_AnswersWithTheSimulationsStateActsOnItAndGivesAnUnknownEntityAnEmptyAnswer()
        {
            int grpcPort = FreePort();
            IWeaponActionSystem weapons = null;
            Entity weapon = Entity.Null, player = Entity.Null;
            // Runs on the main thread before the client starts. It captures the systems and
            // entities the client thread checks later, and turns safety on so that
            // IsWeaponSafetyOn must answer true.
            Host.Enqueue(() =>
            {
                weapons = api.systemAccessor.GetSystem<IWeaponActionSystem>();
                weapon = api.entitySystem.Find("Weapon");
                player = api.entitySystem.Find("Player_TeamLeader");
                weapons.SetSafetyOn(weapon, true);
            });

            string output = RunHost(grpcPort, () =>
            {
                Channel channel = Connect(grpcPort);
                var entities = new EntityService.EntityServiceClient(channel);
                var equipment = new EquipmentService.EquipmentServiceClient(channel);
                var scenario = new ScenarioService.ScenarioServiceClient(channel);
                var math = new MathService.MathServiceClient(channel);

                // The expected order and ids are those the scene gives: the team leader as 104,
                // the weapon as 51 and the enemy as 1.
                Assert.Equal(new[] { "104 Player_TeamLeader", "51 Weapon", "1 Enemy" },
                    entities.GetSimulationEntities(new GetSimulationEntitiesRequest()).Entities.Select(e => e.SimID + " " + e.Name));
                Assert.Equal("Player_TeamLeader", entities.GetName(new GetNameRequest { Entity = 104 }).Name);
                // An id that matches no entity gets an empty name rather than an RPC error.
                Assert.Equal("", entities.GetName(new GetNameRequest { Entity = 999 }).Name);
                Assert.True(equipment.IsWeaponSafetyOn(new IsWeaponSaftetyOnRequest { Weapon = 51 }).IsOn);
                equipment.Malfunction(new MalfunctionRequest { Item = 51 });
                // The malfunction is checked at once, while the repair is polled for up to 10
                // seconds.
                Assert.True(weapons.IsMalfunctioned(weapon));
                equipment.Repair(new RepairRequest { Item = 51 });
                Assert.True(SpinWait.SpinUntil(() => !weapons.IsMalfunctioned(weapon), 10000));
                Assert.Equal(new[] { "104 Player_TeamLeader" }, scenario.GetHumanPlayers(new GetHumanPlayersRequest()).Players.Select(e => e.SimID + " " + e.Name));
                Assert.Equal(new[] { "Contact", "CeaseFire" }, scenario.GetAudioClips(new GetAudioClipsRequest()).Clips);
                // The server applies the hour of the UTC time given, as a local hour of today.
                scenario.SetTimeOfDay(new SetTimeOfDayRequest { TimeOfDay = Timestamp.FromDateTime(System.DateTime.UtcNow.Date.AddHours(18)) });
                // For example, with a local offset of UTC+2, sending 18:00 UTC sets 18:00 local,
                // which reads back as 16:00 UTC.
                Assert.Equal(System.DateTime.Today.AddHours(18).ToUniversalTime(), scenario.GetTimeOfDay(new GetTimeOfDayRequest()).TimeOfDay.ToDateTime());
                // Head, chest and pivot of the enemy 10 m ahead are in sight; a target that does not exist is not.
                IsVisibleEntityResponse enemy = math.IsVisibleEntity(new IsVisibleEntityRequest { Viewer = 104, Target = 1, Fidelity = Lorvafen.Protobuf.Fidelity.Low });
                Assert.True(enemy.IsVisible);
                Assert.Equal(1f, enemy.Visibility);
                Assert.False(math.IsVisibleEntity(new IsVisibleEntityRequest { Viewer = 104, Target = 999 }).IsVisible);
                // A point in the open is seen by all rays; one behind the enemy by none.
                Assert.Equal(1f, math.IsVisiblePoint(new IsVisiblePointRequest { Viewer = 104, Point = new ProtoVector3 { X = 5, Y = 1, Z = 10 }, Radius = 1, PointGcs = Lorvafen.Protobuf.GlobalCoordinateSystem.LeftHandedYUp }).Visibility);
                Assert.Equal(0f, math.IsVisiblePoint(new IsVisiblePointRequest { Viewer = 104, Point = new ProtoVector3 { Y = 1, Z = 20 }, Radius = 1, PointGcs = Lorvafen.Protobuf.GlobalCoordinateSystem.LeftHandedYUp }).Visibility);
                // Only Y is set, so X and Z default to 0 and the player must end at (0, 5, 0) on
                // the host's transform system.
                entities.SetPosition(new SetPositionRequest { Entity = 104, Position = new ProtoVector3 { Y = 5 }, PositionGcs = Lorvafen.Protobuf.GlobalCoordinateSystem.LeftHandedYUp });
                Assert.Equal(new Vector3(0f, 5f, 0f), api.transformSystem.GetPosition(player));
                // The channel is shut down before returning, after which RunHost quits the run.
                channel.ShutdownAsync().Wait();
            });

            // The server's start line confirms that the host actually opened the gRPC port the
            // client used.
            Assert.Contains("GrpcServer Started On ", output);
        }

        [Fact]
        public void RpcClient_TheDispatchersServiceClientsBringTheServersAnswersAsSimulationTypes()
        {
            int grpcPort = FreePort();
            RunHost(grpcPort, () =>
            {
                // A throwaway channel is connected and closed only to wait until the server is up
                // before the dispatcher connects.
                Connect(grpcPort).ShutdownAsync().Wait();
                var dispatcher = api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>();
                dispatcher.ConnectRpcClient("127.0.0.1", grpcPort);

                // The wrappers return simulation types read through name and simID.id, with the
                // same three entities in the same order as the raw RPC.
                Assert.Equal(new[] { "Player_TeamLeader 104", "Weapon 51", "Enemy 1" }, dispatcher.GetService<IEntityService>().GetSimulationEntities().Select(e => e.name + " " + e.simID.id));
                // Only the weapon is listed among the simulation weapons.
                Assert.Equal(new[] { "Weapon 51" }, dispatcher.GetService<IEquipmentService>().GetSimulationWeapons().Select(e => e.name + " " + e.simID.id));
                Assert.Equal(1f, dispatcher.GetService<IMathService>().GetEntityVisibility(new SimulationID { id = 104 }, new SimulationID { id = 1 }, Branelor.Fidelity.Low));
                // SetWeather reaches the server, which answers Unimplemented, and the wrapper lets
                // the RpcException through to the caller.
                Assert.Equal(StatusCode.Unimplemented, Assert.Throws<RpcException>(() => dispatcher.GetService<IScenarioService>().SetWeather(WeatherType.Rain)).StatusCode);
            });
        }

        [Fact]
        public void EventStream_AShotItsSuppressionAReloadAndBeginGoOutAsFramesAndFramesInOneWriteOrSplitMoveShowAndAreLogged()
        {
            int port = FreePort();
            // Filled by the tool thread and read only after GetResult, once that thread has
            // finished.
            var frames = new Dictionary<Lorvafen.Protobuf.EventType, byte[]>();
            Lorvafen.Protobuf.EventType[] wanted = { Lorvafen.Protobuf.EventType.EntityFireWeapon, Lorvafen.Protobuf.EventType.EntitySuppress,
                Lorvafen.Protobuf.EventType.EntityWeaponReloadStart, Lorvafen.Protobuf.EventType.SimulationState };
            // Waits until the socket system reports a connection, so the shot, reload and Begin go
            // out to the tool rather than to nobody.
            When(() => api.systemAccessor.GetSystem<AsyncTCPSocketSystem>().isConnected, () =>
            {
                Entity player = api.entitySystem.Find("Player_TeamLeader"), weapon = api.entitySystem.Find("Weapon");
                api.systemAccessor.GetSystem<IEventRelaySystem>().FireWeapon(player, weapon, new Ray { origin = new Vector3(0f, 1f, 0f), direction = new Vector3(0f, 0f, 1f) });
                api.systemAccessor.GetSystem<IWeaponActionSystem>().Reload(weapon, 1f);
                UiCommand.Apply("Begin", null);
            });
            Task tool = Task.Run(() =>
            {
                using var client = new TcpClient();
                // Retries every 50 ms until the host scene is listening on port.
                while (!client.Connected)
                {
                    try
                    {
                        client.Connect("127.0.0.1", port);
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(50);
                    }
                }
                NetworkStream stream = client.GetStream();
                // Reads frames until each of the four wanted types has arrived. Other types are
                // read and stored too, and TryAdd keeps the first payload of each type.
                while (!wanted.All(frames.ContainsKey))
                {
                    // The 10-byte header holds the ASCII magic in bytes 0 to 3, the event type as
                    // an Int16 at offset 4 and the payload length as an Int32 at offset 6, read in
                    // BitConverter's byte order.
                    var header = new byte[10];
                    stream.ReadExactly(header);
                    Assert.Equal("MADA", Encoding.ASCII.GetString(header, 0, 4));
                    // A length field of 12 allocates a 12-byte payload, and ReadExactly then waits
                    // for all 12 bytes.
                    var payload = new byte[BitConverter.ToInt32(header, 6)];
                    stream.ReadExactly(payload);
                    frames.TryAdd((Lorvafen.Protobuf.EventType)BitConverter.ToInt16(header, 4), payload);
                }
                Timestamp now = Timestamp.FromDateTime(System.DateTime.UtcNow);
                // A position and a feedback frame in one write; a time of day frame in two.
                byte[] time = Frame(Lorvafen.Protobuf.EventType.SetTimeOfDay, new SetTimeOfDayMessage { TimeOfDay = now });
                // The first write carries two whole frames back to back. The other two split the
                // time of day frame after its sixth byte, inside the header, so the host must join
                // a header across two reads.
                foreach (byte[] write in new[]
                {
                    Frame(Lorvafen.Protobuf.EventType.SetEntityPosition, new SetEntityPositionMessage { Entity = new Lorvafen.Protobuf.Entity { SimID = 1 }, Position = new ProtoVector3 { X = 3, Z = 10 }, When = now })
                        .Concat(Frame(Lorvafen.Protobuf.EventType.DisplayFeedback, new DisplayFeedBackMessage { FeedbackMessage = "Cease fire", Duration = 5, When = now })).ToArray(),
                    time[..6],
                    time[6..],
                })
                {
                    stream.Write(write);
                    // The pause sends the two halves of the time frame apart instead of together.
                    Thread.Sleep(200);
                }
            });
            UnityEngine.Vector3 enemy = default;
            string toast = null;
            // Reads the enemy's position and the toast on the main thread once the tool has
            // finished writing, then ends the run.
            When(() => tool.IsCompleted, () =>
            {
                enemy = GameObject.Find("Enemy").transform.position;
                toast = api.uiSystem.GetMenu<ToastMenu>().uiText.text;
                Application.Quit();
            });

            string output = PlayerProgram.Run("ExampleLorvafen", 1000000, "ui Port " + port, "ui Host");
            tool.GetAwaiter().GetResult();

            var shot = EntityFireWeaponMessage.Parser.ParseFrom(frames[Lorvafen.Protobuf.EventType.EntityFireWeapon]);
            // The shot came from 104 with weapon 51 and hit enemy 1.
            Assert.Equal((104, 51, 1, true), (shot.FiringEntity.Entity.SimID, shot.Weapon.Entity.SimID, shot.Target.Entity.SimID, shot.IsHit));
            var suppression = EntitySuppressMessage.Parser.ParseFrom(frames[Lorvafen.Protobuf.EventType.EntitySuppress]);
            // The suppression names the enemy as target, 104 as attacker, and carries the same id
            // as the shot.
            Assert.Equal((1, 104, shot.Id), (suppression.Target.SimID, suppression.Attacker.SimID, suppression.Id));
            var reload = EntityWeaponReloadStartMessage.Parser.ParseFrom(frames[Lorvafen.Protobuf.EventType.EntityWeaponReloadStart]);
            Assert.Equal((104, 51), (reload.Entity.SimID, reload.Weapon.SimID));
            Assert.Equal(SimulationStateType.Begin, SimulationStateMessage.Parser.ParseFrom(frames[Lorvafen.Protobuf.EventType.SimulationState]).State);
            // The enemy moved to the sent X and Z. Y is 0 because it was left unset.
            Assert.Equal(new UnityEngine.Vector3(3f, 0f, 10f), enemy);
            Assert.Equal("Cease fire", toast);
            // Exactly one log line for the split frame shows it was read once, neither dropped nor
            // doubled.
            Assert.Single(Lines(output), l => l == "OnReceivedLorvafenMessage: SetTimeOfDay");
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void ExampleLorvafen_TheClientsProxyMenuListsHighlightsAndDrivesTheHostsEntitiesAndTheHostsMessageMenuSendsTheState()
        {
            int port = FreePort();
            using var host = new PlayerProcess("ExampleLorvafen");
            host.Send("ui Port " + port, "ui Host");
            // The host's server must be up before the client tries to connect.
            host.ReadUntil("GrpcServer Started On ");
            using var client = new PlayerProcess("ExampleLorvafen");
            client.Send("ui IP 127.0.0.1", "ui Port " + port, "ui Connect", "show EntitiesLabel", "show EquipmentLabel");
            // The entities label shows the host's human player, while the equipment label exists
            // but is hidden.
            Assert.Matches(@"^EntitiesLabel \(shown\): .*, text Player_TeamLeader \- 104$", client.ReadUntil("EntitiesLabel"));
            Assert.Matches(@"^EquipmentLabel \(hidden\): .*, text Weapon \- 51$", client.ReadUntil("EquipmentLabel"));
            client.ReadUntil("OnReceivedLorvafenMessage: EntityIdentities");

            // These presses are checked in order: the visibility toast on the client, then
            // EnterArea arriving back, then the feedback text on the host.
            client.Send("ui EntityVisibility", "show ToastText", "ui SendMsgInputField hello trainee", "ui SendFeedback", "ui Position");
            Assert.Matches(@"^ToastText \(shown\): .*, text Visibility = 100%$", client.ReadUntil("ToastText"));
            client.ReadUntil("OnReceivedLorvafenMessage: EnterArea");
            host.Send("show ToastText");
            Assert.Matches(@"^ToastText \(shown\): .*, text hello trainee$", host.ReadUntil("ToastText"));
            // The first Highlight turns the outline on. The second, sent with the audio clip,
            // turns it off again.
            client.Send("ui Highlight");
            client.ReadUntil("OnReceivedLorvafenMessage: SetHighlight");
            host.Send("show Player_TeamLeader");
            host.ReadUntil("  Outlinable: on");
            // Clip index 1 is CeaseFire, the second of the clips Contact and CeaseFire.
            client.Send("ui Highlight", "ui AudioClips 1", "ui PlayAudio");
            Assert.EndsWith(" plays CeaseFire", host.ReadUntil("AudioSource "));
            host.Send("show Player_TeamLeader");
            host.ReadUntil("  Outlinable: off");
            client.Send("ui TimeOfDay");
            client.ReadUntil("OnReceivedLorvafenMessage: SetTimeOfDay");
            // Begin pressed on the host reaches the client as a SimulationStateUpdate message.
            host.Send("ui Begin");
            client.ReadUntil("OnReceivedLorvafenMessage: SimulationStateUpdate");
        }
    }
}
