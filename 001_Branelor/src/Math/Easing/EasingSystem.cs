/*
 * Keeps started eases in a list, for run order, and in a dictionary by id, for lookup. Start gives
 * each ease the next id and adds it to both, StopEase removes it from both, and Update runs the
 * list and then sweeps out finished eases. Each starter builds an EaseUpdater whose onInterpolate
 * is one of the private Lerp or Slerp helpers, and those helpers shape their fraction with the
 * Ease curve function. Transform starters read the start value from api.transformSystem at call
 * time and hand the updater the matching setter. Components reach the same starters through
 * StartComponentEase.
 */
using System.Collections.Generic;
using Branelor.Events;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Runs every started ease once per Update, in the order they were started; ids start at 1.
    /// An ease ends when it finishes with EasingFinishType.Stop or is stopped, and is then
    /// dropped, so IsEasing turns false. Reverse and Reset eases run until stopped. Transform
    /// eases go through api.transformSystem: position and rotation in world or local space,
    /// offsets and scale in local space. Ease(k, type) applies the curve as given, Ease01 first
    /// clamps k to 0..1; Elastic and Back overshoot past the target. The Ease* components with
    /// autoStart start their ease when added (those already there at Init, at Init): EaseTarget
    /// follows the target entity's position, EasePosition2D keeps z.
    /// </summary>
    public class EasingSystem : BaseSystem, IEasingSystem
    {
        /// <summary>
        /// Last id handed out; Start pre-increments it, so ids are unique while the system lives.
        /// </summary>
        private int m_lastEaseID = 0;
        /// <summary>
        /// Run order of the live eases, kept in step with m_easesByID: an ease is in both or in
        /// neither.
        /// </summary>
        private List<EaseUpdater> m_eases = new List<EaseUpdater>();
        /// <summary>
        /// Id lookup for StopEase, IsEasing and the AddOn* methods; it also tells Update whether an
        /// ease is still live.
        /// </summary>
        private Dictionary<int, EaseUpdater> m_easesByID = new Dictionary<int, EaseUpdater>();

        public override void Init()
        {
            base.Init();

            // Only entities holding at least one of these component types are scanned;
            // StartComponentEase ignores any other component they carry.
            var easeTypes = new[] { typeof(EasePosition), typeof(EasePosition2D), typeof(EasePositionOffset), typeof(EaseRotation), typeof(EaseRotationOffset), typeof(EaseScale), typeof(EaseScaleOffset), typeof(EaseTarget) };
            // Covers components added before Init, which no EntityComponentAdded event will report
            // to this system.
            foreach (var entity in ecs.GetEntitiesWithAny(easeTypes).entities)
            {
                foreach (var component in ecs.GetComponents(entity))
                    StartComponentEase(entity, component);
            }
            // From here on, each added component goes through StartComponentEase; ones that are
            // not ease components, or have autoStart off, fall through its switch and do nothing.
            AddEventListener<EntityComponentAddedEvent<IEntityComponent>>(SimulationEventTypes.EntityComponentAdded, e => StartComponentEase(e.entity, e.component));
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            // Callbacks may start or stop eases, so a copy is run; eases stopped on the way are
            // skipped.
            foreach (var ease in m_eases.ToArray())
            {
                // An ease removed by an earlier ease's callback in this same loop is still in the
                // copied array, but it is gone from the dictionary, so it is skipped here.
                if (m_easesByID.ContainsKey(ease.id))
                    ease.Update(dt);
            }

            // A second copy is taken because StopEase removes from m_eases while this loop runs;
            // eases started by callbacks in the first loop are included, and are dropped only if
            // already finished.
            foreach (var ease in m_eases.ToArray())
            {
                if (ease.isFinished)
                    StopEase(ease.id);
            }
        }

        /// <summary>
        /// Maps a fraction k to a shaped fraction; most curves give 0 at k = 0 and 1 at k = 1, but
        /// k is not clamped here. The InOut cases double k, use the In shape below 1 and a shifted
        /// Out shape above it, and halve the result.
        /// </summary>
        public float Ease(float k, EasingType type)
        {
            // Shared by the three Back cases.
            double s;
            switch (type)
            {
                case EasingType.QuadraticIn:
                    return k * k;
                case EasingType.QuadraticOut:
                    // Example: k = 0.5 gives 0.5 * 1.5 = 0.75.
                    return k * (2f - k);
                case EasingType.QuadraticInOut:
                    // Example: k = 0.75 becomes 1.5, is not below 1, drops to 0.5, and returns
                    // -0.5 * (0.5 * -1.5 - 1) = 0.875.
                    k *= 2f;
                    if (k < 1f)
                        return 0.5f * k * k;
                    k -= 1f;
                    return -0.5f * (k * (k - 2f) - 1f);

                case EasingType.CubicIn:
                    return k * k * k;
                case EasingType.CubicOut:
                    // Example: k = 0.5 becomes -0.5, and -0.125 + 1 = 0.875.
                    k -= 1f;
                    return k * k * k + 1f;
                case EasingType.CubicInOut:
                    k *= 2f;
                    if (k < 1f)
                        return 0.5f * k * k * k;
                    k -= 2f;
                    return 0.5f * (k * k * k + 2f);

                case EasingType.QuarticIn:
                    return k * k * k * k;
                case EasingType.QuarticOut:
                    k -= 1f;
                    return 1f - k * k * k * k;
                case EasingType.QuarticInOut:
                    k *= 2f;
                    if (k < 1f)
                        return 0.5f * k * k * k * k;
                    k -= 2f;
                    return -0.5f * (k * k * k * k - 2f);

                case EasingType.QuinticIn:
                    return k * k * k * k * k;
                case EasingType.QuinticOut:
                    k -= 1f;
                    return k * k * k * k * k + 1f;
                case EasingType.QuinticInOut:
                    k *= 2f;
                    if (k < 1f)
                        return 0.5f * k * k * k * k * k;
                    k -= 2f;
                    return 0.5f * (k * k * k * k * k + 2f);

                case EasingType.SinusoidalIn:
                    return (float)(1.0 - System.Math.Cos(k * System.Math.PI / 2.0));
                case EasingType.SinusoidalOut:
                    return (float)System.Math.Sin(k * System.Math.PI / 2.0);
                case EasingType.SinusoidalInOut:
                    return (float)(0.5 * (1.0 - System.Math.Cos(System.Math.PI * k)));

                case EasingType.ExponentialIn:
                    // Pow(1024, k - 1) is 2^(10(k - 1)); at k = 0 that is 1/1024, not 0, so 0 is
                    // returned outright.
                    return k == 0f ? 0f : (float)System.Math.Pow(1024.0, k - 1.0);
                case EasingType.ExponentialOut:
                    // At k = 1 the formula gives 1 - 1/1024, so the end is pinned to exactly 1.
                    return k == 1f ? 1f : (float)(1.0 - System.Math.Pow(2.0, -10.0 * k));
                case EasingType.ExponentialInOut:
                    // Pins both ends, for the same reason as the two cases above.
                    if (k == 0f || k == 1f)
                        return k;
                    k *= 2f;
                    if (k < 1f)
                        return (float)(0.5 * System.Math.Pow(1024.0, k - 1.0));
                    return (float)(0.5 * (2.0 - System.Math.Pow(2.0, -10.0 * (k - 1.0))));

                case EasingType.CircularIn:
                    // For k outside 0..1, 1 - k * k goes negative and Math.Sqrt returns NaN;
                    // Ease01 keeps k in range.
                    return (float)(1.0 - System.Math.Sqrt(1.0 - k * k));
                case EasingType.CircularOut:
                    k -= 1f;
                    return (float)System.Math.Sqrt(1.0 - k * k);
                case EasingType.CircularInOut:
                    k *= 2f;
                    if (k < 1f)
                        return (float)(-0.5 * (System.Math.Sqrt(1.0 - k * k) - 1.0));
                    k -= 2f;
                    return (float)(0.5 * (System.Math.Sqrt(1.0 - k * k) + 1.0));

                case EasingType.ElasticIn:
                    // Without this, k = 0 would give about -1/1024 rather than 0.
                    if (k == 0f || k == 1f)
                        return k;
                    return (float)(-System.Math.Pow(2.0, 10.0 * (k - 1.0)) * System.Math.Sin((k - 1.1) * 5.0 * System.Math.PI));
                case EasingType.ElasticOut:
                    // Without this, k = 1 would give about 1 + 1/1024 rather than 1.
                    if (k == 0f || k == 1f)
                        return k;
                    return (float)(System.Math.Pow(2.0, -10.0 * k) * System.Math.Sin((k - 0.1) * 5.0 * System.Math.PI) + 1.0);
                case EasingType.ElasticInOut:
                    if (k == 0f || k == 1f)
                        return k;
                    k *= 2f;
                    if (k < 1f)
                        return (float)(-0.5 * System.Math.Pow(2.0, 10.0 * (k - 1.0)) * System.Math.Sin((k - 1.1) * 5.0 * System.Math.PI));
                    return (float)(0.5 * System.Math.Pow(2.0, -10.0 * (k - 1.0)) * System.Math.Sin((k - 1.1) * 5.0 * System.Math.PI) + 1.0);

                case EasingType.BackIn:
                    s = 1.70158;
                    // Dips below 0 before rising: k = 0.5 gives 0.25 * (2.70158 * 0.5 - 1.70158),
                    // about -0.088.
                    return (float)(k * k * ((s + 1.0) * k - s));
                case EasingType.BackOut:
                    s = 1.70158;
                    k -= 1f;
                    // Mirror of BackIn; it passes 1 before settling there.
                    return (float)(k * k * ((s + 1.0) * k + s) + 1.0);
                case EasingType.BackInOut:
                    // The InOut variant uses a larger s, so each half keeps a similar overshoot
                    // after k is doubled.
                    s = 1.70158 * 1.525;
                    k *= 2f;
                    if (k < 1f)
                        return (float)(0.5 * (k * k * ((s + 1.0) * k - s)));
                    k -= 2f;
                    return (float)(0.5 * (k * k * ((s + 1.0) * k + s) + 2.0));

                case EasingType.BounceIn:
                    // Reflects BounceOut: it runs the curve backwards in k and flips it upside
                    // down.
                    return 1f - Ease(1f - k, EasingType.BounceOut);
                case EasingType.BounceOut:
                    // Four parabola pieces with the same 7.5625 factor. The first rises from 0 to
                    // 1 at k = 1/2.75, and each later piece is a smaller arc that touches 1 again.
                    // Example: k = 0.2 gives 7.5625 * 0.04 = 0.3025.
                    if (k < 1f / 2.75f)
                        return 7.5625f * k * k;
                    if (k < 2f / 2.75f)
                    {
                        k -= 1.5f / 2.75f;
                        return 7.5625f * k * k + 0.75f;
                    }
                    if (k < 2.5f / 2.75f)
                    {
                        k -= 2.25f / 2.75f;
                        return 7.5625f * k * k + 0.9375f;
                    }
                    // At k = 1 this leaves 0.125 / 2.75, whose square times 7.5625 is 0.015625, so
                    // the result is exactly 1.
                    k -= 2.625f / 2.75f;
                    return 7.5625f * k * k + 0.984375f;
                case EasingType.BounceInOut:
                    if (k < 0.5f)
                        return Ease(k * 2f, EasingType.BounceIn) * 0.5f;
                    return Ease(k * 2f - 1f, EasingType.BounceOut) * 0.5f + 0.5f;

                default:
                    // Any type not listed is linear.
                    return k;
            }
        }

        public float Ease01(float k, EasingType type)
        {
            // Clamping first keeps the curve in its 0..1 domain; Elastic and Back can still return
            // values outside 0..1.
            return Ease(MathDefines.Clamp01(k), type);
        }

        public void StopEase(int easeID)
        {
            // An unknown or already stopped id is ignored.
            if (m_easesByID.TryGetValue(easeID, out var ease))
            {
                m_easesByID.Remove(easeID);
                m_eases.Remove(ease);
            }
        }

        public bool IsEasing(int easeID)
        {
            // The isFinished check covers an ease that finished earlier in this Update but has not
            // yet been swept, such as when it is asked from a callback.
            return m_easesByID.TryGetValue(easeID, out var ease) && !ease.isFinished;
        }

        public int Ease(float start, float target, float duration, EasingType type, EasingFinishType finishType, OnUpdate<float> onUpdate)
        {
            return Ease(start, target, duration, type, finishType, onUpdate, null);
        }

        public int Ease(float start, float target, float duration, EasingType type, EasingFinishType finishType, OnUpdate<float> onUpdate, OnDurationFinished onFinished)
        {
            // A plain value ease with no entity; Entity.Null fills the entity slot.
            return Start(new EaseUpdater<float> { start = start, target = target, onInterpolate = Lerp, onUpdate = onUpdate, onDurationFinished = onFinished }, Entity.Null, duration, type, finishType);
        }

        public int EasePosition(Entity entity, Vector3 target, float duration, EasingType type)
        {
            return EasePosition(entity, target, duration, type, EasingFinishType.Stop, false);
        }

        public int EaseLocalPosition(Entity entity, Vector3 target, float duration, EasingType type)
        {
            return EasePosition(entity, target, duration, type, EasingFinishType.Stop, true);
        }

        public int EasePosition(Entity entity, Vector3 target, float duration, EasingType type, EasingFinishType finishType, bool localPosition)
        {
            // The start is filled in below from the same space as the setter, so local and world
            // values are never mixed.
            var ease = new EaseUpdater<Vector3> { target = target, onInterpolate = Lerp };
            if (localPosition)
            {
                ease.start = api.transformSystem.GetLocalPosition(entity);
                ease.onEntityUpdate = api.transformSystem.SetLocalPosition;
            }
            else
            {
                ease.start = api.transformSystem.GetPosition(entity);
                ease.onEntityUpdate = api.transformSystem.SetPosition;
            }
            return Start(ease, entity, duration, type, finishType);
        }

        public int EasePositionOffset(Entity entity, Vector3 offset, float duration, EasingType type)
        {
            return EasePositionOffset(entity, offset, duration, type, EasingFinishType.Stop);
        }

        public int EasePositionOffset(Entity entity, Vector3 offset, float duration, EasingType type, EasingFinishType finishType)
        {
            // The target is fixed from the local position at call time, so a later move of the
            // entity does not shift it.
            Vector3 start = api.transformSystem.GetLocalPosition(entity);
            return EasePosition(entity, start + offset, duration, type, finishType, true);
        }

        public int EaseRotation(Entity entity, Quaternion target, float duration, EasingType type)
        {
            return EaseRotation(entity, target, duration, type, EasingFinishType.Stop, false);
        }

        public int EaseLocalRotation(Entity entity, Quaternion target, float duration, EasingType type)
        {
            return EaseRotation(entity, target, duration, type, EasingFinishType.Stop, true);
        }

        /// <summary>
        /// The offset is in Euler degrees and turns about the entity's own axes.
        /// </summary>
        public int EaseRotationOffset(Entity entity, Vector3 offset, float duration, EasingType type, EasingFinishType finishType)
        {
            Quaternion start = api.transformSystem.GetLocalRotation(entity);
            // Concatenate applies the offset rotation first and then the start, which gives the
            // turn about the entity's own axes described above.
            Quaternion target = Quaternion.From(System.Numerics.Quaternion.Concatenate(Quaternion.Euler(offset).ToNumerics(), start.ToNumerics()));
            return EaseRotation(entity, target, duration, type, finishType, true);
        }

        public int EaseRotation(Entity entity, Quaternion target, float duration, EasingType type, EasingFinishType finishType, bool localRotation)
        {
            // Slerp keeps the rotation on the shortest arc rather than lerping the four
            // components.
            var ease = new EaseUpdater<Quaternion> { target = target, onInterpolate = Slerp };
            if (localRotation)
            {
                ease.start = api.transformSystem.GetLocalRotation(entity);
                ease.onEntityUpdate = api.transformSystem.SetLocalRotation;
            }
            else
            {
                ease.start = api.transformSystem.GetRotation(entity);
                ease.onEntityUpdate = api.transformSystem.SetRotation;
            }
            return Start(ease, entity, duration, type, finishType);
        }

        public int EaseScale(Entity entity, Vector3 target, float duration, EasingType type, EasingFinishType finishType)
        {
            // The start is the current local scale, read now.
            return EaseScale(entity, api.transformSystem.GetLocalScale(entity), target, duration, type, finishType);
        }

        public int EaseScale(Entity entity, Vector3 start, Vector3 target, float duration, EasingType type, EasingFinishType finishType)
        {
            return EaseScale(entity, start, target, duration, type, finishType, null);
        }

        public int EaseScale(Entity entity, Vector3 start, Vector3 target, float duration, EasingType type, EasingFinishType finishType, OnDurationFinished onFinished)
        {
            var ease = new EaseUpdater<Vector3> { start = start, target = target, onInterpolate = Lerp, onEntityUpdate = api.transformSystem.SetLocalScale, onDurationFinished = onFinished };
            return Start(ease, entity, duration, type, finishType);
        }

        public int EaseComponent<T>(Entity entity, float start, float target, float duration, EasingType type, EasingFinishType finishType, OnEntityComponentUpdate<T, float> onUpdate) where T : IEntityComponent
        {
            // Works on a value of component T rather than a transform; ecs is handed over so the
            // updater can reach the component.
            var ease = new EntityCompnentEaseData<float, T> { ecs = ecs, start = start, target = target, onInterpolate = Lerp, onComponentUpdate = onUpdate };
            return Start(ease, entity, duration, type, finishType);
        }

        /// <summary>
        /// The eased value is rounded to the nearest whole number.
        /// </summary>
        public int EaseComponent<T>(Entity entity, int start, int target, float duration, EasingType type, EasingFinishType finishType, OnEntityComponentUpdate<T, int> onUpdate) where T : IEntityComponent
        {
            // Uses the int Lerp overload, so each step is rounded.
            var ease = new EntityCompnentEaseData<int, T> { ecs = ecs, start = start, target = target, onInterpolate = Lerp, onComponentUpdate = onUpdate };
            return Start(ease, entity, duration, type, finishType);
        }

        public void AddOnDurationFinished(int easeID, OnDurationFinished onFinished)
        {
            // Adds to any callback already set; an unknown id is ignored.
            if (m_easesByID.TryGetValue(easeID, out var ease))
                ease.onDurationFinished += onFinished;
        }

        public void AddOnEntityDurationFinished(int easeID, OnEntityDurationFinished onFinished)
        {
            if (m_easesByID.TryGetValue(easeID, out var ease))
                ease.onEntityDurationFinished += onFinished;
        }

        private void StartComponentEase(Entity entity, IEntityComponent component)
        {
            // Each case also requires autoStart; a component that fails its when clause matches no
            // case and nothing starts.
            switch (component)
            {
                case EasePosition c when c.ease.autoStart:
                    EasePosition(entity, c.target, c.ease.duration, c.ease.type, c.ease.finish, c.isLocal);
                    break;
                case EasePosition2D c when c.ease.autoStart:
                    // The current z comes from the same space (local or world) as the ease, so
                    // only x and y move.
                    Vector3 position = c.isLocal ? api.transformSystem.GetLocalPosition(entity) : api.transformSystem.GetPosition(entity);
                    EasePosition(entity, new Vector3(c.target.x, c.target.y, position.z), c.ease.duration, c.ease.type, c.ease.finish, c.isLocal);
                    break;
                case EasePositionOffset c when c.ease.autoStart:
                    EasePositionOffset(entity, c.offset, c.ease.duration, c.ease.type, c.ease.finish);
                    break;
                case EaseRotation c when c.ease.autoStart:
                    EaseRotation(entity, Quaternion.Euler(c.target), c.ease.duration, c.ease.type, c.ease.finish, c.isLocal);
                    break;
                case EaseRotationOffset c when c.ease.autoStart:
                    EaseRotationOffset(entity, c.offset, c.ease.duration, c.ease.type, c.ease.finish);
                    break;
                case EaseScale c when c.ease.autoStart:
                    EaseScale(entity, c.target, c.ease.duration, c.ease.type, c.ease.finish);
                    break;
                case EaseScaleOffset c when c.ease.autoStart:
                    // The start and the base of the target are the same local scale read; the
                    // target is that scale plus the offset.
                    EaseScale(entity, api.transformSystem.GetLocalScale(entity) + c.offset, c.ease.duration, c.ease.type, c.ease.finish);
                    break;
                case EaseTarget c when c.ease.autoStart:
                    // Copied into a local so the lambda below captures the target entity, not the
                    // component.
                    Entity target = c.target;
                    var ease = new EaseUpdater<Vector3>
                    {
                        start = api.transformSystem.GetPosition(entity),
                        onInterpolate = (a, b, k, type) => Lerp(a, api.transformSystem.GetPosition(target), k, type),
                        onEntityUpdate = api.transformSystem.SetPosition
                    };
                    Start(ease, entity, c.ease.duration, c.ease.type, c.ease.finish);
                    break;
            }
        }

        private int Start(EaseUpdater ease, Entity entity, float duration, EasingType type, EasingFinishType finishType)
        {
            // Pre-increment, so the first id is 1.
            ease.id = ++m_lastEaseID;
            ease.entity = entity;
            ease.duration = duration;
            ease.type = type;
            ease.finishType = finishType;
            // Both collections are filled here and emptied together in StopEase, which keeps them
            // in step.
            m_eases.Add(ease);
            m_easesByID.Add(ease.id, ease);
            return ease.id;
        }

        private float Lerp(float a, float b, float k, EasingType type)
        {
            return a + (b - a) * Ease(k, type);
        }

        private int Lerp(int a, int b, float k, EasingType type)
        {
            // Math.Round uses banker's rounding: from 0 to 5 with an eased 0.5 gives 2.5, which
            // rounds to 2.
            return (int)System.Math.Round(a + (b - a) * Ease(k, type));
        }

        private Vector3 Lerp(Vector3 a, Vector3 b, float k, EasingType type)
        {
            // With overshooting curves, the result passes b or moves back behind a.
            return a + (b - a) * Ease(k, type);
        }

        private Quaternion Slerp(Quaternion a, Quaternion b, float k, EasingType type)
        {
            // The eased fraction, not the raw k, is given to System.Numerics Slerp.
            return Quaternion.From(System.Numerics.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), Ease(k, type)));
        }
    }
}
