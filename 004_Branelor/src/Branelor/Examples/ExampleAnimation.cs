/*
 * Finds one entity by name at startup and forwards trigger, float, int, bool and play requests for
 * it to the animation system under fixed parameter names.
 */
using Branelor;
using UnityEngine;

namespace Branelor.Examples {
    public class ExampleAnimation : UnityApplicationEntryPoint {
        private Entity animator;
        public string m_animatorEntity = "Cube";
        public string m_animationName = "ExampleAnimationClip";

        public override void InitApi() {
            base.InitApi();
            // Looked up once here, so the named entity has to exist when InitApi runs; every later
            // call reuses this result.
            animator = base.api.entitySystem.Find(m_animatorEntity);
        }

        public void ActivateTrigger() {
            base.api.animSystem.ActivateTrigger(animator, "ExampleTrigger");
        }

        public void SetFloatParam(string input) {
            // float.Parse throws on non-numeric text and follows the current culture's decimal
            // separator; int.Parse below likewise throws on bad input.
            base.api.animSystem.SetParameter(animator, "ExampleFloat", float.Parse(input));
        }

        public void SetIntParam(string input) {
            base.api.animSystem.SetParameter(animator, "ExampleInt", int.Parse(input));
        }

        public void SetBoolParam(bool isOn) {
            base.api.animSystem.SetParameter(animator, "ExampleBool", isOn);
        }

        public void PlayAnimation(){
            base.api.animSystem.Play(animator, m_animationName);
        }
    }
}
