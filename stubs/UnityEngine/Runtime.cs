// Stands in for the engine's player loop: object registry, component lifecycle, messages, coroutines, destroys, scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The runtime behind the stand-in; the host drives it through <see cref="Host"/>.
    /// </summary>
    internal static class Runtime
    {
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<Component> s_components = new List<Component>();
        private static readonly List<Component> s_pending = new List<Component>();
        private static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly Dictionary<Type, int> s_order = new Dictionary<Type, int>();
        private static readonly Dictionary<Type, int> s_orderOfType = new Dictionary<Type, int>();
        private static readonly Dictionary<(Type, string, Type), MethodInfo> s_methods = new Dictionary<(Type, string, Type), MethodInfo>();
        internal static readonly Dictionary<string, Action> s_sceneBuilders = new Dictionary<string, Action>();
        internal static readonly List<string> s_sceneNames = new List<string>();
        internal static readonly Dictionary<string, Object> s_resources = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        internal static readonly List<Action> s_actions = new List<Action>();
        internal static Scene s_activeScene;
        internal static string s_pendingScene;
        internal static bool s_quit;
        private static int s_sceneHandle;
        private static int s_deferDepth;
        private static int s_assetDepth;

        internal static bool buildingAsset => s_assetDepth > 0;

        internal static void Register(GameObject go)
        {
            s_objects.Add(go);
        }

        /// <summary>
        /// Live objects that are not assets, in creation order.
        /// </summary>
        internal static IEnumerable<GameObject> SceneObjects()
        {
            return s_objects.Where(go => !go.m_destroyed && !go.m_asset).ToArray();
        }

        internal static GameObject[] SceneRoots()
        {
            return s_objects.Where(go => !go.m_destroyed && !go.m_asset && !go.m_dontDestroy && go.transform.parent == null).ToArray();
        }

        // ---- components and lifecycle ----

        internal static Component AddComponent(GameObject go, Type type, bool addRequired)
        {
            if (type == typeof(Transform))
            {
                return go.transform;
            }
            if (type == null || type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError("AddComponent asking for invalid type " + type);
                return null;
            }
            if (addRequired)
            {
                foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                {
                    // Only the first type named by each RequireComponent attribute is added here,
                    // while Unity adds every type the attribute names, up to three.
                    Type t = req.m_Type0;
                    if (t != null && !t.IsAbstract && go.GetComponent(t) == null)
                    {
                        AddComponent(go, t, true);
                    }
                }
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = go;
            go.m_components.Add(c);
            s_components.Add(c);
            if (s_deferDepth > 0)
            {
                c.m_pending = true;
                s_pending.Add(c);
            }
            else
            {
                Refresh(c);
            }
            return c;
        }

        internal static void BeginDefer()
        {
            s_deferDepth++;
        }

        /// <summary>
        /// Ends a deferred section; at the outermost end, wakes the components added meanwhile, in execution order.
        /// </summary>
        internal static void EndDefer()
        {
            if (--s_deferDepth > 0)
            {
                return;
            }
            Component[] batch = Sorted(s_pending);
            s_pending.Clear();
            foreach (Component c in batch)
            {
                c.m_pending = false;
            }
            foreach (Component c in batch)
            {
                Refresh(c);
            }
        }

        internal static GameObject BuildAsset(Func<GameObject> build)
        {
            s_assetDepth++;
            try
            {
                GameObject go = build();
                foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
                {
                    t.m_gameObject.m_asset = true;
                }
                return go;
            }
            finally
            {
                s_assetDepth--;
            }
        }

        /// <summary>
        /// Brings a component's lifecycle in line with its object: Awake once active, then OnEnable/OnDisable as it
        /// becomes enabled and active or not.
        /// </summary>
        internal static void Refresh(Component c)
        {
            if (c.m_destroyed || c.m_pending)
            {
                return;
            }
            GameObject go = c.m_gameObject;
            bool active = !go.m_asset && !go.m_destroyed && go.activeInHierarchy;
            if (active && !c.m_awoken)
            {
                c.m_awoken = true;
                Send(c, "Awake");
                if (c.m_destroyed)
                {
                    return;
                }
                active = go.activeInHierarchy;
            }
            bool enable = active && c.m_awoken && c.isEnabledForMessages;
            if (enable != c.m_enabledState)
            {
                c.m_enabledState = enable;
                Send(c, enable ? "OnEnable" : "OnDisable");
            }
            if (!active && c is MonoBehaviour mb)
            {
                StopCoroutines(mb, null, true);
            }
        }

        internal static void RefreshTree(GameObject root)
        {
            foreach (Component c in root.GetComponentsInChildren<Component>(true))
            {
                Refresh(c);
            }
        }

        internal static void SetExecutionOrder(Type type, int order)
        {
            s_order[type] = order;
            s_orderOfType.Clear();
        }

        private static int Order(Component c)
        {
            Type type = c.GetType();
            if (!s_orderOfType.TryGetValue(type, out int order))
            {
                for (Type t = type; t != null && !s_order.TryGetValue(t, out order); t = t.BaseType)
                {
                }
                s_orderOfType[type] = order;
            }
            return order;
        }

        private static Component[] Sorted(IEnumerable<Component> components)
        {
            return components.OrderBy(Order).ThenBy(c => c.m_instanceId).ToArray();
        }

        // ---- messages ----

        private static MethodInfo FindMethod(Type type, string name, Type argType)
        {
            if (s_methods.TryGetValue((type, name, argType), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
            {
                MethodInfo none = null, one = null;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0)
                    {
                        none = m;
                    }
                    else if (ps.Length == 1 && argType != null && ps[0].ParameterType.IsAssignableFrom(argType))
                    {
                        one = m;
                    }
                }
                if (one != null || none != null)
                {
                    found = one ?? none;
                    break;
                }
            }
            s_methods[(type, name, argType)] = found;
            return found;
        }

        /// <summary>
        /// Calls the most-derived method of that name; an exception is logged and does not stop the frame.
        /// </summary>
        internal static void Send(Component c, string message, object arg = null)
        {
            MethodInfo m = FindMethod(c.GetType(), message, arg?.GetType());
            if (m == null)
            {
                return;
            }
            try
            {
                object result = m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null);
                // Any message whose method returns an IEnumerator is started as a coroutine here,
                // Awake and Update included, while Unity lets only some messages, such as Start,
                // act as coroutines.
                if (result is IEnumerator routine && c is MonoBehaviour mb)
                {
                    StartCoroutine(mb, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        /// <summary>
        /// Sends a message to every awake component of the object.
        /// </summary>
        internal static void SendToObject(GameObject go, string message, object arg)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (c.m_awoken && !c.m_destroyed)
                {
                    Send(c, message, arg);
                }
            }
        }

        private static void SendToAll(Component[] components, string message, bool started)
        {
            foreach (Component c in components)
            {
                if (started && !c.m_started && c.m_enabledState)
                {
                    c.m_started = true;
                    Send(c, message);
                }
                else if (!started && c.m_started && c.m_enabledState && !c.m_destroyed)
                {
                    Send(c, message);
                }
            }
        }

        // ---- frame ----

        internal static bool Step()
        {
            Input.BeginFrame();
            Action[] actions = s_actions.ToArray();
            s_actions.Clear();
            foreach (Action a in actions)
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            Component[] components = Sorted(s_components);
            SendToAll(components, "Start", true);
            // FixedUpdate is sent exactly once per step here, while Unity calls it zero or more
            // times per frame depending on how much time the fixed timestep has to cover.
            SendToAll(components, "FixedUpdate", false);
            Physics.Step();
            SendToAll(components, "Update", false);
            RunCoroutines(false);
            SendToAll(components, "LateUpdate", false);
            RunCoroutines(true);
            ProcessDestroyQueue();
            if (s_pendingScene != null)
            {
                string scene = s_pendingScene;
                s_pendingScene = null;
                LoadSceneNow(scene);
            }
            Time.Advance();
            return !s_quit;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_owner = owner, m_routine = routine };
            co.m_stack.Push(routine);
            s_coroutines.Add(co);
            Advance(co);
            return co;
        }

        /// <summary>
        /// Stops the owner's coroutines: all of them, or the one given as a Coroutine or as its IEnumerator.
        /// </summary>
        internal static void StopCoroutines(MonoBehaviour owner, object which, bool all = false)
        {
            foreach (Coroutine co in s_coroutines)
            {
                if (co.m_owner == (object)owner && (all || which != null && (co == which || co.m_routine == which)))
                {
                    co.m_done = true;
                }
            }
        }

        private static void Advance(Coroutine co)
        {
            while (!co.m_done)
            {
                if (co.m_stack.Count == 0 || co.m_owner.m_destroyed)
                {
                    co.m_done = true;
                    return;
                }
                IEnumerator top = co.m_stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.m_done = true;
                    return;
                }
                if (!moved)
                {
                    co.m_stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    co.m_stack.Push(nested);
                    continue;
                }
                co.m_wait = y;
                co.m_waitFrame = Time.frameCount;
                if (y is WaitForSeconds w)
                {
                    co.m_resumeAt = Time.time + w.m_seconds;
                }
                return;
            }
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done)
                {
                    continue;
                }
                bool ready;
                if (co.m_wait is WaitForEndOfFrame)
                {
                    ready = endOfFrame;
                }
                else if (endOfFrame)
                {
                    ready = false;
                }
                else if (co.m_wait is Coroutine other)
                {
                    ready = other.m_done;
                }
                else
                {
                    // Any other yielded value waits for the Update of a later frame, so
                    // WaitForFixedUpdate resumes here after Update, not after the next FixedUpdate
                    // as in Unity.
                    ready = co.m_waitFrame < Time.frameCount && (!(co.m_wait is WaitForSeconds) || Time.time >= co.m_resumeAt);
                }
                if (ready)
                {
                    Advance(co);
                }
            }
            s_coroutines.RemoveAll(co => co.m_done);
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (!Object.IsNull(obj))
            {
                s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
            }
        }

        private static void ProcessDestroyQueue()
        {
            foreach (KeyValuePair<Object, float> entry in s_destroyQueue.ToArray())
            {
                if (entry.Value <= Time.time)
                {
                    s_destroyQueue.Remove(entry);
                    DestroyNow(entry.Key);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            if (obj is GameObject go)
            {
                DestroyGameObject(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                if (c.m_enabledState)
                {
                    c.m_enabledState = false;
                    Send(c, "OnDisable");
                }
                if (c.m_awoken)
                {
                    Send(c, "OnDestroy");
                }
                Forget(c);
                c.m_gameObject.m_components.Remove(c);
                s_components.Remove(c);
            }
            else
            {
                obj.m_destroyed = true;
            }
        }

        private static void DestroyGameObject(GameObject root)
        {
            Component[] comps = root.GetComponentsInChildren<Component>(true);
            foreach (Component c in comps)
            {
                if (c.m_enabledState && !c.m_destroyed)
                {
                    c.m_enabledState = false;
                    Send(c, "OnDisable");
                }
            }
            foreach (Component c in comps)
            {
                if (c.m_awoken && !c.m_destroyed)
                {
                    Send(c, "OnDestroy");
                }
            }
            foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
            {
                foreach (Component c in t.m_gameObject.m_components)
                {
                    Forget(c);
                }
                t.m_gameObject.m_destroyed = true;
            }
            root.transform.m_parent?.m_children.Remove(root.transform);
            s_objects.RemoveAll(go => go.m_destroyed);
            s_components.RemoveAll(c => c.m_destroyed);
        }

        private static void Forget(Component c)
        {
            c.m_destroyed = true;
            s_pending.Remove(c);
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, null, true);
            }
        }

        // ---- scenes ----

        internal static void UnloadScene()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                GameObject[] roots = SceneRoots();
                if (roots.Length == 0)
                {
                    break;
                }
                foreach (GameObject go in roots)
                {
                    DestroyNow(go);
                }
            }
        }

        /// <summary>
        /// Destroys the current scene's objects (not those kept by DontDestroyOnLoad), then builds the named scene with
        /// Awake and OnEnable deferred until the builder returns.
        /// </summary>
        internal static bool LoadSceneNow(string name)
        {
            if (name == null || !s_sceneBuilders.TryGetValue(name, out Action build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return false;
            }
            UnloadScene();
            s_activeScene = new Scene(++s_sceneHandle, name, s_sceneNames.IndexOf(name));
            BeginDefer();
            try
            {
                build();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                EndDefer();
            }
            return true;
        }

        /// <summary>
        /// Sends OnApplicationQuit, destroys every scene object (kept ones too) and resets time, input and queues.
        /// </summary>
        internal static void Shutdown()
        {
            foreach (Component c in Sorted(s_components))
            {
                if (c.m_awoken && !c.m_destroyed)
                {
                    Send(c, "OnApplicationQuit");
                }
            }
            foreach (GameObject go in s_objects.Where(o => !o.m_destroyed && !o.m_asset && o.transform.parent == null).ToArray())
            {
                DestroyNow(go);
            }
            UnloadScene();
            s_destroyQueue.Clear();
            s_coroutines.Clear();
            s_actions.Clear();
            s_pendingScene = null;
            s_quit = false;
            s_activeScene = default(Scene);
            Time.Reset();
            Input.Reset();
        }
    }
}
