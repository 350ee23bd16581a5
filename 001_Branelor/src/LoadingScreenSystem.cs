/*
 * Forwards loading progress, visibility and message text to the loading menu given at
 * construction.
 */
namespace Branelor
{
    namespace UI
    {
        public class LoadingScreenSystem : BaseSystem, ILoadingScreenSystem
        {
            private ILoadingMenu loadingMenu;

            public LoadingScreenSystem(ILoadingMenu loadingMenu)
            {
                this.loadingMenu = loadingMenu;
            }

            public void SetProgress(int step, int numSteps)
            {
                loadingMenu.SetProgress(step, numSteps);
            }

            public void Show(bool show)
            {
                loadingMenu.Show(show);
            }

            /// <summary>
            /// This overload only sets the text; it does not change visibility.
            /// </summary>
            public void Show(string message)
            {
                loadingMenu.SetText(message);
            }
        }
    }
}
