/*
 * Shared stop calls for the look-at systems, for one entity or for all at once.
 */
namespace Branelor
{
    public interface IStopLookAtSystem : IBaseSystem
    {
        void StopLook(Entity entity);
        void StopAll();
    }
}
