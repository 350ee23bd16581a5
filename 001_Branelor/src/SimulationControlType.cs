/*
 * Enumerates the simulation control commands with explicit values 0 to 3.
 */
namespace Branelor
{
    public enum SimulationControlType
    {
        Begin = 0,
        End = 1,
        Pause = 2,
        Resume = 3
    }
}
