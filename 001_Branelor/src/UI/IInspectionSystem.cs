/*
 * Starts or stops inspecting an entity.
 */
namespace Branelor.UI
{
    public interface IInspectionSystem : IBaseSystem
    {
        void Inspect(Entity entity);
        void Ignore(Entity entity);
    }
}
