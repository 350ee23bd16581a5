/*
 * Each test runs on a scene holding three movers, built when the test class is created and
 * disposed after the test. Orders go through navSystem.Move, scene.Run advances the scene so the
 * agents walk, and positions are read back from transformSystem within a 1 mm tolerance. The
 * formation test adds its calculation system to the scene before using it, and the path test
 * attaches its event listeners before the first Move so that no waypoint event is missed.
 */
using System.Collections.Generic;
using System.Linq;
using Branelor.Combat;
using Branelor.Events;
using Branelor.Movement;
using Player;
using UnityEngine.AI;
using Xunit;

namespace Branelor.Tests.Core
{
    /// <summary>
    /// Formation and path movement as the movement jobs run them: the program's navigation system walking each
    /// entity's NavMeshAgent, in a scene started as the Player starts one.
    /// </summary>
    public class MovementTests : System.IDisposable
    {
        /// <summary>
        /// Three movers at speed 5 with their centre at (1, 0, 1): the mean of x is (0 + 2 + 1) / 3
        /// and of z is (0 + 0 + 3) / 3.
        /// </summary>
        private readonly TestScene m_scene = new TestScene(() =>
        {
            Mover("Alpha", 0f, 0f);
            Mover("Bravo", 2f, 0f);
            Mover("Charlie", 1f, 3f);
        });

        public void Dispose() => m_scene.Dispose();

        /// <summary>
        /// Only an agent and a NavMeshAgent are added: movers have no team or health.
        /// </summary>
        private static void Mover(string name, float x, float z)
        {
            var go = SceneKit.Object(name, x, 0f, z);
            SceneKit.Add<AgentBootstrap>(go);
            SceneKit.Add<NavMeshAgent>(go, ("speed", 5f));
        }

        /// <summary>
        /// Distance under 1e-3, so agents must end within a millimetre of the point.
        /// </summary>
        private static void Near(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"expected {expected}, was {actual}");
        }

        [Fact]
        public void Formation_EachMoverReachesTheTargetPlusItsOffsetFromTheGroupCentre()
        {
            // The formation system is not built by the scene, so it is added as a setup-and-init
            // system before Calculate is used.
            var formation = new MaintainFormationCalculationSystem();
            m_scene.api.systemAccessor.AddSetupAndInitSystem(formation);
            Entity[] movers = m_scene.ecs.GetEntitiesWith(typeof(Agent)).entities;

            // targets[i] belongs to movers[i], so the Zip below pairs each mover with its own
            // target.
            Vector3[] targets = formation.Calculate(movers, new Vector3(10f, 0f, 10f));
            foreach (var (mover, target) in movers.Zip(targets))
            {
                m_scene.api.navSystem.Move(mover, target);
            }
            // Each mover travels 9 units in x and 9 in z, about 12.73 m, which at 5 m/s takes
            // about 2.55 s, so 4 s is enough.
            m_scene.Run(4f);

            // The centre is (1, 0, 1): Alpha (0, 0, 0) goes to (9, 0, 9), Bravo (2, 0, 0) to (11, 0, 9), Charlie (1, 0, 3) to (10, 0, 12).
            Near(new Vector3(9f, 0f, 9f), m_scene.api.transformSystem.GetPosition(m_scene["Alpha"]));
            Near(new Vector3(11f, 0f, 9f), m_scene.api.transformSystem.GetPosition(m_scene["Bravo"]));
            Near(new Vector3(10f, 0f, 12f), m_scene.api.transformSystem.GetPosition(m_scene["Charlie"]));
            // An empty group gives null, not an empty array.
            Assert.Null(formation.Calculate(new Entity[0], Vector3.zero));
        }

        [Fact]
        public void Path_ReachesEachPointInTurnThenFinishesOrLoops()
        {
            var reached = new List<Vector3>();
            var finished = new List<Entity>();
            m_scene.api.eventSystem.AddListener<WaypointReachedEvent>(SimulationEventTypes.WaypointReached, e => reached.Add(e.position));
            m_scene.api.eventSystem.AddListener<PathFinishedEvent>(SimulationEventTypes.PathFinished, e => finished.Add(e.entity));
            Entity alpha = m_scene["Alpha"];
            Vector3[] path = { new Vector3(2f, 0f, -2f), new Vector3(4f, 0f, -2f), new Vector3(4f, 0f, 0f) };

            // From (0, 0, 0) the path is about 2.83 + 2 + 2 = 6.83 m, roughly 1.37 s at 5 m/s, so
            // it finishes well within 3 s.
            m_scene.api.navSystem.Move(alpha, path, PathPointReachedBehaviourType.Stop);
            m_scene.Run(3f);

            // Each point raises one WaypointReached with its position, in path order; with Stop
            // the path then raises one PathFinished and its PathStatus is removed.
            Assert.Equal(path, reached);
            Assert.Equal(alpha, Assert.Single(finished));
            Assert.False(m_scene.ecs.HasComponent<PathStatus>(alpha));
            Near(path[2], m_scene.api.transformSystem.GetPosition(alpha));

            reached.Clear();
            // Starting from path[2], one round of reaching path[0], path[1] and path[0] again is
            // again about 6.83 m, so three waypoints are reached within 3 s; a looping path raises
            // no PathFinished and keeps its PathStatus.
            m_scene.api.navSystem.Move(alpha, new[] { path[0], path[1] }, PathPointReachedBehaviourType.Loop);
            m_scene.Run(3f);

            Assert.Equal(new[] { path[0], path[1], path[0] }, reached.Take(3));
            Assert.Single(finished);
            Assert.True(m_scene.ecs.HasComponent<PathStatus>(alpha));

            // A ping-pong path of one point stays on it.
            m_scene.api.navSystem.Move(alpha, new[] { path[2] }, PathPointReachedBehaviourType.PingPong);
            m_scene.Run(3f);

            Near(path[2], m_scene.api.transformSystem.GetPosition(alpha));
        }
    }
}
