/*
 * What an ease does at its end: stop, reverse or reset.
 */
namespace Branelor.Math.Easing
{

    public enum EasingFinishType
    {
        Stop,
        Reverse,
        Reset
    }
}
