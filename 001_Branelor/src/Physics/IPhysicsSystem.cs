/*
 * Physics query contract with single-hit and all-hit raycasts from an explicit ray, the mouse
 * position or the screen center, plus a sphere overlap test and a sphere cast. Overloads add, in
 * order, a maximum distance, a layer mask and, for the screen center only, a camera entity.
 */
namespace Branelor.Physics
{
    public interface IPhysicsSystem : IBaseSystem
    {
        RaycastHit Raycast(Ray ray);
        RaycastHit Raycast(Ray ray, float distance);
        RaycastHit Raycast(Ray ray, float distance, int layermask);
        RaycastHit RaycastFromMousePosition();
        RaycastHit RaycastFromMousePosition(float distance);
        RaycastHit RaycastFromMousePosition(float distance, int layermask);
        RaycastHit RaycastFromScreenCenter();
        RaycastHit RaycastFromScreenCenter(float distance);
        RaycastHit RaycastFromScreenCenter(float distance, int layermask);
        RaycastHit RaycastFromScreenCenter(float distance, Entity camera);
        RaycastHit RaycastFromScreenCenter(float distance, int layermask, Entity camera);
        /// <summary>
        /// The RaycastAll family returns every hit along the ray as an array instead of one
        /// RaycastHit.
        /// </summary>
        RaycastHit[] RaycastAll(Ray ray);
        RaycastHit[] RaycastAll(Ray ray, float distance);
        RaycastHit[] RaycastAll(Ray ray, float distance, int layermask);
        RaycastHit[] RaycastAllFromMousePosition();
        RaycastHit[] RaycastAllFromMousePosition(float distance);
        RaycastHit[] RaycastAllFromMousePosition(float distance, int layermask);
        RaycastHit[] RaycastAllFromScreenCenter();
        RaycastHit[] RaycastAllFromScreenCenter(float distance);
        RaycastHit[] RaycastAllFromScreenCenter(float distance, int layermask);
        /// <summary>
        /// Tests a sphere against the masked layers, and includeTriggers decides whether trigger
        /// colliders count.
        /// </summary>
        bool CheckSphere(Vector3 position, float radius, int layermask, bool includeTriggers);
        /// <summary>
        /// Sweeps a sphere of the given radius along the ray and returns a single hit.
        /// </summary>
        RaycastHit SphereCast(Ray ray, float radius, float distance, int layermask);
    }
}
