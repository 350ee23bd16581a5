namespace Branelor.UI
{
    /// <summary>
    /// Engine-neutral editable text field; subclasses wrap a particular input control.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public abstract class InputField : UIElement, IInputField, ISelectable
    {
        public abstract string text { get; set; }
        public abstract bool isInteractable { get; set; }

        public abstract void Select();

        /// <summary>
        /// Changes the text without raising the control's change event.
        /// </summary>
        public abstract void SetTextWithoutNotify(string text);
    }
}
