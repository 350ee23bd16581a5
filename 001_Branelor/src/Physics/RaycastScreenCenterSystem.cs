/*
 * Screen-center raycast provider: every Cast overload ends in the physics system's
 * RaycastFromScreenCenter, with omitted arguments filled by infinite distance and layer mask
 * int.MaxValue.
 */
using Branelor.Gameplay;

namespace Branelor.Physics
{
    public class RaycastScreenCenterSystem : BaseSystem, IRaycastSystem
    {
        public RaycastHit Cast()
        {
            return Cast(float.PositiveInfinity, int.MaxValue);
        }

        public RaycastHit Cast(float distance)
        {
            return Cast(distance, int.MaxValue);
        }

        public RaycastHit Cast(float distance, int layerMask)
        {
            return api.physicsSystem.RaycastFromScreenCenter(distance, layerMask);
        }
    }
}
