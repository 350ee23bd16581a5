/*
 * Raycast contract that takes no ray argument, with overloads that add distance and layer mask.
 */
namespace Branelor.Physics
{
    public interface IRaycastSystem : IBaseSystem
    {
        RaycastHit Cast();
        RaycastHit Cast(float distance);
        RaycastHit Cast(float distance, int layerMask);
    }
}
