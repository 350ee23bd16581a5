/*
 * Caches the data of logged events, but only for the event types given to the constructor, and
 * returns them filtered by type. Events build up until the Update timer fires; then Flush empties
 * every list but keeps the types registered. As a result, Get returns only the events logged since
 * the last flush.
 */
using System.Collections.Generic;

namespace Branelor.Events
{
	public class SpecificEventListenerCacheSystem : BaseSystem, IEventCacheSystem, IEventLogSystem
	{
		public int maxSize { get; set; } = 200;
		public float flushInterval { get; set; } = 5.0f;
		
		private Timer m_flushTimer;
		private Dictionary<int, List<object>> m_eventCache = new Dictionary<int, List<object>>();

		public SpecificEventListenerCacheSystem(SimulationEventTypes[] listenToTypes)
		{
			for (int i = 0; i < listenToTypes.Length; i++)
			{
				// A type listed twice makes Dictionary.Add throw.
				m_eventCache.Add((int)listenToTypes[i], new List<object>());
			}

			// The timer takes flushInterval's value at construction. An object initializer runs
			// after the constructor, so this is always the default of 5.
			m_flushTimer = new Timer(flushInterval);
		}
		
		public T[] Get<T>(SimulationEventTypes type) where T : ISimulationEvent
		{
			return Get<T>((int) type);
		}

		public T[] Get<T>(int type) where T : ISimulationEvent
		{
			List<T> selectedEvents = new List<T>();
			
			// Get list of events by the id of the simulation event type
			if (m_eventCache.ContainsKey(type))
			{
				List<object> simEvents = m_eventCache[type];

				for (int i = 0; i < simEvents.Count; i++)
				{
					// Entries that are not a T are skipped. An unregistered type gives an empty
					// array.
					if (simEvents[i] is T)
						selectedEvents.Add((T) simEvents[i]);
				}
			}

			return selectedEvents?.ToArray();
		}

		public void LogEvent(EventMarker marker, object eventData)
		{
			if (m_eventCache.ContainsKey(marker.type))
			{
				// Events whose type was not registered at construction are dropped.
				m_eventCache[marker.type].Add(eventData);
			}
		}
		
		public override void Update(float dt)
		{
			base.Update(dt);
			
			if (m_flushTimer.Update(dt))
			{
				Flush();
			}
		}
		
		public void Flush()
		{
			foreach (var events in m_eventCache.Values)
			{
				events.Clear();
			}
		}
	}
}
