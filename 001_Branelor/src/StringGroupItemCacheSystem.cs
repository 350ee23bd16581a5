using System.Collections.Generic;

namespace Branelor
{
    /// <summary>
    /// Keeps strings under named groups and hands out a random one of a group; an unknown or
    /// empty group gives null.
    /// </summary>
    public class StringGroupItemCacheSystem : BaseSystem, IGroupItemCacheSystem<string>
    {
        private Dictionary<string, List<string>> m_groups = new Dictionary<string, List<string>>();

        public void AddItem(string group, string item)
        {
            if (!m_groups.TryGetValue(group, out var items))
            {
                items = new List<string>();
                m_groups.Add(group, items);
            }
            items.Add(item);
        }

        public string GetRandomItem(string group)
        {
            return GetRandomItem(group, false);
        }

        public string GetRandomItem(string group, bool removeFromGroup)
        {
            if (!m_groups.TryGetValue(group, out var items) || items.Count == 0)
                return null;

            int index = Random.Range(0, items.Count);
            string item = items[index];
            if (removeFromGroup)
                items.RemoveAt(index);
            return item;
        }
    }
}
