/*
 * Creates a mesh and hands it back as an Entity.
 */
namespace Branelor.Rendering
{
    public interface IMeshCreationSystem : IBaseSystem
    {
        Entity CreateMesh();
    }
}
