/*
 * Component easing an entity toward a target position, in world or local space.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EasePosition : IEntityComponent
    {
        public Ease ease;
        public Vector3 target;
        public bool isLocal;
    }
}
