/*
 * Declares the entity lifecycle. Entities can be created by name, by copying an existing one, with
 * components attached, or from a preset, a scene object or a resource. They can be destroyed at
 * once or after a delay in seconds. The contract also covers lookup by name, insertion from an
 * engine ID, activation, naming and a validity check.
 */
using System;

namespace Branelor
{
    /// <summary>
    /// Extends the conversion contract, so one implementation serves both entity management and the
    /// mapping between Entity and engine ID.
    /// </summary>
    public interface IEntitySystem : IEntityConversionSystem
    {
        Entity sceneRoot { get; }

        Entity Create(String name);
        Entity Create(String name, Entity parent);
        Entity Create(String name, Vector3 position, Quaternion rotation);
        Entity Create(String name, Vector3 position, Quaternion rotation, Entity parent);
        Entity Create(Entity original);
        Entity Create(Entity original, Vector3 position, Quaternion rotation);
        /// <summary>
        /// Every params component here shares one type T.
        /// </summary>
        Entity Create<T>(String name, Vector3 position, Quaternion rotation, params T[] components)
            where T : IEntityComponent;
        /// <summary>
        /// Takes components of different types.
        /// </summary>
        Entity Create(String name, Vector3 position, Quaternion rotation, params IEntityComponent[] components);
        /// <summary>
        /// These path-based overloads pick their source with an EntityCreationMethod value. The
        /// named CreateFromPreset, CreateFromScene and CreateFromResource families sit beside them.
        /// </summary>
        Entity Create(EntityCreationMethod method, String path);
        Entity Create(EntityCreationMethod method, String path, Vector3 position, Quaternion rotation, Entity parent);
        Entity Create(EntityCreationMethod method, String path, Vector3 position, Quaternion rotation);

        Entity CreateFromPreset(String presetName);
        Entity CreateFromPreset(String presetName, Vector3 position, Quaternion rotation);

        Entity CreateFromScene(String sceneEntityName, Vector3 position, Quaternion rotation);
        Entity CreateFromScene(String sceneEntityName, Entity parent);

        Entity CreateFromResource(String resourceName);
        Entity CreateFromResource(String resourceName, Vector3 position, Quaternion rotation);
        Entity CreateFromResource(String resourceName, Vector3 position, Quaternion rotation, Entity parent);

        void Destroy(Entity entity);
        /// <summary>
        /// The delay is a float count of seconds.
        /// </summary>
        void Destroy(Entity entity, float destroyAfterSeconds);

        Entity Find(String name);
        /// <summary>
        /// Takes the same int engine instance ID type that ConvertToEntity accepts.
        /// </summary>
        Entity Insert(int engineInstanceID);

        void SetActive(Entity entity, bool active);
        bool IsActive(Entity entity);

        String GetName(Entity entity);
        void SetName(Entity entity, String name);

        void DispatchAllEntities();

        /// <summary>
        /// Returns a bool for an Entity handle, so a caller can test a handle before passing it on
        /// to the other calls.
        /// </summary>
        bool IsValid(Entity entity);
    }
}
