/*
 * Keeps no per-entity state. Each call fetches the entity's Animator through compSystem and
 * forwards to Unity's Animator API. Because Stop turns the Animator off, Play and CrossFade switch
 * it back on first. The parameter, trigger and layer methods leave enabled as it is.
 */
using System.Linq;
using UnityEngine;

namespace Branelor.Animation
{
    /// <summary>
    /// Drives the Animator on an entity's GameObject: states, parameters, triggers and layer
    /// weights. Stop disables the Animator and Play or CrossFade enable it again. Clip lengths come
    /// from a clip cache, by clip name.
    /// </summary>
    public class UnityMonoAnimationSystem : UnityBaseSystem, IAnimationSystem
    {
        /// <summary>
        /// May arrive null from the bootstrap, in which case Init searches the scene.
        /// </summary>
        private UnityMonoAnimationClipCacheBootstrap m_clipCache;

        public UnityMonoAnimationSystem(UnityMonoAnimationClipCacheBootstrap clipCache)
        {
            m_clipCache = clipCache;
        }

        override public void Init()
        {
            base.Init();
            // FindObjectOfType takes the first cache it finds. If the scene has none, the field
            // stays null and GetAnimationLength returns 0.
            if (m_clipCache == null)
            {
                m_clipCache = GameObject.FindObjectOfType<UnityMonoAnimationClipCacheBootstrap>();
            }
        }

        public void Play(Entity entity, string anim)
        {
            var animator = GetAnimator(entity);
            // Needed after Stop, because a disabled Animator does not update and would not show
            // the new state.
            animator.enabled = true;
            animator.Play(anim);
        }

        /// <summary>
        /// 0 when there is no cache or no clip of that name.
        /// </summary>
        public float GetAnimationLength(Entity entity, string anim)
        {
            // Matches the clip's own name, not an Animator state name. The result is the clip
            // asset's length in seconds, the same for every entity.
            var clip = m_clipCache?.GetByName(anim);
            return clip != null ? clip.length : 0f;
        }

        public void CrossFade(Entity entity, string anim, float normalizedTransitionDuration)
        {
            var animator = GetAnimator(entity);
            animator.enabled = true;
            // The transition duration is normalized, not in seconds.
            animator.CrossFade(anim, normalizedTransitionDuration);
        }

        public void Stop(Entity entity)
        {
            GetAnimator(entity).enabled = false;
        }

        public void SetParameter(Entity entity, string paramName, float value)
        {
            GetAnimator(entity).SetFloat(paramName, value);
        }

        public void SetParameter(Entity entity, string paramName, int value)
        {
            GetAnimator(entity).SetInteger(paramName, value);
        }

        public void SetParameter(Entity entity, string paramName, bool value)
        {
            GetAnimator(entity).SetBool(paramName, value);
        }

        public void ActivateTrigger(Entity entity, string triggerName)
        {
            GetAnimator(entity).SetTrigger(triggerName);
        }

        public void ResetTrigger(Entity entity, string triggerName)
        {
            GetAnimator(entity).ResetTrigger(triggerName);
        }

        public string[] GetParameters(Entity entity)
        {
            // Returns only the parameter names, in the Animator's order, without types or current
            // values.
            return GetAnimator(entity).parameters.Select(p => p.name).ToArray();
        }

        public void SetLayerWeight(Entity entity, int layer, float weight)
        {
            GetAnimator(entity).SetLayerWeight(layer, weight);
        }

        public void SetLayerWeight(Entity entity, string layer, float weight)
        {
            var animator = GetAnimator(entity);
            // For a name the Animator lacks, Unity's GetLayerIndex gives -1, and that index is
            // passed on unchanged.
            animator.SetLayerWeight(animator.GetLayerIndex(layer), weight);
        }

        private Animator GetAnimator(Entity entity)
        {
            return compSystem.GetComponent<Animator>(entity);
        }
    }
}
