namespace Branelor.Lorvafen
{
    /// <summary>
    /// An event type reported every interval seconds: the dispatcher adds dt to t on each update
    /// and raises onPolled once t reaches interval.
    /// </summary>
    public class EventPoll
    {
        public EventType type;
        public float interval;
        public float t;
        public OnEventPolled onPolled;
    }
}
