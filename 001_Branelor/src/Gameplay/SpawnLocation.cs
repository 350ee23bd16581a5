/*
 * Location id with the position and rotation to spawn at.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public struct SpawnLocation
    {
        public int locID;
        public Vector3 position;
        public Quaternion rotation;
    }
}
