/*
 * Entity component bounding damage between a minimum and a maximum value.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct Damage : IEntityComponent
    {
        public float min;
        public float max;
    }
}
