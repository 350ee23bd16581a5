/*
 * Defines the callbacks an ease reports through and the system that starts, tracks and stops
 * eases. Every method that starts an ease returns an int ease id, which StopEase, IsEasing and the
 * AddOn...Finished methods take. Ease and Ease01 instead return a float from a progress value k
 * and a curve.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Math.Easing
{
    public delegate void OnUpdate<T>(T current);
    public delegate void OnEntityUpdate<T>(Entity entity, T current);
    /// <summary>
    /// The generic form has the same shape as the non-generic one, because T appears in no
    /// parameter.
    /// </summary>
    public delegate void OnDurationFinished(int easeID);
    public delegate void OnDurationFinished<T>(int easeID);
    public delegate void OnEntityDurationFinished(int easeID, Entity entity);

    /// <summary>
    /// Receives a component and the current eased value and returns a component, which lets
    /// EaseComponent drive a struct field; here Component is a type parameter that hides
    /// UnityEngine.Component.
    /// </summary>
    public delegate Component OnEntityComponentUpdate<Component, T>(Component comp, T current) where Component : IEntityComponent;
    /// <summary>
    /// Blends a toward b at fraction k, using the given curve.
    /// </summary>
    public delegate T Interpolate<T>(T a, T b, float k, EasingType type);

    public interface IEasingSystem : IBaseSystem
    {
        float Ease(float k, EasingType type);
        float Ease01(float k, EasingType type);

        void StopEase(int easeID);
        bool IsEasing(int easeID);

        int Ease(float start, float target, float duration, EasingType type, EasingFinishType finishType, OnUpdate<float> onUpdate);
        int Ease(float start, float target, float duration, EasingType type, EasingFinishType finishType, OnUpdate<float> onUpdate, OnDurationFinished onFinished);

        /// <summary>
        /// The six-argument overload makes the finish type and the local-or-world choice explicit;
        /// the shorter forms take neither.
        /// </summary>
        int EasePosition(Entity entity, Vector3 target, float duration, EasingType type);
        int EaseLocalPosition(Entity entity, Vector3 target, float duration, EasingType type);
        int EasePosition(Entity entity, Vector3 target, float duration, EasingType type, EasingFinishType finishType, bool localPosition);

        /// <summary>
        /// Offset variants take a displacement rather than a destination.
        /// </summary>
        int EasePositionOffset(Entity entity, Vector3 offset, float duration, EasingType type);
        int EasePositionOffset(Entity entity, Vector3 offset, float duration, EasingType type, EasingFinishType finishType);

        int EaseRotation(Entity entity, Quaternion target, float duration, EasingType type);
        int EaseLocalRotation(Entity entity, Quaternion target, float duration, EasingType type);
        /// <summary>
        /// Unlike the other rotation calls, the offset form takes Euler angles as a Vector3 rather
        /// than a Quaternion.
        /// </summary>
        int EaseRotationOffset(Entity entity, Vector3 offset, float duration, EasingType type, EasingFinishType finishType);
        int EaseRotation(Entity entity, Quaternion target, float duration, EasingType type, EasingFinishType finishType, bool localRotation);

        int EaseScale(Entity entity, Vector3 target, float duration, EasingType type, EasingFinishType finishType);
        int EaseScale(Entity entity, Vector3 start, Vector3 target, float duration, EasingType type, EasingFinishType finishType);
        int EaseScale(Entity entity, Vector3 start, Vector3 target, float duration, EasingType type, EasingFinishType finishType, OnDurationFinished onFinished);

        /// <summary>
        /// The int and float overloads differ only in the value type that is eased and passed to
        /// onUpdate.
        /// </summary>
        int EaseComponent<T>(Entity entity, float start, float target, float duration, EasingType type, EasingFinishType finishType, OnEntityComponentUpdate<T, float> onUpdate) where T : IEntityComponent;
        int EaseComponent<T>(Entity entity, int start, int target, float duration, EasingType type, EasingFinishType finishType, OnEntityComponentUpdate<T, int> onUpdate) where T : IEntityComponent;

        /// <summary>
        /// Attach completion callbacks to an ease id that has already been returned.
        /// </summary>
        void AddOnDurationFinished(int easeID, OnDurationFinished onFinished);
        void AddOnEntityDurationFinished(int easeID, OnEntityDurationFinished onFinished);

    }
}
