/*
 * Menu that shows a received message as text.
 */
namespace Branelor.UI
{
    public interface IMessageSenderMenu : IMenu, IUIElement
    {
        void SetReceivedMessage(string message);
    }
}
