/*
 * Enumerates the weather kinds with explicit values 0 to 3.
 */
namespace Branelor
{
    public enum WeatherType
    {
        Clear = 0,
        Fog = 1,
        Overcast = 2,
        Rain = 3
    }
}
