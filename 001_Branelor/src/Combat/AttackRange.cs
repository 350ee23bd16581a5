/*
 * Entity component bounding attack distance between a minimum and a maximum.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct AttackRange : IEntityComponent
    {
        public float min;
        public float max;
    }
}
