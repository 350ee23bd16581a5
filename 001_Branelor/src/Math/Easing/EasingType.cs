/*
 * Easing curves: Linear first, then families of three members each, always In, Out and InOut in
 * that order.
 */
namespace Branelor.Math.Easing
{
    /// <summary>
    /// Serialized Ease settings store these as numbers, so inserting a family shifts every later
    /// value: QuadraticIn is 1, CubicIn is 4, and BounceInOut is 30.
    /// </summary>
    public enum EasingType
    {
        // SECTION 1
        Linear,

        // SECTION 2
        QuadraticIn,
        QuadraticOut,
        QuadraticInOut,

        // Section 3
        CubicIn,
        CubicOut,
        CubicInOut,

        // Section 4
        QuarticIn,
        QuarticOut,
        QuarticInOut,

        QuinticIn,
        QuinticOut,
        QuinticInOut,

        SinusoidalIn,
        SinusoidalOut,
        SinusoidalInOut,

        ExponentialIn,
        ExponentialOut,
        ExponentialInOut,

        CircularIn,
        CircularOut,
        CircularInOut,

        ElasticIn,
        ElasticOut,
        ElasticInOut,

        BackIn,
        BackOut,
        BackInOut,

        BounceIn,
        BounceOut,
        BounceInOut
    }
}
