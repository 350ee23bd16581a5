/*
 * Builds a field-of-view display for an entity from fov and distance, with fidelity defaulting to
 * 5.
 */
namespace Branelor.UI
{
    public interface IFieldOfViewDisplaySystem : IBaseSystem
    {
        void CreateFov(Entity entity, float fov, float distance, int fidelity = 5);
        void Show(Entity entity, bool show);
        void SetDisplayMaterial(string materialName);
    }
}
