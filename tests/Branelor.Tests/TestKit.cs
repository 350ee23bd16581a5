using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Google.Protobuf;
using Xunit;

namespace Branelor.Tests
{
    /// <summary>
    /// Helpers for the tests: the lines of a Player's output, as printed or as the screen shows them, lines expected in
    /// order, a Lorvafen frame, a free port on the loopback and the pumping of systems until a condition holds.
    /// </summary>
    public static class TestKit
    {
        /// <summary>
        /// The output's lines.
        /// </summary>
        public static string[] Lines(string output)
        {
            return output.Replace("\r", "").Split('\n');
        }

        /// <summary>
        /// The output's lines, each `show` line cut to what the screen shows: "name: text", or "name: not shown" (the
        /// inspector's component lines left out).
        /// </summary>
        public static string[] Screen(string output)
        {
            return Lines(output).Where(l => !l.StartsWith("  ")).Select(l => Regex.Replace(l,
                @"^(.+?) \((shown|hidden)\): position \(.*?\), rotation \(.*?\)(?:, parent .*?)?(?:, children .*?)?(?:, text (.*))?$",
                m => m.Groups[1].Value + ": " + (m.Groups[2].Value == "shown" ? m.Groups[3].Value : "not shown"))).ToArray();
        }

        /// <summary>
        /// Each expected line starts one of the output's lines, in this order (a * stands for any text).
        /// </summary>
        public static void AssertLinesInOrder(string output, params string[] expected)
        {
            string[] lines = Lines(output);
            int at = 0;
            foreach (string line in expected)
            {
                at = Array.FindIndex(lines, at, l => Regex.IsMatch(l, "^" + Regex.Escape(line).Replace("\\*", ".*")));
                Assert.True(at >= 0, "Missing \"" + line + "\" in order in:\n" + output);
                at++;
            }
        }

        /// <summary>
        /// A Lorvafen TCP frame as the instructor tool sends one: "MADA", the event type (2 bytes), the payload's length
        /// (4 bytes) and the message.
        /// </summary>
        public static byte[] Frame(Lorvafen.Protobuf.EventType type, IMessage message)
        {
            byte[] payload = message.ToByteArray();
            return Encoding.ASCII.GetBytes("MADA").Concat(BitConverter.GetBytes((short)type)).Concat(BitConverter.GetBytes(payload.Length)).Concat(payload).ToArray();
        }

        /// <summary>
        /// A port of the loopback that nobody listens on.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Updates the systems every 10 ms until done holds (at most 5 s).
        /// </summary>
        public static void PumpUntil(Func<bool> done, params IBaseSystem[] systems)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
                foreach (IBaseSystem system in systems)
                {
                    system.Update(0.02f);
                }
                Thread.Sleep(10);
            }
        }
    }
}
