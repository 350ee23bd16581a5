namespace Branelor.UI
{
    /// <summary>
    /// One row of the scene select menu: the scene it stands for and the toggle that selects it.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public class SceneSelectionElement : UIElement
    {
        public SceneDescription scene;
        public ToggleUGUI m_selectSceneToggle;
    }
}
