/*
 * Entity component describing a shake: duration plus minimum and maximum force.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    [System.Serializable]
    public struct Shake : IEntityComponent
    {
        public float duration;
        public float minForce;
        public float maxForce;
    }
}
