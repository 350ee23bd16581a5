/*
 * Menu that sends the typed text as a SendMessageEvent, empties the input field, and shows a
 * received message in a separate label.
 */
using UnityEngine;
using Branelor.Events;

namespace Branelor.UI {
	/// <summary>
	/// Demo UI for specific experience which sends chat messages
	/// </summary>
	[AddComponentMenu("")]
	public class MessageSenderMenu : UnityMenu, IMessageSenderMenu {

		public InputField m_messageField;
		public Label m_receivedText;

		public void Send() {
			api.eventSystem.DispatchEvent<SendMessageEvent>(SimulationEventTypes.SendMessage, new SendMessageEvent() {
				message = m_messageField.text,
			});
			// Clearing after the dispatch leaves the event's message intact, because the event
			// already holds its own reference to the immutable string.
			Clear();
		}

		public void Clear() {
			m_messageField.text = "";
		}

		public void SetReceivedMessage(string message) {
			m_receivedText.text = message;
		}
	}
} // Branelor.UI
