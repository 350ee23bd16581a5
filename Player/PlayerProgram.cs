using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Valve.VR;

namespace Player
{
    /// <summary>
    /// The console host: `Player &lt;Scene&gt; [frames] [game args...]` loads the scene from the scene table and runs
    /// frames until Application.Quit, the `quit` command or the frame limit (none when 0 or not given). Commands come
    /// from standard input, one a line, and apply at the next frame: `key &lt;KeyCode&gt;`, `mouse &lt;x&gt; &lt;y&gt;`,
    /// `click [button]`, `ui &lt;ControlName&gt; [value]`, `vr &lt;action&gt; &lt;source&gt; &lt;true|false|x y&gt;` (a SteamVR
    /// action's state), `show &lt;ObjectName&gt;` (print its state, position, rotation and text), `set &lt;ObjectName&gt;
    /// &lt;field&gt; &lt;value&gt;` (the inspector's edit), `join &lt;connection data&gt;` and `leave &lt;client id&gt;` (a remote
    /// client joins or leaves the session hosted here, see MLAPI.NetworkHost), `frames &lt;n&gt;` (wait n frames before
    /// the next command) and `quit`. At the end of the input it runs on to the frame limit, or stops there when there is
    /// none.
    /// </summary>
    public static class PlayerProgram
    {
        private static List<string> s_sceneNames;

        /// <summary>
        /// The names of the scenes in the table, in build-index order.
        /// </summary>
        public static IReadOnlyList<string> sceneNames
        {
            get
            {
                Setup();
                return s_sceneNames;
            }
        }

        public static int Main(string[] args)
        {
            Setup();
            if (args.Length == 0 || !s_sceneNames.Contains(args[0]))
            {
                Console.WriteLine(args.Length == 0 ? "Usage: Player <Scene> [frames] [game args...]" : "Unknown scene: " + args[0]);
                PrintScenes();
                return 1;
            }
            int frames = args.Length > 1 && int.TryParse(args[1], out int limit) ? limit : 0;

            var input = new CommandQueue();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    input.Add(line);
                }
                input.Close();
            });
            reader.IsBackground = true;
            reader.Start();

            try
            {
                Play(args[0], frames, input, true);
            }
            finally
            {
                Host.Shutdown();
                SteamVR_Host.Clear();
            }
            return 0;
        }

        /// <summary>
        /// Runs a scene in this process, unpaced, with the given commands as its input, then shuts the run down; returns
        /// what was written to standard output meanwhile (for tests).
        /// </summary>
        public static string Run(string scene, int frames, params string[] commands)
        {
            Setup();
            var input = new CommandQueue();
            foreach (string command in commands)
            {
                input.Add(command);
            }
            input.Close();

            TextWriter previous = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                if (s_sceneNames.Contains(scene))
                {
                    Play(scene, frames, input, false);
                }
                else
                {
                    Console.WriteLine("Unknown scene: " + scene);
                    PrintScenes();
                }
            }
            finally
            {
                Host.Shutdown();
                SteamVR_Host.Clear();
                Console.SetOut(previous);
            }
            return output.ToString();
        }

        /// <summary>
        /// Once per process: the output folder becomes the project root and current directory, the entry point gets
        /// the first execution order, the project's resources and the scene builders are registered.
        /// </summary>
        private static void Setup()
        {
            if (s_sceneNames != null)
            {
                return;
            }
            string root = AppContext.BaseDirectory.TrimEnd('/', '\\');
            Directory.SetCurrentDirectory(root);
            Directory.CreateDirectory(Path.Combine(root, "Persistent"));
            Host.SetPaths(Path.Combine(root, "Assets"), Path.Combine(root, "Persistent"));
            Host.SetExecutionOrder(typeof(Branelor.UnityApplicationEntryPoint), -100);
            ProjectResources.Register();
            SteamVR_Actions.PreInitialize();

            s_sceneNames = new List<string>();
            var builders = typeof(PlayerProgram).Assembly.GetTypes()
                .OrderBy(t => t.FullName, StringComparer.Ordinal)
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).OrderBy(m => m.MetadataToken));
            foreach (MethodInfo method in builders)
            {
                var scene = method.GetCustomAttribute<SceneAttribute>();
                if (scene != null)
                {
                    s_sceneNames.Add(scene.name);
                    Host.RegisterScene(scene.name, (Action)Delegate.CreateDelegate(typeof(Action), method));
                }
            }
        }

        private static void PrintScenes()
        {
            Console.WriteLine("Scenes:");
            foreach (string name in s_sceneNames)
            {
                Console.WriteLine("  " + name);
            }
        }

        private static void Play(string scene, int frames, CommandQueue input, bool paced)
        {
            Host.LoadScene(scene);
            var clock = Stopwatch.StartNew();
            int wait = 0;
            for (int frame = 0; frames <= 0 || frame < frames; frame++)
            {
                bool quit = false;
                while (!quit && wait == 0 && input.TryTake(out string line))
                {
                    quit = Apply(line, ref wait);
                }
                if (quit || !Host.Step())
                {
                    break;
                }
                if (wait > 0)
                {
                    wait--;
                }
                if (frames <= 0 && wait == 0 && input.isDone)
                {
                    break;
                }
                if (paced)
                {
                    int ms = (int)((frame + 1) * Time.fixedDeltaTime * 1000f - clock.ElapsedMilliseconds);
                    if (ms > 0)
                    {
                        Thread.Sleep(ms);
                    }
                }
            }
        }

        /// <summary>
        /// Applies one command; true for `quit`.
        /// </summary>
        private static bool Apply(string line, ref int wait)
        {
            string[] parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return false;
            }
            try
            {
                switch (parts[0])
                {
                    case "quit":
                        return true;
                    case "frames":
                        wait = int.Parse(parts[1], CultureInfo.InvariantCulture);
                        break;
                    case "key":
                        Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), parts[1], true));
                        break;
                    case "mouse":
                        string[] xy = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        Host.SetMousePosition(new Vector3(float.Parse(xy[1], CultureInfo.InvariantCulture), float.Parse(xy[2], CultureInfo.InvariantCulture), 0f));
                        break;
                    case "click":
                        Host.Click(parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 0);
                        break;
                    case "vr":
                        string[] vr = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        var source = (SteamVR_Input_Sources)Enum.Parse(typeof(SteamVR_Input_Sources), vr[2], true);
                        if (vr.Length > 4)
                        {
                            SteamVR_Host.SetVector2(vr[1], source, new Vector2(float.Parse(vr[3], CultureInfo.InvariantCulture), float.Parse(vr[4], CultureInfo.InvariantCulture)));
                        }
                        else
                        {
                            SteamVR_Host.SetBoolean(vr[1], source, bool.Parse(vr[3]));
                        }
                        break;
                    case "ui":
                        string name = parts[1];
                        string value = parts.Length > 2 ? parts[2] : null;
                        Host.Enqueue(() => UiCommand.Apply(name, value));
                        break;
                    case "show":
                        string shown = line.Trim().Substring(4).Trim();
                        Host.Enqueue(() => ShowCommand.Apply(shown));
                        break;
                    case "join":
                        byte[] connectionData = Encoding.UTF8.GetBytes(line.Trim().Substring(4).Trim());
                        Host.Enqueue(() => MLAPI.NetworkHost.ConnectClient(connectionData));
                        break;
                    case "leave":
                        ulong clientId = ulong.Parse(parts[1], CultureInfo.InvariantCulture);
                        Host.Enqueue(() => MLAPI.NetworkHost.DisconnectClient(clientId));
                        break;
                    case "set":
                        string[] edit = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
                        string target = edit[1], field = edit[2], fieldValue = edit[3];
                        Host.Enqueue(() => UiCommand.SetField(target, field, fieldValue));
                        break;
                    default:
                        Console.Error.WriteLine("Unknown command: " + line);
                        break;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is OverflowException)
            {
                Console.Error.WriteLine("Bad command: " + line);
            }
            return false;
        }

        /// <summary>
        /// Lines of input, filled by the reader and taken by the frame loop.
        /// </summary>
        private class CommandQueue
        {
            private readonly ConcurrentQueue<string> m_lines = new ConcurrentQueue<string>();
            private volatile bool m_closed;

            public bool isDone => m_closed && m_lines.IsEmpty;

            public void Add(string line) => m_lines.Enqueue(line);

            public void Close() => m_closed = true;

            public bool TryTake(out string line) => m_lines.TryDequeue(out line);
        }
    }
}
