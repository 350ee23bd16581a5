// Stands in for UnityEngine.ScriptableObject: a data asset that is not attached to a GameObject.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A data object that lives outside the scene.
    /// </summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }
}
