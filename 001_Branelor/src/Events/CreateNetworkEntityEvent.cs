/*
 * Payload for spawning a networked entity: path to load, pose, team, role, simulation and location
 * ids, and owning client; INetworkSystem.Create accepts it directly.
 */
using UnityEngine;
using Branelor.Combat;
using Branelor.Movement;
using Branelor.Scenario;
using Branelor.Network;

namespace Branelor.Events
{
    [System.Serializable]
    public struct CreateNetworkEntityEvent : ISimulationEvent
    {
        public string networkEntityPath;
        public Vector3 position;
        public Quaternion rotation;
        public Team team;
        public RoleType role;
        public SimulationID simID;
        public NetworkClient owner;
        public LocationID locID;
    }
}
