/*
 * Runs the socket system over the loopback in two tests. In the first, a listener and a client
 * trade one text message each way. In the second, a client connects to a port with no listener,
 * and the test checks that the failure shows up as a logged error, not as an exception. ErrorLog
 * is added to a Logger only for the second test and is removed in a finally block.
 */
using System;
using System.Collections.Generic;
using Branelor.Network;
using Xunit;
using static Branelor.Tests.TestKit;

namespace Branelor.Tests.Core
{
    /// <summary>
    /// AsyncTCPSocketSystem on the loopback, without an api (connection events off): received data
    /// and failures arrive through Update.
    /// </summary>
    public class SocketTests
    {
        /// <summary>
        /// Collects the errors that the Logger hands out.
        /// </summary>
        private class ErrorLog : BaseSystem, IOutputLogSystem
        {
            /// <summary>
            /// LogError adds to this list while holding a lock on it, and the test's wait condition
            /// reads it under the same lock, so an add and a read never overlap.
            /// </summary>
            public readonly List<string> errors = new List<string>();

            /// <summary>
            /// Only errors are kept; plain messages and warnings are dropped.
            /// </summary>
            public void Log(string msg) { }
            public void LogWarning(string msg) { }

            public void LogError(string msg)
            {
                lock (errors)
                {
                    errors.Add(msg);
                }
            }
        }

        [Fact]
        public void ListenerAndClient_ExchangeTextBothWays()
        {
            int port = FreePort();
            var server = new AsyncTCPSocketSystem();
            var client = new AsyncTCPSocketSystem();
            string atServer = null;
            string atClient = null;
            // Each handler decodes the received bytes as ASCII. A field stays null until its side
            // receives data, and the PumpUntil conditions below wait on exactly that.
            server.AddOnSocketReceivedData(data => atServer = TextUtils.GetStringAscii(data));
            client.AddOnSocketReceivedData(data => atClient = TextUtils.GetStringAscii(data));

            server.Listen("127.0.0.1", port);
            client.Connect("127.0.0.1", port);
            // Nothing is sent until both sides report connected, so neither message can go out
            // before the connection exists.
            PumpUntil(() => server.isConnected && client.isConnected, server, client);

            client.Send("hello server");
            // The two directions are awaited one after the other, so the server replies only after
            // it has received the client's text.
            PumpUntil(() => atServer != null, server, client);
            server.Send("hello client");
            PumpUntil(() => atClient != null, server, client);

            Assert.Equal("hello server", atServer);
            Assert.Equal("hello client", atClient);

            // The client reads as disconnected right after Disconnect, with no pumping. The server
            // only notices after further pumps.
            client.Disconnect();
            Assert.False(client.isConnected);
            PumpUntil(() => !server.isConnected, server, client);
            server.Disconnect();
        }

        [Fact]
        public void ConnectToPortNobodyListensOn_IsLoggedNotThrown()
        {
            var log = new ErrorLog();
            var logger = new Logger();
            logger.Add(log);
            try
            {
                var client = new AsyncTCPSocketSystem();
                client.Connect("127.0.0.1", FreePort());
                // The message is matched by its prefix only, because the text goes on with the
                // port that was tried.
                PumpUntil(() => { lock (log.errors) { return log.errors.Exists(e => e.StartsWith("Failed to connect to 127.0.0.1:")); } }, client);
                Assert.False(client.isConnected);
            }
            finally
            {
                // Removing the ErrorLog in finally stops it from collecting errors from later
                // tests, even when an assertion fails here.
                logger.Remove(log);
            }
        }
    }
}
