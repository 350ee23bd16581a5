/*
 * Entity component timing a malfunction: elapsed time against total duration.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct MalfunctionTimer : IEntityComponent
    {
        public float current;
        public float duration;
    }
}
