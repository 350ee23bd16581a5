/*
 * Advances a single-value ease each frame: Update moves timePassed forward, or backward when
 * reversed, clamps it to the range zero to duration, interpolates start to target at fraction k,
 * and reports the value to the optional callbacks. On reaching an end it fires the finish
 * callbacks, then reverses, restarts or stops according to finishType. The component variant then
 * writes the current value into an entity component.
 */
namespace Branelor.Math.Easing
{
    /// <summary>
    /// A stateful class that encapsulates all the data for a 'single-value' easing action.
    /// </summary>
    public class EaseUpdater<T> : EaseUpdater
    {
        public T start;
        public T target;

        protected T current;

        public Interpolate<T> onInterpolate;

        public OnUpdate<T> onUpdate;
        public OnEntityUpdate<T> onEntityUpdate;
        public OnDurationFinished<T> onDataDurationFinished;

        public override void Update(float dt)
        {
            if (!shouldUpdate) return;

            bool finished = false;

            if (reverse)
            {
                timePassed -= dt;

                if (timePassed < 0)
                {
                    timePassed = 0;
                    finished = true;
                }
            }
            else
            {
                timePassed += dt;

                if (timePassed > duration)
                {
                    timePassed = duration;
                    finished = true;
                }
            }

            // The clamp above makes the last frame land exactly on target when going forward, or
            // on start when going back.
            current = onInterpolate(start, target, k, type);
            onUpdate?.Invoke(current);
            onEntityUpdate?.Invoke(entity, current);

            if (finished)
            {
                onDurationFinished?.Invoke(id);
                onDataDurationFinished?.Invoke(id);
                onEntityDurationFinished?.Invoke(id, entity);

                // Reverse ping-pongs between start and target; Reset loops from start; any other
                // finish type stops further updates.
                switch (finishType)
                {
                    case EasingFinishType.Reverse:
                        reverse = !reverse;
                        break;
                    case EasingFinishType.Reset:
                        timePassed = 0;
                        break;
                    default:
                        shouldUpdate = false;
                        break;
                }
            }
        }
    }
    internal class EntityCompnentEaseData<T, Component> : EaseUpdater<T> where Component : IEntityComponent
    {
        public EntityComponentSystem ecs;

        public OnEntityComponentUpdate<Component, T> onComponentUpdate;

        public override void Update(float dt)
        {
            base.Update(dt);

            // Runs even after the base has stopped updating, so the component keeps receiving the
            // last current value each frame.
            Component component = ecs.GetComponent<Component>(entity);
            component = onComponentUpdate(component, current);
            ecs.SetComponent(entity, component);
        }
    }
}
