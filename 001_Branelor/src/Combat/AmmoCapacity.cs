/*
 * Entity component pairing the rounds currently held with the most it can hold.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct AmmoCapacity : IEntityComponent
    {
        public int currentRounds;
        public int maxRounds;
    }
}
