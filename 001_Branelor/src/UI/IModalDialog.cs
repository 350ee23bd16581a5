namespace Branelor.UI
{
    /// <summary>
    /// A modal dialog; isShowing tells whether it is in use.
    /// </summary>
    public interface IModalDialog : IUIElement
    {
    }
}
