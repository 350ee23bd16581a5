/*
 * Declares per-entity transform access. It covers world and local position and rotation, local
 * scale, direction vectors, parent and child links, look-at and child search. Rotation setters
 * take either a Quaternion or a Vector3 of Euler angles.
 */
namespace Branelor
{
    public interface ITransformSystem : IBaseSystem
    {
        Vector3 GetPosition(Entity entity);
        Vector3 GetLocalPosition(Entity entity);
        /// <summary>
        /// The combined getters return a Pair with the position in first and the rotation in
        /// second, so one call replaces two.
        /// </summary>
        Pair<Vector3, Quaternion> GetPositionAndRotation(Entity entity);
        Pair<Vector3, Quaternion> GetLocalPositionAndRotation(Entity entity);
        void SetPosition(Entity entity, Vector3 position);
        void SetLocalPosition(Entity entity, Vector3 position);

        Quaternion GetRotation(Entity entity);
        Quaternion GetLocalRotation(Entity entity);
        void SetRotation(Entity entity, Quaternion rotation);
        void SetRotation(Entity entity, Vector3 euler);
        void SetLocalRotation(Entity entity, Quaternion rotation);
        void SetLocalRotation(Entity entity, Vector3 euler);
        /// <summary>
        /// One overload takes degrees per axis in a Vector3. The other takes an axis plus a single
        /// angle in degrees.
        /// </summary>
        void Rotate(Entity entity, Vector3 degrees);
        void Rotate(Entity entity, Vector3 axis, float degrees);

        /// <summary>
        /// Only local scale is exposed; there is no world-scale accessor here.
        /// </summary>
        Vector3 GetLocalScale(Entity entity);
        void SetLocalScale(Entity entity, Vector3 scale);

        /// <summary>
        /// Forward, right and up each have a getter and a setter that take a Vector3.
        /// </summary>
        Vector3 GetForwardDirection(Entity entity);
        void SetForwardDirection(Entity entity, Vector3 forward);
        Vector3 GetRightDirection(Entity entity);
        void SetRightDirection(Entity entity, Vector3 right);
        Vector3 GetUpDirection(Entity entity);
        void SetUpDirection(Entity entity, Vector3 up);

        Entity GetParent(Entity entity);
        void SetParent(Entity entity, Entity parent);

        int GetNumChildren(Entity entity);
        Entity[] GetChildren(Entity entity);
        /// <summary>
        /// Unlike GetNumChildren, which returns a count, these return arrays of child entities.
        /// </summary>
        Entity[] GetChildrenRecursively(Entity entity);

        void LookAt(Entity entity, Vector3 position);
        void LookAt(Entity entity, Entity target);

        Entity FindChild(Entity entity, string childName);
        /// <summary>
        /// The first Entity is the one being tested against, and the second is the candidate child.
        /// </summary>
        bool IsChildOf(Entity entity, Entity potentialChild);
    }
}
