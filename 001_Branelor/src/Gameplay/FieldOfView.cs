/*
 * Entity component giving a view angle, a view distance and an integer fidelity.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    [System.Serializable]
    public struct FieldOfView : IEntityComponent
    {
        public float angle;
        public float distance;
        public int fidelity;
    }
}
