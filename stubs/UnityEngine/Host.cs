// The stand-in's host API: the only members Unity does not have, used by the console Player to build and run scenes.
using System;

namespace UnityEngine
{
    /// <summary>
    /// What a console host needs to run scenes on the stand-in: register scene builders and assets, load a scene, step
    /// frames, queue input, and shut down. Time.fixedDeltaTime is the frame length and Screen.SetResolution the screen
    /// size (both plain Unity members).
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Registers a scene by name. While the builder runs, AddComponent and Instantiate defer Awake and OnEnable, so the
        /// builder can create every object and set every field first. Scenes get build indices in registration order.
        /// </summary>
        public static void RegisterScene(string name, Action build)
        {
            if (!Runtime.s_sceneBuilders.ContainsKey(name))
            {
                Runtime.s_sceneNames.Add(name);
            }
            Runtime.s_sceneBuilders[name] = build;
        }

        /// <summary>
        /// Loads a scene now: destroys the current scene's objects (not those kept by DontDestroyOnLoad), runs its builder,
        /// then sends Awake and OnEnable to the components of active objects, in execution order, else in creation order.
        /// False (and an error logged) when no builder has that name.
        /// </summary>
        public static bool LoadScene(string name)
        {
            return Runtime.LoadSceneNow(name);
        }

        /// <summary>
        /// Components of this type (or of a type derived from it) get Awake, OnEnable, Start and the frame messages
        /// before components of a higher order. The default order is 0.
        /// </summary>
        public static void SetExecutionOrder(Type componentType, int order)
        {
            Runtime.SetExecutionOrder(componentType, order);
        }

        /// <summary>
        /// Builds a prefab: the objects created by build are assets. They receive no messages, are not found by Find or
        /// FindObjectsOfType, and are not updated; Instantiate makes live copies of them. Returns build's root.
        /// </summary>
        public static GameObject Prefab(Func<GameObject> build)
        {
            return Runtime.BuildAsset(build);
        }

        /// <summary>
        /// Registers an asset (a prefab from <see cref="Prefab"/>, a TextAsset, an AudioClip, a Material...) under the
        /// path that Resources.Load uses (no extension; case ignored).
        /// </summary>
        public static void AddResource(string path, Object asset)
        {
            Runtime.s_resources[path] = asset;
        }

        /// <summary>
        /// Sets Application.dataPath and Application.persistentDataPath.
        /// </summary>
        public static void SetPaths(string dataPath, string persistentDataPath)
        {
            Application.SetPaths(dataPath, persistentDataPath);
        }

        /// <summary>
        /// Runs one frame: queued input and actions, Start for new components, FixedUpdate, trigger and collision
        /// messages, Update, coroutines, LateUpdate, end-of-frame coroutines, due destroys, a pending scene load; then
        /// advances Time. Returns false once Application.Quit has been called.
        /// </summary>
        public static bool Step()
        {
            return Runtime.Step();
        }

        /// <summary>
        /// True once Application.Quit has been called.
        /// </summary>
        public static bool quitRequested => Runtime.s_quit;

        /// <summary>
        /// Ends the run: OnApplicationQuit to every component, then every scene object is destroyed (OnDisable,
        /// OnDestroy). Time, input, queues and the quit flag are reset; registered scenes and assets stay.
        /// </summary>
        public static void Shutdown()
        {
            Runtime.Shutdown();
        }

        /// <summary>
        /// Presses a key for the next frame: down and held that frame, up the frame after.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.QueuePress(key);
        }

        /// <summary>
        /// Clicks a mouse button (0 left, 1 right, 2 middle) in the next frame, like <see cref="PressKey"/>.
        /// </summary>
        public static void Click(int button)
        {
            Input.QueuePress(KeyCode.Mouse0 + button);
        }

        /// <summary>
        /// Moves the mouse (screen pixels, origin bottom left) from the next frame on.
        /// </summary>
        public static void SetMousePosition(Vector3 position)
        {
            Input.QueueMouse(position);
        }

        /// <summary>
        /// Sets what Input.GetAxis returns for an axis from the next frame until set again ("Mouse ScrollWheel" also
        /// gives Input.mouseScrollDelta.y).
        /// </summary>
        public static void SetAxis(string axis, float value)
        {
            Input.QueueAxis(axis, value);
        }

        /// <summary>
        /// Runs an action at the start of the next frame, after input is applied and before Start and Update (for
        /// commands such as pressing a UI control).
        /// </summary>
        public static void Enqueue(Action action)
        {
            Runtime.s_actions.Add(action);
        }
    }
}
