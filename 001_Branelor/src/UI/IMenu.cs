namespace Branelor.UI
{
    /// <summary>
    /// A menu: a UI element the UI system can look up by its menu interface.
    /// </summary>
    public interface IMenu : IUIElement
    {
    }
}
