// Stands in for UnityEngine.Resources: assets the host registered by path.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Loads assets registered with <see cref="Host.AddResource"/>; a component type finds that component on a prefab.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null || !Runtime.s_resources.TryGetValue(path, out Object asset) || Object.IsNull(asset))
            {
                return null;
            }
            if (systemTypeInstance.IsInstanceOfType(asset))
            {
                return asset;
            }
            return asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance) ? go.GetComponent(systemTypeInstance) : null;
        }
    }
}
