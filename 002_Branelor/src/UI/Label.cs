namespace Branelor.UI
{
    /// <summary>
    /// Engine-neutral text element; subclasses wrap a particular text component.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public abstract class Label : UIElement, ILabel
    {
        public abstract string text { get; set; }

        /// <summary>
        /// Returns the height the text needs and applies it to the layout where there is one.
        /// </summary>
        public abstract float RecalculateHeight();
    }
}
