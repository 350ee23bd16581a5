using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;

namespace Branelor
{
    /// <summary>
    /// Meant to be a helper class for creating your own per-MonoBehaviour cache of items that are created *and added* dynamically. I.e., this isn't a central cache of Unity objects, but a cache of all Unity objects
    /// of type T that are currently existing.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class UnityListCache<T> : UnityMonoBehaviour where T : Object
    {
        public int Count
        {
            get => m_cache != null ? m_cache.Count : 0;
        }

        public bool Contains(T item)
        {
            return m_cache.Contains(item);
        }

        public bool Contains(string item)
        {
            return m_cache.Find(c => c.name == item) != null;
        }

        public T GetByName(string item)
        {
            // Null entries are skipped here, but Contains(string), Add and GetNames read .name
            // without that check.
            T val = m_cache.Find((c) => { return c != null && c.name == item; });
            if (val == null)
            {
                Logger.LogFormat("AudioClip not found: {0} ", item);
            }
            return val;
        }

        public void Add(T item)
        {
            // A second item with a name already in the list is rejected with an error and not
            // added.
            if (m_cache.Find(c => c.name == item.name) != null)
            {
                Logger.LogError(string.Format("There is already an item called \"{0}\"", item.name));
                return;
            }
            m_cache.Add(item);
        }

        public string[] GetNames()
        {
            string[] names = new string[m_cache.Count];

            for (int i = 0; i < names.Length; ++i)
            {
                names[i] = m_cache[i].name;
            }

            return names;
        }

        public List<T> m_cache = new List<T>();
    }

}
