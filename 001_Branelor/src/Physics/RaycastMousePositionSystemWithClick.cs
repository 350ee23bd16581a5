/*
 * Mouse-position raycast that casts only when the input system's GetMouseButtonDown reports the
 * configured button, returning RaycastHit.Null otherwise. The shorter overloads fill in infinite
 * distance and layer mask int.MaxValue.
 */
using Branelor.Gameplay;

namespace Branelor.Physics
{
    public class RaycastMousePositionSystemWithClick : BaseSystem, IRaycastSystem
    {
        /// <summary>
        /// Button tested on every Cast; fixed at construction.
        /// </summary>
        private MouseButton m_requiredButton;

        public RaycastMousePositionSystemWithClick(MouseButton mouseButton)
        {
            m_requiredButton = mouseButton;
        }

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
            if (api.inputSystem.GetMouseButtonDown(m_requiredButton))
            {
                return api.physicsSystem.RaycastFromMousePosition(distance, layerMask);
            }
            else
            {
                return RaycastHit.Null;
            }
        }
    }
}
