/*
 * Assigns a material, identified by its string name, to an entity.
 */
namespace Branelor.Rendering
{
    public interface IMaterialSystem : IBaseSystem
    {
        void SetMaterial(Entity entity, string material);
    }
}
