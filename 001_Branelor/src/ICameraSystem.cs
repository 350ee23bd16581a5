/*
 * Declares camera queries and control: conversion from screen points to rays and from world points
 * to screen points, activation and main-camera selection, field of view, and visibility tests
 * against frustums. Overloads without an Entity camera parameter leave it to the implementation
 * which camera they use.
 */
namespace Branelor
{
    public interface ICameraSystem : IBaseSystem
    {
        Ray CenterScreenPointToRay();

        Ray ScreenPointToRay(Vector3 screenPoint);

        Ray ScreenPointToRay(Entity camera, Vector3 screenPoint);

        void SetActive(Entity camera, bool activate);

        /// <summary>
        /// The bool chooses whether every other camera is deactivated as well.
        /// </summary>
        void ActivateCamera(Entity camera, bool deactivateAllOtherCameras);

        void SetMainCamera(Entity camera);

        Entity GetMainCamera();

        void SetFieldOfView(float fov);
        void SetFieldOfView(Entity camera, float fov);
        float GetFieldOfView();
        float GetFieldOfView(Entity camera);
        float GetFarClipPlane(Entity camera);

        Vector3 WorldToScreenPoint(Vector3 position);
        Vector3 WorldToScreenPoint(Entity camera, Vector3 position);

        /// <summary>
        /// Visibility tests come in two forms. One is a point check against a camera. The other
        /// checks against a Plane array the caller supplies, which can also take a sphere radius or
        /// a box size.
        /// </summary>
        bool IsInView(Vector3 position);
        bool IsInView(Entity camera, Vector3 position);
        bool IsInView(Plane[] frustumPlanes, Vector3 position);
        bool IsInView(Plane[] frustumPlanes, Vector3 position, float radius);
        bool IsInView(Plane[] frustumPlanes, Vector3 position, Vector3 size);

        /// <summary>
        /// Frustum builders return the Plane array that the IsInView overloads accept. They build
        /// it from a camera entity, or from fov, aspect, near and far together with either a view
        /// entity or an explicit position and rotation.
        /// </summary>
        Plane[] CreateFrustum(Entity camera);
        Plane[] CreateFrustum(float fov, float aspect, float near, float far, Entity viewTransform);
        Plane[] CreateFrustum(float fov, float aspect, float near, float far, Vector3 position, Quaternion rotation);
    }
}
