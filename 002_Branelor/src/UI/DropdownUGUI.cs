/*
 * Implements the abstract Dropdown by reading and editing the uGUI Dropdown's option list.
 * selection is the uGUI value index, and each item is stored as a text option.
 */
using System.Collections.Generic;

namespace Branelor.UI
{
    /// <summary>
    /// Dropdown element backed by a uGUI Dropdown.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    [UnityEngine.RequireComponent(typeof(UnityEngine.UI.Dropdown))]
    public class DropdownUGUI : Dropdown
    {
        public UnityEngine.UI.Dropdown m_dropdown;

        public override int selection { get { return m_dropdown.value; } set { m_dropdown.value = value; } }
        public override int numItems { get { return m_dropdown.options.Count; } }
        public override bool isInteractable { get { return m_dropdown.interactable; } set { m_dropdown.interactable = value; } }

        public override string[] GetItems()
        {
            // Copies the option texts into a new array, so changing the result leaves the dropdown
            // unchanged.
            string[] items = new string[m_dropdown.options.Count];
            for (int i = 0; i < m_dropdown.options.Count; i++)
            {
                items[i] = m_dropdown.options[i].text;
            }
            return items;
        }

        public override void AddItem(string item)
        {
            // AddOptions appends to the end of the list; the single text is wrapped in a one-item
            // list.
            m_dropdown.AddOptions(new List<string> { item });
        }

        public override void AddItems(string[] items)
        {
            m_dropdown.AddOptions(new List<string>(items));
        }

        public override void RemoveItem(int index)
        {
            // Editing options directly does not redraw the caption, so RefreshShownValue updates
            // the shown text. An index out of range throws from RemoveAt.
            m_dropdown.options.RemoveAt(index);
            m_dropdown.RefreshShownValue();
        }

        /// <summary>
        /// Removes the first item with matching text; no match is logged as an error.
        /// </summary>
        public override void RemoveItem(string item)
        {
            // Matches by exact text. When several items share the text, only the first is removed.
            int index = System.Array.IndexOf(GetItems(), item);
            if (index != -1)
            {
                RemoveItem(index);
            }
            else
            {
                Logger.LogErrorFormat("{0} failed to remove item '{1}'", name, item);
            }
        }

        public override void ClearItems()
        {
            m_dropdown.ClearOptions();
        }
    }
}
