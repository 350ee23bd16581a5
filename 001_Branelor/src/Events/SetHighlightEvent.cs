using System;

namespace Branelor.Events
{
	/// <summary>
	/// Reports a highlight change for an entity and when it happened.
	/// </summary>
	public struct SetHighlightEvent : IEntitySimulationEvent
	{
		private Entity eo;
		
		public bool isHighlighted;
		public DateTime when;

		public Entity entity
		{
			get => eo;
			set => eo = value;
		}
	}
}
