/*
 * Component easing an entity's scale by an offset.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EaseScaleOffset : IEntityComponent
    {
        public Ease ease;
        public Vector3 offset;
    }
}
