/*
 * Eases the Health component of the entity named Cube along a linear curve, using the Destroy
 * finish type.
 */
namespace Branelor.Examples
{
    using Branelor.Math.Easing;
    using UnityEngine;

    public class ExampleEasing : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            IEasingSystem easingSystem = api.systemAccessor.GetSystem<IEasingSystem>();

            Entity entity = api.entitySystem.Find("Cube");
            // The lambda writes each eased value into current and returns the updated component.
            easingSystem.EaseComponent(entity, 100.0f, 0, 2, EasingType.Linear, EasingFinishType.Destroy, (Health h, float t) => { h.current = t; return h; });
        }
    }
}
