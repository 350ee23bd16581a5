/*
 * Pause menu that holds the name of the main menu scene.
 */
namespace Branelor.UI
{
    public interface IPauseMenu : IMenu, IUIElement
    {
        string mainMenuSceneName { get; set; }
    }
}
