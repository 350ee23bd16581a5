/*
 * Anything recorded at a point in time, exposing that time as a float.
 */
namespace Branelor.Gameplay
{
    public interface ISnapshot
    {
        float time { get; }
    }
}
