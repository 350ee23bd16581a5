/*
 * Generic entity component pairing a current count with its maximum.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct Capacity : IEntityComponent
    {
        public int current;
        public int max;
    }
}
