/*
 * Sets up a player-versus-bot match by finding the player and enemy entities by the names of two
 * scene GameObjects. It gives the enemy a TargetSearcher component, adds a combat text system that
 * draws through the 3D text menu at the UI_00 reference point, and makes the HUD track the player.
 */
using Branelor.Combat;
using Branelor.UI;
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleBotMatch : UnityApplicationEntryPoint
    {
        public GameObject playerGo;
        public GameObject enemyGo;

        private Entity player;
        private Entity enemy;

        public override void InitApi()
        {
            base.InitApi();

            // Both GameObject fields must be assigned, and their names must match existing
            // entities.
            player = api.entitySystem.Find(playerGo.name);
            enemy = api.entitySystem.Find(enemyGo.name);

            ecs.AddComponent<TargetSearcher>(enemy, new TargetSearcher { });
            AddInjectAndInitSystem<EntityCombatEventTextDisplaySystem>(new EntityCombatEventTextDisplaySystem(ReferencePointType.UI_00, api.uiSystem.GetMenu<EntityEventTextDisplay3DMenu>()));

            api.uiSystem.GetMenu<IHudMenu>().SetTrackedEntity(player);
        }
    }
}
