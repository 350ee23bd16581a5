using System.Collections.Generic;

namespace Branelor.Events
{
    /// <summary>
    /// Hands each event it is given to every event logger added to it.
    /// </summary>
    public class EventLogger : BaseSystem, IEventLogManagementSystem, IEventLogSystem, ILogManagementSystem<IEventLogSystem>, ILogSystem
    {
        private List<IEventLogSystem> m_loggers = new List<IEventLogSystem>();

        public void Add(IEventLogSystem logger)
        {
            m_loggers.Add(logger);
        }

        public void Remove(IEventLogSystem logger)
        {
            m_loggers.Remove(logger);
        }

        public void LogEvent(EventMarker marker, object eventData)
        {
            foreach (var logger in m_loggers.ToArray())
                logger.LogEvent(marker, eventData);
        }
    }
}
