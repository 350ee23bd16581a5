/*
 * Controls a replay timeline: play, optionally from a start time, pause, or jump to a time, with
 * playhead readouts both absolute and normalized.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public interface IPlaybackSystem : IBaseSystem
    {
        void Play();
        void Play(float startTime);
        void Pause();
        void Playback(float time);

        bool isPaused { get; }
        float playhead { get; }
        float playheadMax { get; }
        float normalizedPlayhead { get; set; }

    }
}
