/*
 * Finds an animator entity by name at startup. Public methods then fire a trigger, set float, int
 * and bool parameters, or play the configured clip on that entity.
 */
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleAnimation : UnityApplicationEntryPoint
    {
        public string m_animatorEntity = "Cube";
        public string m_animationName = "ExampleAnimationClip";

        private Entity animator;

        public override void InitApi()
        {
            base.InitApi();

            // Every method below acts on this entity, so InitApi must have run before any of them
            // is called.
            animator = api.entitySystem.Find(m_animatorEntity);
        }

        public void ActivateTrigger()
        {
            api.animSystem.ActivateTrigger(animator, "ExampleTrigger");
        }

        public void SetFloatParam(string input)
        {
            // float.Parse uses the current culture and throws on text such as "" or "abc". For
            // example, "2.5" sets 2.5 where the decimal separator is a dot.
            api.animSystem.SetParameter(animator, "ExampleFloat", float.Parse(input));
        }

        public void SetIntParam(string input)
        {
            // int.Parse throws on non-integer text, so "3.0" fails while "3" sets 3.
            api.animSystem.SetParameter(animator, "ExampleInt", int.Parse(input));
        }

        public void SetBoolParam(bool isOn)
        {
            api.animSystem.SetParameter(animator, "ExampleBool", isOn);
        }

        public void PlayAnimation()
        {
            api.animSystem.Play(animator, m_animationName);
        }
    }
}
