// Stands in for UnityEngine.SceneManagement.Scene: the loaded scene, its name and root objects.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A loaded scene. Only one scene is loaded at a time.
    /// </summary>
    public struct Scene
    {
        internal Scene(int handle, string name, int buildIndex)
        {
            this.handle = handle;
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public int handle { get; }
        public string name { get; }
        public int buildIndex { get; }
        public bool isLoaded => handle != 0 && handle == Runtime.s_activeScene.handle;

        public bool IsValid() => handle != 0;

        /// <summary>
        /// The scene's root objects in creation order (not those kept by DontDestroyOnLoad).
        /// </summary>
        public GameObject[] GetRootGameObjects() => isLoaded ? Runtime.SceneRoots() : new GameObject[0];
    }
}
