/*
 * Entity component timing the wait between attacks, with a flag marking an active wait.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct AttackTimer : IEntityComponent
    {
        public float current;
        public float duration;
        public bool isWaiting;
    }
}
