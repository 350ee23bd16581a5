/*
 * On a left click, moves every entity that had an Agent component at startup to a formation slot
 * around the clicked point. A raycast miss is logged instead.
 */
namespace Branelor.Examples
{
    using Branelor.Combat;
    using Branelor.Movement;

    public class ExampleFormations : UnityApplicationEntryPoint
    {
        IPositionCalculationSystem posCalcSystem;
        Entity[] movers;

        public override void InitApi()
        {
            base.InitApi();

            posCalcSystem = AddInjectAndInitSystem(new MaintainFormationCalculationSystem());

            EntityQuery movementQuery = QueryEntities(typeof(Agent));
            movers = movementQuery.entities;
        }

        public override void Update()
        {
            base.Update();

            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                RaycastHit hit = api.physicsSystem.RaycastFromMousePosition();

                if (hit.isHit)
                {
                    // The loop indexes positions by the mover's index, so positions[i] is the
                    // target for movers[i]. The array must therefore hold at least movers.Length
                    // entries.
                    Vector3[] positions = posCalcSystem.Calculate(movers, hit.point);

                    for (int i = 0; i < movers.Length; i++)
                    {
                        api.navSystem.Move(movers[i], positions[i]);
                    }
                }
                else
                {
                    Logger.Log("Raycast miss");
                }
            }
        }
    }
}
