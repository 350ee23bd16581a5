/*
 * Entity component holding a suppression value plus the threshold, distance and recovery rate tied
 * to it.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct Suppression : IEntityComponent
    {
        public float value;
        public float threshold;
        public float distance;
        public float recoveryRate;
    }
}
