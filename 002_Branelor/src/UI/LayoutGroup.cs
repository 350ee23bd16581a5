namespace Branelor.UI
{
    /// <summary>
    /// Marks the container that menus add items to: new items become children of its object.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public class LayoutGroup : UIElement
    {
    }
}
