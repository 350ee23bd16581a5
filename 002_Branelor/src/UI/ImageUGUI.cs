namespace Branelor.UI
{
    /// <summary>
    /// UI element for a uGUI Image on the same object, shown and hidden as a panel.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    [UnityEngine.RequireComponent(typeof(UnityEngine.UI.Image))]
    public class ImageUGUI : UIElement
    {
    }
}
