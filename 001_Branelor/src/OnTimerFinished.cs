/*
 * Declares a callback delegate that receives a float duration and returns nothing.
 */
namespace Branelor
{
    public delegate void OnTimerFinished(float duration);
}
