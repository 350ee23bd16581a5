/*
 * Event payload holding an entity's suppression value and the time it was recorded.
 */
using System;

namespace Branelor.Events
{
	public struct EntitySuppressEvent : IEntitySimulationEvent
	{
		private Entity m_entity;
		
		public float supression;
		public DateTime when;

		public Entity entity
		{
			get => m_entity;
			set => m_entity = value;
		}
	}
}
