using Branelor;
using Branelor.Examples;

namespace Player.Scenes
{
    /// <summary>
    /// The framework's first example scenes: start-up, events, the event cache, command-line arguments and uGUI callbacks.
    /// Each holds its entry point, a UnityLogger bootstrap (so that the log reaches the output) and what its job uses.
    /// </summary>
    public static class FrameworkScenes
    {
        [Scene("ExampleInitialization")]
        public static void Initialization()
        {
            SceneKit.EntryPoint<ExampleInitialization>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
        }

        [Scene("ExampleEvents")]
        public static void Events()
        {
            SceneKit.EntryPoint<ExampleEvents>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        [Scene("ExampleEventsCache")]
        public static void EventsCache()
        {
            SceneKit.EntryPoint<ExampleEventsCache>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        [Scene("ExampleCommandLineArgs")]
        public static void CommandLineArgs()
        {
            SceneKit.EntryPoint<ExampleCommandLineArgs>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        /// <summary>
        /// The button's click and the input field's end of edit call the entry point's handlers.
        /// </summary>
        [Scene("ExampleUI")]
        public static void UI()
        {
            ExampleUI app = SceneKit.EntryPoint<ExampleUI>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            var canvas = SceneKit.Canvas();
            SceneKit.Button("Button", canvas, "Button", app.OnButtonPressed);
            SceneKit.InputField("InputField", canvas, app.OnInputFieldModified);
        }
    }
}
