/*
 * Interactable slider with raw and normalized values, minimum and maximum bounds, and listeners
 * that receive the new float value.
 */
using System;

namespace Branelor.UI
{
    public interface ISlider : IUIElement, IInteractable
    {
        float normalizedValue { get; set; }
        float value { get; set; }
        float minValue { get; set; }
        float maxValue { get; set; }
        void AddOnValueChanged(Action<float> action);
    }
}
