/*
 * Component easing rotation by an offset Vector3.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EaseRotationOffset : IEntityComponent
    {
        public Ease ease;
        public Vector3 offset;
    }
}
