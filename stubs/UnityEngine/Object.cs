// Stands in for UnityEngine.Object: instance ids, names, "destroyed object == null", Instantiate, Destroy, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. A destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        private static int s_nextInstanceId;

        [NonSerialized]
        internal int m_instanceId = ++s_nextInstanceId;
        [NonSerialized]
        internal bool m_destroyed;
        [NonSerialized]
        private string m_name = "";

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value ?? ""; }
        }

        public int GetInstanceID() => m_instanceId;

        internal void NewInstanceId()
        {
            m_instanceId = ++s_nextInstanceId;
        }

        /// <summary>
        /// An object counts as null here only when the reference is null or Destroy has marked it,
        /// unlike Unity, where a component made with new (without AddComponent) also compares equal
        /// to null.
        /// </summary>
        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => m_instanceId;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>
        /// Destroys the object at the end of the frame, or t seconds later.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Runtime.QueueDestroy(obj, t);
        }

        /// <summary>
        /// Keeps a root object (and its children) alive when another scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (IsNull(go))
            {
                return;
            }
            if (go.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.m_dontDestroy = true;
        }

        public static T FindObjectOfType<T>(bool includeInactive = false) where T : Object
        {
            T[] all = FindObjectsOfType<T>(includeInactive);
            // This stub gives the first match in creation order, whereas Unity promises no
            // particular one of the matching objects.
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>
        /// Scene objects (and their components) of type T, in creation order; prefabs and other assets are not included.
        /// </summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            List<T> result = new List<T>();
            foreach (GameObject go in Runtime.SceneObjects())
            {
                if (!includeInactive && !go.activeInHierarchy)
                {
                    continue;
                }
                if (go is T g)
                {
                    result.Add(g);
                }
                foreach (Component c in go.m_components)
                {
                    if (c is T t && !c.m_destroyed)
                    {
                        result.Add(t);
                    }
                }
            }
            return result.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Cloner.Instantiate(original, null, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays = false) where T : Object
        {
            return Cloner.Instantiate(original, parent, worldPositionStays, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Cloner.Instantiate(original, null, false, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return Cloner.Instantiate(original, parent, false, position, rotation);
        }
    }
}
