// Stands in for UnityEngine.AnimationClip: a named clip of some length; no curves.
namespace UnityEngine
{
    /// <summary>
    /// An animation clip; only its name and length matter here. The host sets the length of the clips it builds.
    /// </summary>
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }
}
