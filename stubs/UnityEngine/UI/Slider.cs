// Stands in for UnityEngine.UI.Slider: a value between minValue and maxValue that fires onValueChanged when it changes.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A slider; the value is clamped to its range and rounded when wholeNumbers.
    /// </summary>
    public class Slider : Selectable
    {
        private float m_value;

        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public bool wholeNumbers { get; set; }
        public UnityEvent<float> onValueChanged { get; set; } = new UnityEvent<float>();

        public float value
        {
            get { return m_value; }
            set { Set(value, true); }
        }

        public float normalizedValue
        {
            get { return Mathf.InverseLerp(minValue, maxValue, m_value); }
            set { this.value = Mathf.Lerp(minValue, maxValue, value); }
        }

        public void SetValueWithoutNotify(float input)
        {
            Set(input, false);
        }

        private void Set(float input, bool notify)
        {
            float v = Mathf.Clamp(input, minValue, maxValue);
            if (wholeNumbers)
            {
                v = Mathf.Round(v);
            }
            if (v != m_value)
            {
                m_value = v;
                if (notify)
                {
                    onValueChanged.Invoke(v);
                }
            }
        }
    }
}
