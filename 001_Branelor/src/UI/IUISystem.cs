/*
 * Looks up menus by type alone, by entity or by name, and UI elements by entity or by name. It
 * also reports whether the cursor is over the UI.
 */
namespace Branelor.UI
{
    public interface IUISystem : IBaseSystem
    {
        T GetMenu<T>() where T : IMenu;
        T GetMenu<T>(Entity menu) where T : IMenu;
        T GetMenu<T>(string menu) where T : IMenu;
        T GetElement<T>(Entity element) where T : IUIElement;
        T GetElement<T>(string element) where T : IUIElement;
        bool IsCursorOverUI();
    }
}
