using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Branelor.Network;
using Branelor.UI;
using BranelorUnity.Examples;
using Player;
using UnityEngine;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Jobs
{
    /// <summary>
    /// The socket examples, each played by two Player programs on this machine (a host and a client that types
    /// 127.0.0.1), and the app web service client in its scene against a loopback HTTP listener.
    /// </summary>
    public class NetworkJobsTests
    {
        /// <summary>
        /// A public service's request and reply, as JSON.
        /// </summary>
        private class Score
        {
            public string player;
            public int points;
            /// <summary>
            /// Fields with defaults are still serialized, so a request carries "errorCode":0 and
            /// "error":null after player and points.
            /// </summary>
            public int errorCode = 0;
            public string error = null;
        }

        /// <summary>
        /// A service as an application writes one on the base class: it sends its request and validates the reply.
        /// </summary>
        private class ScoreService : AppWebServiceSystem
        {
            /// <summary>
            /// The base URL matches the listener's prefix in the tests.
            /// </summary>
            public ScoreService(IApi api)
                : base(api.systemAccessor.GetSystem<IWebRequestSystem>(), api.systemAccessor.GetSystem<IModalDialogDisplaySystem>(), null, "http://127.0.0.1:8080", 10)
            {
            }

            public void Submit(Score score, OnReceivedResponse<Score> cb)
            {
                // "scores" is appended to the base URL, giving /scores on the listener.
                SendRequest<Score, Score>("scores", score, reply =>
                {
                    // Validation runs before cb. In the error test, cb still runs after
                    // ValidateRequst has shown the dialog, since the dialog is read inside it.
                    ValidateRequst(reply.errorCode, reply.error);
                    cb(reply);
                });
            }
        }

        /// <summary>
        /// A host that pressed Host and a client that typed 127.0.0.1 and pressed Connect, both on a free port.
        /// </summary>
        private static (PlayerProcess host, PlayerProcess client) Connect(string scene)
        {
            // Host and client use the same free port.
            int port = FreePort();
            var host = new PlayerProcess(scene);
            host.Send("ui Port " + port, "ui Host");
            // Each ReadUntil orders the start: the host listens before the client connects, and
            // the host's accept line confirms the connection from both ends.
            host.ReadUntil("Listening on ");
            var client = new PlayerProcess(scene);
            client.Send("ui IP 127.0.0.1", "ui Port " + port, "ui Connect");
            client.ReadUntil("Connected to 127.0.0.1:" + port);
            host.ReadUntil("Client 127.0.0.1:");
            return (host, client);
        }

        /// <summary>
        /// Answers one request with reply; gives its method, path and body.
        /// </summary>
        private static Task<string[]> Serve(HttpListener listener, string reply)
        {
            return Task.Run(() =>
            {
                // Blocks until one request arrives. Only that one request is answered.
                HttpListenerContext context = listener.GetContext();
                // The body is read fully before the reply is written.
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(reply));
                // Closing the response sends the reply and ends the request.
                context.Response.Close();
                return new[] { context.Request.HttpMethod, context.Request.Url.AbsolutePath, body };
            });
        }

        [Fact]
        public void ExampleAsyncSocket_TextGoesBothWaysDisconnectHidesTheSenderAndAFailedConnectIsReported()
        {
            var (host, client) = Connect("ExampleAsyncSocket");
            using (host)
            using (client)
            {
                client.Send("ui Message hello host", "ui Send");
                // The 25 frames give the message time to arrive before the text is shown.
                host.Send("frames 25", "show ReceivedText");
                Assert.Matches(@"^ReceivedText \(shown\): .* text hello host$", host.ReadUntil("ReceivedText"));

                host.Send("ui Message hello client", "ui Send");
                client.Send("frames 25", "show ReceivedText", "ui Disconnect", "frames 25", "show MessageSenderMenu");
                Assert.Matches(@"^ReceivedText \(shown\): .* text hello client$", client.ReadUntil("ReceivedText"));
                Assert.StartsWith("MessageSenderMenu (hidden)", client.ReadUntil("MessageSenderMenu"));

                // A new free port has no listener, so the connect fails and is reported.
                client.Send("ui Port " + FreePort(), "ui Connect");
                client.ReadUntil("Failed to connect to 127.0.0.1:");
            }
        }

        [Fact]
        public void ExampleProtobuf_TheOtherSideParsesLogsAndShowsTheSentEntity()
        {
            var (host, client) = Connect("ExampleProtobuf");
            using (host)
            using (client)
            {
                client.Send("ui Send");
                // The host logs the received entity as JSON. That same text must end the shown
                // ReceivedText line.
                string entity = host.ReadUntil("{ \"engineID\": 10, \"simID\": ");
                host.Send("show ReceivedText");
                Assert.EndsWith(" text " + entity, host.ReadUntil("ReceivedText"));
            }
        }

        [Fact]
        public async Task AppWebServiceSystem_PutsTheInputAsJsonToTheServiceUrlAndHandsTheReplyToTheCallback()
        {
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8080/");
            listener.Start();
            Task<string[]> request = Serve(listener, "{\"player\":\"Ana\",\"points\":12}");
            Score reply = null;
            // The callback stores the reply and quits, which ends the run below.
            Host.Enqueue(() => PelroVik.api.systemAccessor.GetSystem<AppWebServiceSystem>().SendRequest<Score, Score>("scores", new Score { player = "Ana", points = 7 }, r =>
            {
                reply = r;
                Application.Quit();
            }));

            string output = PlayerProgram.Run("AppWebServiceSystem", 1000000);

            // The request goes out as a PUT to /scores, with every field of the input in
            // declaration order.
            Assert.Equal(new[] { "PUT", "/scores", "{\"player\":\"Ana\",\"points\":7,\"errorCode\":0,\"error\":null}" }, await request);
            Assert.Contains("http://127.0.0.1:8080/scores", output);
            Assert.Equal(12, reply.points);
        }

        [Fact]
        public void AppWebService_AReplyWithAnErrorCodeLogsWebRequestFailedAndShowsTheRequestFailedDialog()
        {
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8080/");
            listener.Start();
            // The reply carries error code 3. The task is not awaited, because the dialog read in
            // the callback is what the test checks.
            Serve(listener, "{\"errorCode\":3,\"error\":\"unknown player\"}");
            string[] dialog = null;
            Host.Enqueue(() => new ScoreService(PelroVik.api).Submit(new Score { player = "Bo" }, reply =>
            {
                // Exactly one single-button dialog may be showing.
                var shown = UnityEngine.Object.FindObjectsOfType<SingleButtonModalDialogMenu>().Single(d => d.isShowing);
                dialog = new[] { shown.m_titleLabel.text, shown.m_messageLabel.text };
                Application.Quit();
            }));

            string output = PlayerProgram.Run("AppWebServiceSystem", 1000000);

            Assert.Contains("WebRequestFailed: unknown player", output);
            Assert.Equal(new[] { "Request Failed", "unknown player" }, dialog);
        }
    }
}
