/*
 * Declares one bool check on an entity; what counts as required is left to implementations.
 */
namespace Branelor
{
    public interface IComponentVerificationSystem : IBaseSystem
    {
        bool HasRequiredComponents(Entity entity);
    }
}
