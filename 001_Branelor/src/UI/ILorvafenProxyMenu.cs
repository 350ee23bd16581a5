/*
 * Menu that collects text messages, clears them and can start a query.
 */
namespace Branelor.UI
{
    public interface ILorvafenProxyMenu : IMenu, IUIElement
    {
        void AddMessage(string message);
        void ClearMessages();
        void Query();
    }
}
