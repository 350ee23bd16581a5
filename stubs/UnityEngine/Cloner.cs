// Stands in for the engine's object cloning behind Instantiate: copies a hierarchy and its serialized fields.
#pragma warning disable SYSLIB0050
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Clones objects. Fields are copied as Unity serializes them (public or [SerializeField], not static, readonly or
    /// [NonSerialized]; stand-in component fields all); references to objects inside the cloned hierarchy point to the clones,
    /// and so do the listeners of events (the inspector's wiring) that call them.
    /// </summary>
    internal static class Cloner
    {
        private static readonly Assembly s_standIn = typeof(Cloner).Assembly;

        internal static T Instantiate<T>(T original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = (Object)CloneObject(original, new Dictionary<Object, Object>());
                copy.NewInstanceId();
                copy.name = original.name + "(Clone)";
                return (T)copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            Runtime.BeginDefer();
            GameObject clone;
            try
            {
                clone = CloneTree(source, map);
                CopyFields(map);
                clone.name = source.name + "(Clone)";
                Transform t = clone.transform;
                if (position == null && (parent == null || worldPositionStays))
                {
                    position = source.transform.position;
                    rotation = source.transform.rotation;
                }
                if (parent != null)
                {
                    t.SetParent(parent, false);
                }
                if (position != null)
                {
                    t.position = position.Value;
                    t.rotation = rotation.Value;
                }
            }
            finally
            {
                Runtime.EndDefer();
            }
            return (T)map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go.m_activeSelf = source.m_activeSelf;
            go.tag = source.tag;
            go.layer = source.layer;
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.m_localPosition = source.transform.m_localPosition;
            go.transform.m_localRotation = source.transform.m_localRotation;
            go.transform.m_localScale = source.transform.m_localScale;
            foreach (Component c in source.m_components)
            {
                if (!(c is Transform) && !c.m_destroyed)
                {
                    map[c] = Runtime.AddComponent(go, c.GetType(), false);
                }
            }
            foreach (Transform child in source.transform.m_children)
            {
                GameObject childClone = CloneTree(child.m_gameObject, map);
                childClone.transform.m_parent = go.transform;
                go.transform.m_children.Add(childClone.transform);
            }
            return go;
        }

        private static void CopyFields(Dictionary<Object, Object> map)
        {
            foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
                }
            }
        }

        private static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
        {
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0)
                    {
                        continue;
                    }
                    bool standIn = t.Assembly == s_standIn;
                    if (!standIn && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                    {
                        continue;
                    }
                    object value = f.GetValue(from);
                    if (!standIn && !IsSerializable(value))
                    {
                        continue;
                    }
                    f.SetValue(to, CloneValue(value, map));
                }
            }
        }

        private static bool IsSerializable(object value)
        {
            if (value == null || value is Object || value is string)
            {
                return true;
            }
            Type t = value.GetType();
            // Any struct counts as serializable here, and so does any array or generic list
            // whatever its element type. Unity copies a custom struct only when it is marked
            // [Serializable], and it skips jagged arrays and lists of lists. In Unity such fields
            // on a script keep the clone's own initial values; here they are copied.
            return t.IsPrimitive || t.IsEnum || t.IsValueType || t.IsArray || value is IList && t.IsGenericType || (t.Attributes & TypeAttributes.Serializable) != 0 && !(value is Delegate);
        }

        private static object CloneValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string)
            {
                return value;
            }
            if (value is Delegate call)
            {
                // An inspector-wired listener on an object of the hierarchy calls the clone of that object.
                return call.Target is Object target && map.TryGetValue(target, out Object clone) ? Delegate.CreateDelegate(call.GetType(), clone, call.Method) : value;
            }
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || t.Assembly == s_standIn && t.IsValueType)
            {
                return value;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CloneValue(array.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && t.IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in list)
                {
                    copy.Add(CloneValue(item, map));
                }
                return copy;
            }
            if (value is IDictionary && t.IsGenericType)
            {
                // A generic dictionary becomes a new dictionary built from the original's entries,
                // with keys and values shared rather than cloned. Unity does not serialize
                // dictionaries, so there the clone keeps whatever dictionary its own field
                // initializer made.
                return Activator.CreateInstance(t, value);
            }
            if (t.IsValueType || (t.Attributes & TypeAttributes.Serializable) != 0 && t.Namespace?.StartsWith("System") != true)
            {
                return CloneObject(value, map);
            }
            return value;
        }

        private static object CloneObject(object value, Dictionary<Object, Object> map)
        {
            Type t = value.GetType();
            object copy = t.IsValueType ? RuntimeHelpers.GetObjectValue(value)
                : t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null
                ? RuntimeHelpers.GetUninitializedObject(t) : Activator.CreateInstance(t, true);
            CopyFields(value, copy, t, map);
            return copy;
        }
    }
}
