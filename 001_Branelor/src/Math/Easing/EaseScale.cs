/*
 * Component easing an entity's scale toward a target.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EaseScale : IEntityComponent
    {
        public Ease ease;
        public Vector3 target;
    }
}
