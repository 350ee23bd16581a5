/*
 * Declares a cache of items grouped under string keys. Items come back at random, and an overload
 * can remove the item it returns.
 */
namespace Branelor
{
    public interface IGroupItemCacheSystem<Item> : IBaseSystem
    {
        void AddItem(string group, Item item);

        Item GetRandomItem(string group);
        Item GetRandomItem(string group, bool removeFromGroup);
    }
}
