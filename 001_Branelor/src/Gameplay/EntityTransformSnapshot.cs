/*
 * Position and rotation of one entity, keyed by an integer simID.
 */
using UnityEngine;

namespace Branelor.Gameplay
{
    [System.Serializable]
    public struct EntityTransformSnapshot
    {
        public int simID;
        public Vector3 position;
        public Quaternion rotation;
    }
}
