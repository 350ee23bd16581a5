/*
 * 2D counterpart of EasePosition, with a Vector2 target and a local flag.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct EasePosition2D : IEntityComponent
    {
        public Ease ease;
        public Vector2 target;
        public bool isLocal;
    }
}
