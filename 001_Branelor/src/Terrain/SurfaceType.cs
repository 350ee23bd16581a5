/*
 * Terrain surface kinds, valued by member order from Dirt 0 to Snow 5.
 */
namespace Branelor.Terrain
{
    public enum SurfaceType
    {
        Dirt,
        Sand,
        Grass,
        Concrete,
        Wood,
        Snow
    }
}
