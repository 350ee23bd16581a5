/*
 * Logs what the mouse points at. A left click casts one ray and logs the name of the hit entity,
 * or a miss. A right click casts through all hits and logs each one.
 */
namespace Branelor.Examples
{
    public class ExampleRaycast : UnityApplicationEntryPoint
    {
        public override void Update()
        {
            base.Update();

            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                RaycastHit hit = api.physicsSystem.RaycastFromMousePosition();

                if (hit.isHit)
                {
                    // The hit object is resolved to its entity name for the log.
                    Logger.Log("Hit: " + api.entitySystem.GetName(hit.hitObject));
                }
                else
                {
                    Logger.Log("Raycast miss");
                }
            }

            if (api.inputSystem.GetMouseButtonDown(MouseButton.Right))
            {
                // Each result is checked with isHit, and an empty array logs nothing.
                RaycastHit[] hits = api.physicsSystem.RaycastAllFromMousePosition();

                foreach(RaycastHit hit in hits)
                {
                    if (hit.isHit)
                    {
                        Logger.Log("Hit: " + api.entitySystem.GetName(hit.hitObject));
                    }
                    else
                    {
                        Logger.Log("Raycast miss");
                    }
                }
            }
        }
    }
}
