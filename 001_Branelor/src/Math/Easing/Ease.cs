/*
 * Shared easing settings: curve, finish behaviour, duration and an auto-start flag.
 */
namespace Branelor.Math.Easing
{
    [System.Serializable]
    public struct Ease
    {
        public EasingType type;
        public EasingFinishType finish;
        public float duration;
        public bool autoStart;
    }
}
