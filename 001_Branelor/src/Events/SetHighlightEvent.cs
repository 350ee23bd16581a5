/*
 * Event payload recording an entity's new highlight state and when it was set.
 */
using System;

namespace Branelor.Events
{
	public struct SetHighlightEvent : IEntitySimulationEvent
	{
		private Entity m_entity;
		
		public bool isHighlighted;
		public DateTime when;

		public Entity entity
		{
			get => m_entity;
			set => m_entity = value;
		}
	}
}
