/*
 * Starts, stops and queries playback of a particle effect entity.
 */
namespace Branelor.Rendering
{
    public interface IParticleEffectSystem : IBaseSystem
    {
        void Play(Entity effect);
        void Stop(Entity effect);
        bool IsPlaying(Entity effect);
    }
}
