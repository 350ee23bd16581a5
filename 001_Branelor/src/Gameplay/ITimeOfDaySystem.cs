/*
 * Sets the time of day by preset, full DateTime or hour, and exposes the current time and a
 * settable time zone.
 */
using UnityEngine;
using BRANELOR.API;
using System;

namespace Branelor.Gameplay
{
    public interface ITimeOfDaySystem : IBaseSystem
    {
        void SetTimeOfDay(TimeOfDayType timeOfDayType);
        void SetTimeOfDay(DateTime dateTime);
        void SetTimeOfDay(int hour);

        DateTime currentTime { get; }
        float timeZone { get; set; }
    }
}
