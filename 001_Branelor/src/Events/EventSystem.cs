using System.Collections.Generic;

namespace Branelor.Events
{
    /// <summary>
    /// Typed publish and subscribe keyed by the int event type. A dispatch reaches the listeners
    /// of that type registered with the same data type T, in ascending priority order (equal
    /// priorities in the order added; the default priority is 0). Every dispatched event is first
    /// handed to the api's event log management system with its type and simulation time.
    /// </summary>
    public class EventSystem : BaseSystem, IEventSystem
    {
        public const int DefaultListenerPriority = 0;

        private class Listener
        {
            public int id;
            public int eventType;
            public int priority;
            public System.Delegate callback;
            public bool removed;
        }

        private int m_lastListenerID = 0;
        private Dictionary<int, List<Listener>> m_listeners = new Dictionary<int, List<Listener>>();
        private Dictionary<int, Listener> m_listenersByID = new Dictionary<int, Listener>();

        public int AddListener<T>(SimulationEventTypes eventType, SimulationEvent<T> cb)
        {
            return AddListener<T>((int)eventType, cb, DefaultListenerPriority);
        }

        public int AddListener<T>(SimulationEventTypes eventType, SimulationEvent<T> cb, int priority)
        {
            return AddListener<T>((int)eventType, cb, priority);
        }

        public int AddListener<T>(int eventType, SimulationEvent<T> cb)
        {
            return AddListener<T>(eventType, cb, DefaultListenerPriority);
        }

        public int AddListener<T>(int eventType, SimulationEvent<T> cb, int priority)
        {
            var listener = new Listener
            {
                id = ++m_lastListenerID,
                eventType = eventType,
                priority = priority,
                callback = cb
            };

            if (!m_listeners.TryGetValue(eventType, out var listeners))
            {
                listeners = new List<Listener>();
                m_listeners.Add(eventType, listeners);
            }

            int index = listeners.FindLastIndex(l => l.priority <= priority);
            listeners.Insert(index + 1, listener);
            m_listenersByID.Add(listener.id, listener);

            return listener.id;
        }

        public void RemoveListener(int listenerId)
        {
            if (m_listenersByID.TryGetValue(listenerId, out var listener))
            {
                listener.removed = true;
                m_listeners[listener.eventType].Remove(listener);
                m_listenersByID.Remove(listenerId);
            }
        }

        public void DispatchEvent<T>(SimulationEventTypes eventType, T eventData)
        {
            DispatchEvent<T>((int)eventType, eventData);
        }

        public void DispatchEvent<T>(int eventType, T eventData)
        {
            if (api != null && api.eventLogSystem is IEventLogSystem eventLog)
            {
                eventLog.LogEvent(new EventMarker
                {
                    type = eventType,
                    time = api.simTimeSystem != null ? api.simTimeSystem.numSecondsSinceSimulationStart : 0f
                }, eventData);
            }

            if (!m_listeners.TryGetValue(eventType, out var listeners))
                return;

            // A copy, so listeners may add or remove listeners while the event is delivered.
            foreach (var listener in listeners.ToArray())
            {
                if (!listener.removed && listener.callback is SimulationEvent<T> cb)
                    cb(eventData);
            }
        }
    }
}
