/*
 * Entity component holding integer current and maximum health.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public struct HealthInt : IEntityComponent
    {
        public int current;
        public int max;
    }
}
