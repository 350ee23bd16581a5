/*
 * Entity component timing a reload, with a flag set while one is running.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct ReloadTimer : IEntityComponent
    {
        public float current;
        public float duration;
        public bool isReloading;
    }
}
