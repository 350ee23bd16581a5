using UnityEngine;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that sends one agent to the clicked point.
    /// </summary>
    public class ExampleMovement : UnityApplicationEntryPoint
    {

        private Entity mover;

        // This sample sets up entities with agents in Awake functions rather than
        // initializing each entity manually
        public GameObject m_mover;

        public override void InitApi()
        {
            base.InitApi();
            // Turns the scene object into an entity using its instance id, so m_mover must be
            // assigned in the inspector.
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
                    // Move is called only when the raycast hits something, so a click on empty
                    // space does nothing.
                    api.navSystem.Move(mover, hit.point);
                }
            }
        }
    }
}
