using Branelor.Math.Easing;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that eases the current Health of an entity from 100 to 0 over 2.
    /// </summary>
    public class ExampleEasing : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            // Fetched once, since it is used only during initialization.
            IEasingSystem easingSystem = api.systemAccessor.GetSystem<IEasingSystem>();

            // Find the entity
            Entity entity = api.entitySystem.Find("Cube");

            // Ease one of the entity components (in this case Health) 
            // The Action lambda updates the component with the easing result
            easingSystem.EaseComponent<Health>(entity, 100, 0, 2, EasingType.Linear, EasingFinishType.Stop, (Health component, float value) =>
            {
                // The returned component is what gets applied, so the lambda must return the
                // changed copy.
                component.current = value;
                return component;
            });
        }
    }
}
