/*
 * Shows or hides the loading screen, optionally with a message, and reports step progress.
 */
namespace Branelor.UI
{
    public interface ILoadingScreenSystem : IBaseSystem
    {
        void Show(bool show);
        void Show(string message);
        void SetProgress(int step, int numSteps);
    }
}
