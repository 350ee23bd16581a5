/*
 * Declares input polling. Keys and mouse buttons each have held, pressed and released variants,
 * and named axes return a float. It also holds cursor lock and visibility state, each with a
 * toggle.
 */
namespace Branelor
{
    /// <summary>
    /// The explicit values 0, 1 and 2 keep each member's int stable if it is cast or serialized.
    /// </summary>
    public enum MouseButton
    {
        Left = 0,
        Right = 1,
        Middle = 2
    }

    public interface IInputSystem : IBaseSystem
    {
        Vector2 mousePosition { get; }
        Vector2 mouseScrollDelta { get; }

        bool GetKey(KeyCode key);
        bool GetKeyDown(KeyCode key);
        bool GetKeyUp(KeyCode key);
        float GetAxis(string axis);
        bool GetMouseButton(MouseButton button);
        bool GetMouseButtonDown(MouseButton button);
        bool GetMouseButtonUp(MouseButton button);

        bool isCursorLocked { get; set; }
        bool isCursorVisible { get; set; }
        void ToggleCursorLock();
        void ToggleCursorVisibility();
    }
}
