/*
 * Entity component holding path points, the behaviour at those points, and whether to start
 * automatically.
 */
using BRANELOR.API;
using UnityEngine;

namespace Branelor.Movement
{
    [System.Serializable]
    public struct Path : IEntityComponent
    {
        public Vector3[] points;
        public PathPointReachedBehaviourType behaviour;
        public bool autoStart;
    }
}
