/*
 * Builds a field-of-view mesh for the entity named "Player" and lets callers show or hide it.
 * InitApi creates the display system from the entity system and reads the angle, distance and
 * fidelity from the player's FieldOfView component.
 */
using Branelor.Gameplay;
using Branelor.UI;

namespace Branelor.Examples
{
    public class ExampleFieldOfView : UnityApplicationEntryPoint
    {
        private FieldOfViewMeshDisplaySystem fovDisplaySystem;
        private Entity player;

        public override void InitApi()
        {
            base.InitApi();

            // Create the field of view
            fovDisplaySystem = AddInjectAndInitSystem(new FieldOfViewMeshDisplaySystem(api.entitySystem));

            player = api.entitySystem.Find("Player");
            FieldOfView fieldOfView = ecs.GetComponent<FieldOfView>(player);
            fovDisplaySystem.CreateFov(player, fieldOfView.angle, fieldOfView.distance, fieldOfView.fidelity);
        }

        //  Show / hide fov
        public void Show(bool show)
        {
            // This relies on InitApi having already set both player and fovDisplaySystem.
            fovDisplaySystem.Show(player, show);
        }

    }
}
