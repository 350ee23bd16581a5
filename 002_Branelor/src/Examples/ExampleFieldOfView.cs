/*
 * Builds a field-of-view mesh for the entity named Player from its FieldOfView component; Show
 * toggles that mesh.
 */
namespace Branelor.Examples
{
    using Branelor.Gameplay;
    using Branelor.UI;
    using UnityEngine;

    public class ExampleFieldOfView : UnityApplicationEntryPoint
    {
        FieldOfViewMeshDisplaySystem fovDisplaySystem;
        Entity player;

        public override void InitApi()
        {
            base.InitApi();

            fovDisplaySystem = AddInjectAndInitSystem(new FieldOfViewMeshDisplaySystem(api.entitySystem));

            player = api.entitySystem.Find("Player");
            FieldOfView fov = ecs.GetComponent<FieldOfView>(player);
            // The angle, distance and fidelity come straight from the player's FieldOfView
            // component.
            fovDisplaySystem.CreateFov(player, fov.angle, fov.distance, fov.fidelity);
        }

        /// <summary>
        /// Show works only after InitApi, because InitApi assigns both fovDisplaySystem and player.
        /// </summary>
        public void Show(bool show)
        {
            fovDisplaySystem.Show(player, show);
        }
    }
}
