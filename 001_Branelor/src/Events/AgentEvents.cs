/*
 * Event payloads for agent movement and targeting: reaching a waypoint, finishing a path, and
 * acquiring or losing a target. The target events implement IEntitySimulationEvent and expose the
 * acting entity through a settable property backed by a private field.
 */
namespace Branelor.Events
{
	public struct WaypointReachedEvent : ISimulationEvent
	{
		public Entity entity;
		public Vector3 position;

		public WaypointReachedEvent(Entity entity, Vector3 position)
		{
			this.entity = entity;
			this.position = position;
		}
	}
	
	public struct PathFinishedEvent : ISimulationEvent
	{
		public Entity entity;

		public PathFinishedEvent(Entity entity)
		{
			this.entity = entity;
		}
	}
	
	public struct TargetAcquiredEvent : IEntitySimulationEvent
	{
		private Entity m_entity;
		
		public Entity target;

		public Entity entity
		{
			get => m_entity;
			set => m_entity = value;
		}
	}
	
	public struct TargetLostEvent : IEntitySimulationEvent
	{
		private Entity m_entity;
		
		public Entity target;

		public Entity entity
		{
			get => m_entity;
			set => m_entity = value;
		}
	}
}
