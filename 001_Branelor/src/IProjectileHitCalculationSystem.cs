/*
 * Declares hit queries for a weapon entity along a fire Ray, each returning a RaycastHit.
 */
namespace Branelor
{
    public interface IProjectileHitCalculationSystem : IBaseSystem
    {
        RaycastHit GetHit(Entity weapon, Ray fireDirection);
        RaycastHit GetInstantProjectileHit(Entity weapon, Ray fireDirection);
    }
}
