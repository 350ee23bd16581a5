/*
 * Every member reads or writes Unity's static Input and Cursor state, so instances hold nothing of
 * their own and all of them see the same input. Key and mouse queries cast Branelor enums straight
 * to Unity's types. The toggle methods flip the current cursor value through the properties.
 */
using UnityEngine;

namespace Branelor.Input
{
    /// <summary>
    /// Reads keys, mouse buttons, axes and the mouse through Unity's legacy input manager. Branelor
    /// KeyCode values equal Unity's, and MouseButton values are Unity's button indices.
    /// </summary>
    public class UnityMonoLegacyInputSystem : UnityBaseSystem, IInputSystem
    {
        public Vector2 mousePosition
        {
            // Copies x and y of Unity's pixel position and drops z; Unity measures it from the
            // bottom-left of the screen.
            get { return new Vector2(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y); }
        }

        public Vector2 mouseScrollDelta
        {
            get { return UnityEngine.Input.mouseScrollDelta.ToVector2(); }
        }

        public bool isCursorLocked
        {
            // Only Locked reads as locked; a Confined cursor reads as false.
            get { return Cursor.lockState == CursorLockMode.Locked; }
            // Setting false always selects None, so this setter never produces Confined.
            set { Cursor.lockState = value ? CursorLockMode.Locked : CursorLockMode.None; }
        }

        public bool isCursorVisible
        {
            get { return Cursor.visible; }
            set { Cursor.visible = value; }
        }

        public bool GetKey(KeyCode key)
        {
            return UnityEngine.Input.GetKey((UnityEngine.KeyCode)key);
        }

        public bool GetKeyDown(KeyCode key)
        {
            return UnityEngine.Input.GetKeyDown((UnityEngine.KeyCode)key);
        }

        public bool GetKeyUp(KeyCode key)
        {
            return UnityEngine.Input.GetKeyUp((UnityEngine.KeyCode)key);
        }

        public float GetAxis(string axis)
        {
            // The axis name must be set up in Unity's input manager.
            return UnityEngine.Input.GetAxis(axis);
        }

        public bool GetMouseButton(MouseButton button)
        {
            // The enum value is used as Unity's button index, where 0 is left, 1 right and 2
            // middle.
            return UnityEngine.Input.GetMouseButton((int)button);
        }

        public bool GetMouseButtonDown(MouseButton button)
        {
            return UnityEngine.Input.GetMouseButtonDown((int)button);
        }

        public bool GetMouseButtonUp(MouseButton button)
        {
            return UnityEngine.Input.GetMouseButtonUp((int)button);
        }

        public void ToggleCursorLock()
        {
            // Goes through the property, so toggling from Confined (read as unlocked) gives
            // Locked.
            isCursorLocked = !isCursorLocked;
        }

        public void ToggleCursorVisibility()
        {
            isCursorVisible = !isCursorVisible;
        }
    }
}
