/*
 * Entity component timing a repair: elapsed time against total duration.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct RepairTimer : IEntityComponent
    {
        public float current;
        public float duration;
    }
}
