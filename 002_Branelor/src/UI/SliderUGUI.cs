using System;

namespace Branelor.UI
{
    /// <summary>
    /// Slider backed by a uGUI Slider.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public class SliderUGUI : UIElement, ISlider
    {
        public UnityEngine.UI.Slider m_slider;

        /// <summary>
        /// The value mapped to 0..1 between minValue and maxValue.
        /// </summary>
        public float normalizedValue
        {
            get { return m_slider.normalizedValue; }
            set { m_slider.normalizedValue = value; }
        }

        public float value
        {
            get { return m_slider.value; }
            set { m_slider.value = value; }
        }

        public float minValue
        {
            get { return m_slider.minValue; }
            set { m_slider.minValue = value; }
        }

        public float maxValue
        {
            get { return m_slider.maxValue; }
            set { m_slider.maxValue = value; }
        }

        public bool isInteractable
        {
            get { return m_slider.interactable; }
            set { m_slider.interactable = value; }
        }

        /// <summary>
        /// Adds a handler called with the new value each time the slider changes.
        /// </summary>
        public void AddOnValueChanged(Action<float> action)
        {
            m_slider.onValueChanged.AddListener(action.Invoke);
        }
    }
}
