using Branelor.Events;

namespace Branelor.Gameplay
{
    /// <summary>
    /// Turns a directional light, through api.transformSystem, to where the sun stands at the time
    /// of day: it rises in the east at 6:00, is overhead at 12:00, sets in the west at 18:00 and
    /// points up from below at midnight. Only the time part counts; a UTC time is first moved by
    /// timeZone hours. Also follows the SetTimeOfDay event. The presets are Morning 8:00, Midday
    /// 12:00, Afternoon 16:00 and Night 0:00.
    /// </summary>
    public class DirectionalLightTimeOfDaySystem : BaseSystem, ITimeOfDaySystem
    {
        private Entity m_light;

        public DateTime currentTime { get; private set; }
        public float timeZone { get; set; }

        public DirectionalLightTimeOfDaySystem(Entity light)
        {
            m_light = light;
        }

        public override void Init()
        {
            base.Init();
            AddEventListener<SetTimeOfDayEvent>(SimulationEventTypes.SetTimeOfDay, e => SetTimeOfDay(e.timeOfDay));
        }

        public void SetTimeOfDay(TimeOfDayType timeOfDayType)
        {
            switch (timeOfDayType)
            {
                case TimeOfDayType.Morning:
                    SetTimeOfDay(8);
                    break;
                case TimeOfDayType.Midday:
                    SetTimeOfDay(12);
                    break;
                case TimeOfDayType.Afternoon:
                    SetTimeOfDay(16);
                    break;
                case TimeOfDayType.Night:
                    SetTimeOfDay(0);
                    break;
            }
        }

        public void SetTimeOfDay(DateTime dateTime)
        {
            currentTime = dateTime;

            System.DateTime time = dateTime.dateTime;
            if (time.Kind == System.DateTimeKind.Utc)
                time = time.AddHours(timeZone);

            // 15 degrees of sun elevation an hour, 0 at 6:00; yaw -90 turns the light westward.
            float elevation = ((float)time.TimeOfDay.TotalHours - 6f) * 15f;
            api.transformSystem.SetRotation(m_light, new Vector3(elevation, -90f, 0f));
        }

        /// <summary>
        /// Today at that hour, local time.
        /// </summary>
        public void SetTimeOfDay(int hour)
        {
            SetTimeOfDay(DateTime.FromHours(hour));
        }
    }
}
