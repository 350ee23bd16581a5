/*
 * Component easing an entity by a positional offset.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EasePositionOffset : IEntityComponent
    {
        public Ease ease;
        public Vector3 offset;
    }
}
