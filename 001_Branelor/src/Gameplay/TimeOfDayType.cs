/*
 * Preset times of day accepted by ITimeOfDaySystem.SetTimeOfDay.
 */
namespace Branelor.Gameplay
{
    public enum TimeOfDayType
    {
        Morning,
        Midday,
        Afternoon,
        Night
    }
}
