/*
 * Menu that lists the scenes configured in m_scenes as toggles and loads the selected one. Init
 * creates one toggle element for each enabled scene whose name is not already listed. Toggling an
 * element on shows its description and records its scene name, which LoadDemo then sends in a
 * LoadSceneEvent.
 */
using System.Collections.Generic;
using UnityEngine;

using Branelor.Combat;
using Branelor.Events;
using Branelor.UI;


namespace Branelor.UI {
	[AddComponentMenu("")]
	public class SceneSelectMenu : UnityMenu {

		private List<SceneSelectionElement> m_sceneElements = new List<SceneSelectionElement>();
		private string m_currentSelection;

		[Tooltip("The UI element that gets spawned for each item in the scenes array")]
		public SceneSelectionElement m_sceneElementPrefab;
		[Tooltip("The available scenes appear here")]
		public LayoutGroup m_scenesLayout;
		public Label m_sceneDescriptionLabel;
		[Tooltip("List of all the scenes you want to display on the menu to the user")]
		public SceneDescription[] m_scenes;

		public override void Init()
		{
			base.Init();
			Logger.Log("SceneSelectInit");
			foreach (SceneDescription scene in m_scenes) {
				var element = CreateSceneSelectionElement(scene);
				if(element != null) {
					m_sceneElements.Add(element);
				}
			}
		}

		private SceneSelectionElement CreateSceneSelectionElement(SceneDescription scene)
		{
			// Disabled scenes and already listed scene names return null, so Init skips them and
			// the first entry with a given name wins.
			if (!scene.enabled) {
				return null;
			}
			if(m_sceneElements.FindIndex(s => s.scene.sceneName == scene.sceneName) != -1) {
				return null;
			}
			var sceneEntity = AddToLayoutFromScene(m_scenesLayout, m_sceneElementPrefab.name);
			var sceneElement = compSystem.GetComponent<SceneSelectionElement>(sceneEntity);
			sceneElement.scene = scene;
			sceneElement.m_selectSceneToggle.text = scene.displayName;
			// The toggle's boolean is ignored because OnDemoButtonClicked checks isOn itself, so
			// switching a toggle off leaves the last description and selection in place.
			sceneElement.m_selectSceneToggle.AddOnToggled((b) => {
				OnDemoButtonClicked(sceneElement);
			});
			// While nothing is selected, each new element is offered as the selection, but it only
			// takes effect if its toggle is already on.
			if (string.IsNullOrEmpty(m_currentSelection)) {
				OnDemoButtonClicked(sceneElement);
			}
			return sceneElement;
		}

		public void OnDemoButtonClicked(SceneSelectionElement element)
		{
			if(element.m_selectSceneToggle.isOn) {
				m_sceneDescriptionLabel.text = element.scene.description;
				m_currentSelection = element.scene.sceneName;
			}
		}

		public void LoadDemo()
		{
			api.eventSystem.DispatchEvent<LoadSceneEvent>(SimulationEventTypes.LoadScene, new LoadSceneEvent() {
				sceneName = m_currentSelection,
			});
		}

	}

} // Branelor.UI
