/*
 * Moves one entity, made from the m_mover GameObject, with the navigation system to wherever the
 * raycast from a left mouse click hits.
 */
namespace Branelor.Examples
{
    public class ExampleMovement : UnityApplicationEntryPoint
    {
        public UnityEngine.GameObject m_mover;

        Entity mover;

        public override void InitApi()
        {
            base.InitApi();

            // The GameObject's instance ID is what ties it to its entity here.
            mover = api.entitySystem.ConvertToEntity(m_mover.GetInstanceID());
        }

        public override void Update()
        {
            base.Update();

            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                RaycastHit hit = api.physicsSystem.RaycastFromMousePosition();

                if (hit.isHit)
                {
                    api.navSystem.Move(mover, hit.point);
                }
            }
        }
    }
}
