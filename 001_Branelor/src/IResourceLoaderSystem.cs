/*
 * Declares resource loading that is generic over the engine's base object type and entity type, so
 * the contract itself names no engine type. It loads from a file or by entity name, loads entities
 * from a scene, and lists the available entity resources.
 */
namespace Branelor
{
    public interface IResourceLoaderSystem<EngineObjectType, EngineEntityType> : IBaseSystem
    {
        T LoadResourceFromFile<T>(string resource) where T : EngineObjectType;
        EngineEntityType LoadEntity(string entityName);
        EngineEntityType LoadEntityFromScene(string entityName);
        string[] GetAvailableEntityResources();
    }
}
