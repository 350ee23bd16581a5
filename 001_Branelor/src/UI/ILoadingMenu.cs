/*
 * Loading menu that shows a text and step-based progress.
 */
namespace Branelor.UI
{
    public interface ILoadingMenu : IMenu, IUIElement
    {
        void SetText(string text);
        void SetProgress(int step, int numSteps);
    }
}
