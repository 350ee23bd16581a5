/*
 * Component easing an entity toward another target entity.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EaseTarget : IEntityComponent
    {
        public Ease ease;
        public Entity target;
    }
}
