/*
 * Example entry point that finds the entity named Sunlight and wraps it in a
 * DirectionalLightTimeOfDaySystem. A UI button then sets the hour typed into an input field.
 */
using Branelor;
using Branelor.Gameplay;
using Branelor.Math;
using Branelor.UI;

public class ExampleTimeOfDay : UnityApplicationEntryPoint
{
    private Entity m_sunlight;
    private ITimeOfDaySystem m_timeOfDaySystem;

    public InputField m_hourInputField;

    public override void InitApi()
    {
        base.InitApi();

        m_sunlight = api.entitySystem.Find("Sunlight");
        m_timeOfDaySystem = AddInjectAndInitSystem<DirectionalLightTimeOfDaySystem>(new DirectionalLightTimeOfDaySystem(m_sunlight));
    }

    public void OnButtonClickSetTimeOfDay()
    {
        // Validate and convert input
        if (m_hourInputField.text != "")
        {
            // Out-of-range hours are clamped rather than rejected, so 30 becomes 23 and -5 becomes
            // 0; empty input only logs a warning.
            var hour = MathDefines.Clamp(ParseUtils.ToInt(m_hourInputField.text), 0, 23);
            m_timeOfDaySystem.SetTimeOfDay(hour);
        }
        else
        {
            Logger.LogWarning("Enter time between 0 and 23.");
        }
    }
}
