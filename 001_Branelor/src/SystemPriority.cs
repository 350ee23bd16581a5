/*
 * Named priority ints for IBaseSystem.priority: High is -50, Normal is 0 and Low is 50.
 */
namespace Branelor
{
    public enum SystemPriority
    {
        High = -50,
        Normal = 0,
        Low = 50
    }
}
