namespace Branelor.UI
{
    /// <summary>
    /// UI element for a uGUI RawImage on the same object.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    [UnityEngine.RequireComponent(typeof(UnityEngine.UI.RawImage))]
    public class RawImageUGUI : UIElement
    {
    }
}
