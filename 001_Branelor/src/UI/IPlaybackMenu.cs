/*
 * Playback controls for play, pause and playhead position, bound to an IPlaybackSystem supplied
 * through SetPlaybackSystem.
 */
using Branelor.Gameplay;

namespace Branelor.UI
{
    public interface IPlaybackMenu : IMenu, IUIElement
    {
        void Play();
        void Pause();
        void SetPlayhead(float value);
        void SetPlaybackSystem(IPlaybackSystem playbackSystem);
    }
}
