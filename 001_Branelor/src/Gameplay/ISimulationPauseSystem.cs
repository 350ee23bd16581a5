/*
 * Pauses or resumes the simulation and reports whether it is paused.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public interface ISimulationPauseSystem : IBaseSystem
    {
        bool isPaused { get; }
        void Pause(bool pause);
    }
}
