/*
 * Bit flags classifying waypoints; each member is a distinct power of two, so any set of them
 * combines into one int.
 */
using System;

namespace Branelor.Movement
{
    [Flags]
    public enum WaypointSettings
    {
        None = 0,
        BluforSpawn = 1 << 0,
        OpforSpawn = 1 << 1,
        CivilianSpawn = 1 << 2,
        PlayerSpawn = 1 << 3,
        AISpawn = 1 << 4,
        Ambush = 1 << 5,
        Cover = 1 << 6,
        Check = 1 << 7,
        Attack = 1 << 8,
        Start = 1 << 9,
        End = 1 << 10,
        Flank = 1 << 11,
        FrontLocation = 1 << 12,
        /// <summary>
        /// The highest bit in use is 13 (8192); all fourteen flags together make 16383.
        /// </summary>
        CallShiftFireTrigger = 1 << 13,
    }
}
