/*
 * Declares per-entity animation control with clips, parameters and triggers all named by strings.
 * Parameter setters are overloaded on the value type (float, int or bool). Triggers have separate
 * activate and reset calls. Layer weight can be set by layer index or by layer name.
 */
namespace Branelor.Animation
{
    /// <summary>
    /// Has only two members; none of the interface methods below take this enum, since they use
    /// string names instead.
    /// </summary>
    public enum AnimationType
    {
        Idle00,
        Idle01
    }

    public interface IAnimationSystem : IBaseSystem
    {
        void Play(Entity entity, string anim);
        float GetAnimationLength(Entity entity, string anim);
        void CrossFade(Entity entity, string anim, float normalizedTransitionDuration);
        void Stop(Entity entity);

        void SetParameter(Entity entity, string paramName, float value);
        void SetParameter(Entity entity, string paramName, int value);
        void SetParameter(Entity entity, string paramName, bool value);
        void ActivateTrigger(Entity entity, string triggerName);
        void ResetTrigger(Entity entity, string triggerName);
        string[] GetParameters(Entity entity);

        void SetLayerWeight(Entity entity, int layer, float weight);
        void SetLayerWeight(Entity entity, string layer, float weight);
    }
}
