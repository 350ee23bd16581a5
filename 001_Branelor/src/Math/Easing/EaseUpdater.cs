/*
 * Holds the shared state of an ease: elapsed time, direction, identity and finish callbacks;
 * derived classes advance it in Update and stop it by clearing shouldUpdate.
 */
namespace Branelor.Math.Easing
{
    public abstract class EaseUpdater
    {
        protected float timePassed;
        protected bool reverse;

        public int id;
        public float duration;
        public EasingType type;
        public EasingFinishType finishType;

        public bool isFinished { get => !shouldUpdate; }

        public Entity entity;
        public OnDurationFinished onDurationFinished;
        public OnEntityDurationFinished onEntityDurationFinished;

        protected bool shouldUpdate = true;

        /// <summary>
        /// Progress fraction clamped to 0..1, e.g. 0.5 s of a 2 s duration gives 0.25; a zero
        /// duration gives 0.
        /// </summary>
        protected float k { get => duration != 0 ? MathDefines.Clamp01(timePassed / duration) : 0; }

        public abstract void Update(float dt);
    }
}
