/*
 * Component easing rotation toward a target given as a Vector3, in world or local space.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EaseRotation : IEntityComponent
    {
        public Ease ease;
        public Vector3 target;
        public bool isLocal;
    }
}
