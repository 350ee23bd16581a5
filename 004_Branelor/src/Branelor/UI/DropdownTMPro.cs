/*
 * Implements the project's Dropdown abstraction over a TextMeshPro TMP_Dropdown held in
 * m_dropdown. Selection, item count and interactability pass straight through to it, items live as
 * the text of its option list, AddItems and removal by text both delegate to the single-item
 * methods, and removal by text logs an error when no option matches.
 */
using System;
using TMPro;
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("Call to Action/UI/Elements/Dropdown (TMP)")]
    [RequireComponent(typeof(TMP_Dropdown))]
    public class DropdownTMPro : Dropdown
    {
        /// <summary>
        /// RequireComponent only guarantees a TMP_Dropdown exists on the object; this field still
        /// has to be assigned, since every member dereferences it.
        /// </summary>
        public TMP_Dropdown m_dropdown;

        public override int selection { get { return m_dropdown.value; } set { m_dropdown.value = value; } }
        public override int numItems { get { return m_dropdown.options.Count; } }
        public override bool isInteractable { get { return m_dropdown.interactable; } set { m_dropdown.interactable = value; } }

        public override string[] GetItems()
        {
            // Copies the option texts in order, so index i of the result matches selection value
            // i.
            string[] items = new string[m_dropdown.options.Count];

            for (int i = 0; i < m_dropdown.options.Count; i++)
            {
                items[i] = m_dropdown.options[i].text;
            }

            return items;
        }

        public override void AddItem(string item)
        {
            m_dropdown.options.Add(new TMP_Dropdown.OptionData{ text = item });
        }

        public override void AddItems(string[] items)
        {
            // Each item goes through AddItem, so items are appended in array order after any
            // existing options.
            for (int i = 0; i < items.Length; i++)
            {
                AddItem(items[i]);
            }
        }

        public override void RemoveItem(int index)
        {
            // RemoveAt throws when index is outside 0 to numItems - 1; options after it shift down
            // by one.
            m_dropdown.options.RemoveAt(index);

            // Compares with the selection as it stands after the removal. If it matches and items
            // remain, the selection and caption are reset to the first item.
            if (selection == index)
            {
                if (numItems > 0)
                {
                    m_dropdown.value = 0;
                    // Redraws the caption from the option now at index 0.
                    m_dropdown.RefreshShownValue();
                }
            }
        }

        public override void ClearItems()
        {
            // Leaves no options; selection is not reset here.
            m_dropdown.ClearOptions();
        }

        public override void RemoveItem(string item)
        {
            bool foundItem = false;
            // Only the first option with matching text is removed; break stops the loop because
            // removal shifts the later indices.
            for (int i = 0; i < m_dropdown.options.Count; i++)
            {
                if (m_dropdown.options[i].text == item)
                {
                    foundItem = true;
                    RemoveItem(i);
                    break;
                }
            }

            if (!foundItem)
            {
                // name is the Unity object name, which identifies which dropdown failed.
                Logger.LogErrorFormat("{0} failed to remove item '{1}'", name, item);
            }
        }
    }
}
