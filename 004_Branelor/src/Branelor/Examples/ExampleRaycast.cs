/*
 * Casts rays from the mouse position on click. A left click logs the name of the single entity
 * hit, or "Raycast miss". A right click casts through all objects and logs one line for each
 * result returned.
 */
using UnityEngine;

namespace Branelor.Examples
{

    public class ExampleRaycast : UnityApplicationEntryPoint
    {
        public override void Update()
        {
            base.Update();

            // Perform raycast
            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                RaycastHit hit = api.physicsSystem.RaycastFromMousePosition();
                if (hit.isHit)
                {
                    Logger.Log("Hit: " + api.entitySystem.GetName(hit.hitObject));
                }
                else
                {
                    Logger.Log("Raycast miss");
                }
            }

            // Perform raycast on all objects
            if (api.inputSystem.GetMouseButtonDown(MouseButton.Right))
            {
                RaycastHit[] hits = api.physicsSystem.RaycastAllFromMousePosition();
                // Each result is checked on its own, so a single right click can log several
                // lines.
                foreach (RaycastHit hit in hits)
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
