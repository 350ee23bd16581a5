/*
 * Payload for a modal dialog with a title, a message, button labels and an array of
 * OnButtonPressed callbacks.
 */
using UnityEngine;
using Branelor.UI;

namespace Branelor.Events
{
    public struct ShowModalDialog : ISimulationEvent
    {
        public string title;
        public string message;
        public string[] buttons;
        public OnButtonPressed[] onButtonPressed;
    }
}
