/*
 * Serializable component holding a single float time zone value.
 */
using System;

namespace Branelor.Scenario
{
    [Serializable]
    public struct TimeZone : IEntityComponent
    {
        public float value;
    }
}
