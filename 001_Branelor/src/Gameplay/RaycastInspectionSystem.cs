using Branelor.Physics;
using Branelor.UI;

namespace Branelor.Gameplay
{
    /// <summary>
    /// On a press of the mouse button, casts up to raycastDistance through the raycast system and
    /// toggles the data display of the Inspectable entity it hits; a hit on anything else does
    /// nothing. Inspect and Ignore show and hide an entity's display directly.
    /// </summary>
    public class RaycastInspectionSystem : BaseSystem, IInspectionSystem
    {
        private IRaycastSystem m_raycastSystem;
        private IEntityDataDisplaySystem m_displaySystem;
        private float m_raycastDistance;
        private MouseButton m_mouseButton;

        public RaycastInspectionSystem(IRaycastSystem raycastSystem, IEntityDataDisplaySystem displaySystem, float raycastDistance, MouseButton mouseButton)
        {
            m_raycastSystem = raycastSystem;
            m_displaySystem = displaySystem;
            m_raycastDistance = raycastDistance;
            m_mouseButton = mouseButton;
        }

        public void Inspect(Entity entity)
        {
            m_displaySystem.Show(entity, true);
        }

        public void Ignore(Entity entity)
        {
            m_displaySystem.Show(entity, false);
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            if (!api.inputSystem.GetMouseButtonDown(m_mouseButton))
                return;

            RaycastHit hit = m_raycastSystem.Cast(m_raycastDistance);
            if (!hit.isHit || !ecs.HasComponent<Inspectable>(hit.hitObject))
                return;

            if (m_displaySystem.IsShowing(hit.hitObject))
                Ignore(hit.hitObject);
            else
                Inspect(hit.hitObject);
        }
    }
}
