/*
 * Looks up the player and enemy entities by their GameObject names and gives the enemy a
 * TargetSearcher component. It then adds a combat event text display system and points the HUD at
 * the player.
 */
namespace Branelor.Examples
{
    using UnityEngine;
    using Branelor.Combat;
    using Branelor.UI;

    public class ExampleBotMatch : UnityApplicationEntryPoint
    {
        public GameObject playerGo;
        public GameObject enemyGo;

        Entity player;
        Entity enemy;

        public override void InitApi()
        {
            base.InitApi();

            player = api.entitySystem.Find(playerGo.name);
            enemy = api.entitySystem.Find(enemyGo.name);

            // Create agent with targeting

            ecs.AddComponent(enemy, new TargetSearcher() 
            { 
                 
            });

            // HUD

            AddInjectAndInitSystem(new EntityCombatEventTextDisplaySystem(ReferencePointType.Player1 | ReferencePointType.Unit1 | ReferencePointType.HudEventTextPoint,
                api.uiSystem.GetMenu<EntityEventTextDisplay3DMenu>()));

            // The HUD follows the player entity found above, so playerGo must name an object that
            // the entity system can find.
            IHudMenu hudMenu = api.uiSystem.GetMenu<IHudMenu>();
            hudMenu.SetTrackedEntity(player);
        }
    }
}
