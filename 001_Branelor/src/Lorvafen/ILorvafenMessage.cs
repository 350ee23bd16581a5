/*
 * Every Lorvafen message reports which EventType it carries, so receivers can branch on it.
 */
namespace Branelor.Lorvafen
{
    public interface ILorvafenMessage
    {
        EventType eventType { get; }
    }
}
