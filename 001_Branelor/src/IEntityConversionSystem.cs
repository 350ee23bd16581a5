/*
 * Declares two-way mapping between an Entity and an int engine instance ID, plus a bulk mapping
 * call.
 */
namespace Branelor
{
    public interface IEntityConversionSystem : IBaseSystem
    {
        int ConvertToEngine(Entity entity);
        Entity ConvertToEntity(int engineInstanceID);

        void MapEngineToEntity();
    }
}
