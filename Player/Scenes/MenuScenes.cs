using System.Linq;
using Branelor;
using Branelor.Examples;
using Branelor.Math.Easing;
using Branelor.UI;
using UnityEngine;

namespace Player.Scenes
{
    /// <summary>
    /// The pause menu and the scene launcher.
    /// </summary>
    public static class MenuScenes
    {
        /// <summary>
        /// The PauseMenu's buttons Return, MainMenu and Quit call its handlers; the logger prints the events.
        /// </summary>
        [Scene("ExamplePauseMenu")]
        public static void PauseMenu()
        {
            SceneKit.EntryPoint<ExamplePauseMenu>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>(("logEvents", true));
            SceneKit.MainCamera();
            GameObject canvas = SceneKit.Canvas("PauseMenu");
            PauseMenu menu = SceneKit.Add<PauseMenu>(canvas);
            SceneKit.Button("Return", canvas, "Return", menu.Return);
            SceneKit.Button("MainMenu", canvas, "Main Menu", menu.LoadMainMenu);
            SceneKit.Button("Quit", canvas, "Quit", menu.QuitApplication);
        }

        /// <summary>
        /// The SceneSelectMenu lists the Player's scenes (all but this one) as toggles copied from the inactive
        /// SceneElement template, labelled with their names; the Description label shows the selected one's
        /// description and the Load button loads it.
        /// </summary>
        [Scene("SceneSelect")]
        public static void SceneSelect()
        {
            SceneKit.EntryPoint<SceneSelect>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            GameObject canvas = SceneKit.Canvas("SceneSelectMenu");
            SceneSelectMenu menu = SceneKit.Add<SceneSelectMenu>(canvas);
            GameObject scenes = SceneKit.Object("Scenes", canvas);
            ToggleUGUI toggle = SceneKit.Toggle("SceneElement", scenes, "", false);
            toggle.gameObject.SetActive(false);
            SceneKit.Set(menu, ("m_scenesLayout", SceneKit.Add<LayoutGroup>(scenes)),
                ("m_sceneElementPrefab", SceneKit.Add<SceneSelectionElement>(toggle.gameObject, ("m_selectSceneToggle", toggle))),
                ("m_sceneDescriptionLabel", SceneKit.Label("Description", canvas, "")),
                ("m_scenes", PlayerProgram.sceneNames.Select(name => new SceneDescription
                {
                    enabled = name != "SceneSelect", sceneName = name, displayName = name, description = "The " + name + " example scene"
                }).ToArray()));
            SceneKit.Button("Load", canvas, "Load", menu.LoadDemo);
        }
    }
}
