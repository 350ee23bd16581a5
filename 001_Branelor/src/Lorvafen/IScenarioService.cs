/*
 * Scenario-level Lorvafen control: text and audio feedback, each with or without a target player
 * SimulationID, weather, time of day and per-player screen filters. It also looks up audio clip
 * names, human players and agents.
 */
using Branelor.Rendering;
using Branelor.Scenario;
using System;

namespace Branelor.Lorvafen
{
    public interface IScenarioService : IBaseLorvafenService
    {
        void ProvideTextFeedback(string message, float duration);
        void ProvideTextFeedback(string message, float duration, SimulationID player);
        void ProvideAudioFeedback(string audioClip);
        void ProvideAudioFeedback(string audioClip, SimulationID player);
        void SetWeather(WeatherType weather);
        void SetTimeOfDay(DateTime time);
        string[] GetAudioClips();
        SimulatedEntity[] GetHumanPlayers();
        void SetScreenFilter(SimulationID player, ScreenFilterType type);
        SimulatedEntity[] GetAgents();
    }
}
