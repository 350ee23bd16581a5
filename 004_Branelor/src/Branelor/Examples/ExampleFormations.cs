using Branelor.Combat;
using Branelor.Movement;
using UnityEngine;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that moves every agent toward a clicked point while keeping their formation.
    /// </summary>
    public class ExampleFormations : UnityApplicationEntryPoint
    {
        private IPositionCalculationSystem posCalcSystem;
        private Entity[] movers;

        public override void InitApi()
        {
            // The base call must run first because the systems and queries below come from it.
            base.InitApi();

            //  In this demo, we use the relative positioning, which will
            //  keep the relative distence between the group and thier target
            posCalcSystem = AddInjectAndInitSystem<MaintainFormationCalculationSystem>(new MaintainFormationCalculationSystem());

            //  The query returns all Entities that have an Agent ECS component
            EntityQuery query = QueryEntities(typeof(Agent));
            // The set of movers is taken once at start, so agents added later are not included.
            movers = query.entities;
        }

        public override void Update()
        {
            base.Update();

            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                RaycastHit hit = api.physicsSystem.RaycastFromMousePosition();
                if (hit.isHit)
                {
                    // Returns one target per mover, in the same order as movers, so the two arrays
                    // are matched by index.
                    Vector3[] nextPositions = posCalcSystem.Calculate(movers, hit.point);
                    for (int i = 0; i < movers.Length; i++)
                    {
                        api.navSystem.Move(movers[i], nextPositions[i]);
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
