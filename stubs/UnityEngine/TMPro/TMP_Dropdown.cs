// Stands in for TMPro.TMP_Dropdown: a list of options and the selected index, which fires onValueChanged.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// A drop-down list. Setting value clamps it to the options, fires onValueChanged when it changes and shows the
    /// option in captionText when one is set.
    /// </summary>
    public class TMP_Dropdown : Selectable
    {
        /// <summary>
        /// One option.
        /// </summary>
        [Serializable]
        public class OptionData
        {
            public OptionData()
            {
            }

            public OptionData(string text)
            {
                this.text = text;
            }

            public string text { get; set; }
        }

        private int m_value;

        public List<OptionData> options { get; set; } = new List<OptionData>();
        public TMP_Text captionText { get; set; }
        public UnityEvent<int> onValueChanged { get; set; } = new UnityEvent<int>();

        public int value
        {
            get { return m_value; }
            set { Set(value, true); }
        }

        public void SetValueWithoutNotify(int input)
        {
            Set(input, false);
        }

        private void Set(int input, bool notify)
        {
            int v = Mathf.Clamp(input, 0, Math.Max(0, options.Count - 1));
            bool changed = v != m_value;
            m_value = v;
            RefreshShownValue();
            if (changed && notify)
            {
                onValueChanged.Invoke(v);
            }
        }

        public void RefreshShownValue()
        {
            if (captionText != null)
            {
                captionText.text = m_value < options.Count ? options[m_value].text : "";
            }
        }

        public void AddOptions(List<string> options)
        {
            options.ForEach(o => this.options.Add(new OptionData(o)));
            RefreshShownValue();
        }

        public void ClearOptions()
        {
            options.Clear();
            m_value = 0;
            RefreshShownValue();
        }
    }
}
