/*
 * Places a group of entities around a target point while keeping their current layout. Each
 * entity's offset from the group's average position is scaled and added to the target. For
 * example, entities at (0,0,0) and (2,0,0) with target (10,0,0) go to (9,0,0) and (11,0,0).
 */
namespace Branelor.Movement
{
	public class MaintainFormationCalculationSystem : BaseSystem, IPositionCalculationSystem
	{
        /// <summary>
        /// Scales each entity's offset from the centre; at 1 the formation keeps its size.
        /// </summary>
        private float m_displacementMultiplier = 1f;

        public Vector3[] Calculate(Entity[] entities, Vector3 target)
        {
            if (entities == null || entities.Length == 0) return null;

            Vector3 centerPoint = Vector3.zero;;

            for (int i = 0; i < entities.Length; i++)
            {
                centerPoint += api.transformSystem.GetPosition(entities[i]);
            }

            centerPoint /= entities.Length;

            Vector3[] positions = new Vector3[entities.Length];

            for (int i = 0; i < entities.Length; i++)
            {
                positions[i] = target + (api.transformSystem.GetPosition(entities[i]) - centerPoint) * m_displacementMultiplier;
            }

            return positions; 
        }
	}
}
