/*
 * Entity component tracking current durability against its integer maximum.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct Durability : IEntityComponent
    {
        public int current;
        public int max;
    }
}
