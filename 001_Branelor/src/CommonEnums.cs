/*
 * Shared data types: EntityQuery carries the entity array that systems iterate, Health holds an
 * entity's current and maximum health, Attachment and AttachmentTarget describe entities to
 * attach, and DisRepresentation stores seven integer fields.
 */
namespace Branelor
{   
    public struct EntityQuery
    {
        /// <summary>
        /// The systems loop over entities.Length directly, without a null check.
        /// </summary>
        public Entity[] entities;
    }

    public enum Fidelity
    {
        Low,
        Medium,
        High,
    }

    [System.Serializable]
    public struct Health : IEntityComponent
    {
        /// <summary>
        /// The systems treat current at 0 or below as dead; the alive checks require strictly more
        /// than 0.
        /// </summary>
        public float current;
        public float max;
    }

    // Entity Creation

    public enum EntityCreationMethod
    {
        Preset,
        Scene,
        Resource,
    }

    [System.Serializable]
    public struct Attachment
    {
        public EntityCreationMethod method;
        public string name;
        public Entity target; //!< will be garbage sometimes.
        public Vector3 positionOffset;
        public bool instantiateAtStart;
    }

    [System.Serializable]
    public struct AttachmentTarget : IEntityComponent
    {
        public Attachment[] attachements;
    }

    /// <summary>
    /// Maps an engine object's integer instance ID to an Entity.
    /// </summary>
    public delegate Entity GameEngineObjectToEntityConverter(int objectInstanceID);

    [System.Serializable]
    public struct DisRepresentation : IEntityComponent
    {
        public int kind;
        public int domain;
        public int country;
        public int category;
        public int subcategory;
        public int specific;
        public int extra;
    }
} // namespace Branelor
