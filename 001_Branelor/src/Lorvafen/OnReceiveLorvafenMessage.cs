/*
 * Callback type registered through AddOnReceiveLorvafenMessage, receiving an ILorvafenMessage.
 */
namespace Branelor.Lorvafen
{
    public delegate void OnReceiveLorvafenMessage(ILorvafenMessage msg);
}
