/*
 * Binds a named sound effect to a simulation event type, played flat (2D) or located at an entity
 * (3D).
 */
using UnityEngine;
using BRANELOR.API;

using Branelor.Events;

namespace Branelor.Audio
{
    public interface IEventSoundEffectPlayerSystem : IBaseSystem
    {
        void AddEventSoundEffect2D(SimulationEventTypes eventType, string sfx);
        void AddEventSoundEffect3D(SimulationEventTypes eventType, string sfx, Entity sfxLocationEntity);
    }
}
