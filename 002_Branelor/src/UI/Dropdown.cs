using System;

namespace Branelor.UI
{
    /// <summary>
    /// Engine-neutral list of text items with one selected; subclasses wrap a particular dropdown
    /// control.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public abstract class Dropdown : UIElement, IDropdown
    {
        public abstract int selection { get; set; }
        public abstract int numItems { get; }
        public abstract bool isInteractable { get; set; }

        /// <summary>
        /// The selected item's text, or an empty string when nothing is selected. Setting it
        /// selects the first item with that text.
        /// </summary>
        public string text
        {
            get
            {
                string[] items = GetItems();
                return selection >= 0 && selection < items.Length ? items[selection] : "";
            }
            set
            {
                int index = Array.IndexOf(GetItems(), value);
                if (index != -1)
                {
                    selection = index;
                }
            }
        }

        public abstract string[] GetItems();
        public abstract void AddItem(string item);
        public abstract void AddItems(string[] items);
        public abstract void RemoveItem(int index);
        public abstract void RemoveItem(string item);
        public abstract void ClearItems();
    }
}
