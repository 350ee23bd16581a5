using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Branelor.Tests
{
    /// <summary>
    /// A program of the build (the Player, or the speech service stand-in) run as its own process: its input sent a line
    /// at a time, its output collected as it comes. Dispose closes its input and ends it if it has not ended 10 s later.
    /// </summary>
    public sealed class PlayerProcess : IDisposable
    {
        private readonly Process m_process;
        private readonly List<string> m_lines = new List<string>();
        private bool m_ended;
        private int m_read;

        /// <summary>
        /// The Player with these arguments: scene, frames, game arguments.
        /// </summary>
        public PlayerProcess(params string[] args)
            : this("Player.dll", null, args)
        {
        }

        /// <summary>
        /// The program (a .dll of the output folder) with these arguments; certificate, when given, is its SSL_CERT_FILE.
        /// </summary>
        public PlayerProcess(string program, string certificate, string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program));
            foreach (string arg in args)
            {
                start.ArgumentList.Add(arg);
            }
            if (certificate != null)
            {
                start.Environment["SSL_CERT_FILE"] = certificate;
            }
            m_process = Process.Start(start);
            m_process.OutputDataReceived += (sender, e) =>
            {
                lock (m_lines)
                {
                    if (e.Data == null)
                    {
                        m_ended = true;
                    }
                    else
                    {
                        m_lines.Add(e.Data);
                    }
                    Monitor.PulseAll(m_lines);
                }
            };
            m_process.BeginOutputReadLine();
        }

        public void Send(params string[] commands)
        {
            foreach (string command in commands)
            {
                m_process.StandardInput.WriteLine(command);
            }
            m_process.StandardInput.Flush();
        }

        /// <summary>
        /// The next line that starts with start (waiting up to 30 s for it).
        /// </summary>
        public string ReadUntil(string start)
        {
            return Await(30, () =>
            {
                while (m_read < m_lines.Count)
                {
                    string line = m_lines[m_read++];
                    if (line.StartsWith(start))
                    {
                        return line;
                    }
                }
                return null;
            }, "no line starting with " + start);
        }

        /// <summary>
        /// Waits (up to 60 s) for a line of output containing text; returns the output so far.
        /// </summary>
        public string WaitFor(string text)
        {
            return Await(60, () => Output().Contains(text) ? Output() : null, "No \"" + text + "\"");
        }

        /// <summary>
        /// Waits (up to 60 s) for the program to end; returns its output.
        /// </summary>
        public string WaitForExit()
        {
            Assert.True(m_process.WaitForExit(60000));
            m_process.WaitForExit();
            lock (m_lines)
            {
                return Output();
            }
        }

        public void Dispose()
        {
            m_process.StandardInput.Close();
            if (!m_process.WaitForExit(10000))
            {
                m_process.Kill();
            }
            m_process.Dispose();
        }

        /// <summary>
        /// Waits, holding the output's lock, until find gives a result; fails once the output has ended or the time is up.
        /// </summary>
        private string Await(int seconds, Func<string> find, string missing)
        {
            var watch = Stopwatch.StartNew();
            lock (m_lines)
            {
                string found;
                while ((found = find()) == null)
                {
                    int left = seconds * 1000 - (int)watch.ElapsedMilliseconds;
                    Assert.True(!m_ended && left > 0, missing + " in:\n" + Output());
                    Monitor.Wait(m_lines, left);
                }
                return found;
            }
        }

        private string Output()
        {
            return string.Join("\n", m_lines) + "\n";
        }
    }
}
