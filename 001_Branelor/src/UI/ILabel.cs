/*
 * UI element with readable and writable text.
 */
namespace Branelor.UI
{
    public interface ILabel : IUIElement
    {
        string text { get; set; }
    }
}
