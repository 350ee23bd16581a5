/*
 * Declares audio playback by clip name; Play returns an Entity, and Stop and IsPlaying accept an
 * Entity source.
 */
namespace Branelor.Audio
{
    public interface IAudioSystem : IBaseSystem
    {
        Entity Play(string clip);
        Entity Play(Entity source, string clip);
        void PlayAtPosition(string clip, Vector3 position);
        void Stop(Entity source);
        bool IsPlaying(Entity source);
        string[] GetClips();
    }
}
