/*
 * Static helpers over Unity's scene API for finding objects by type or name, collecting a
 * hierarchy and reading instance IDs. Name lookup and the root list use only the active scene,
 * while FindObjectsOfTypeAll walks every loaded scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Branelor
{
    public static class GameObjectUtils
    {
        // Find objects
        public static T FindObjectOfType<T>() where T : UnityEngine.Object
        {
            return Object.FindObjectOfType<T>();
        }

        /// <summary>
        /// Walks the hierarchy with an explicit stack rather than recursion; children are added to
        /// the list as they are pushed, and the root is added only when includeRoot is set.
        /// </summary>
        public static GameObject[] GetAllGameObjectsInHierarchyRecursive(GameObject root, bool includeRoot)
        {
            var transformStack = new Stack<Transform>();
            var gameObjects = new List<GameObject>();
            if(includeRoot)
            {
                gameObjects.Add(root);
            }
            transformStack.Push(root.transform);

            // Popping takes the last pushed child first, so for root children A (with child A1)
            // and B (with child B1) the result is A, B, B1, A1.
            while (transformStack.Count > 0)
            {
                Transform T = transformStack.Pop();
                for (int i = 0; i < T.childCount; i++)
                {
                    Transform child = T.GetChild(i);
                    transformStack.Push(child);
                    gameObjects.Add(child.gameObject);
                }
            }

            return gameObjects.ToArray();
        }

        /// <summary>
        /// Searches each root's children, inactive ones included, in order and returns the first
        /// exact name match. With duplicate names only the first found is returned, and null if
        /// there is no match.
        /// </summary>
        public static GameObject GetSceneObject(string name)
        {

            var allGameObjects = SceneManager.GetActiveScene().GetRootGameObjects();

            foreach (var rootGameObject in allGameObjects)
            {
                var transforms = rootGameObject.GetComponentsInChildren<Transform>(true);

                foreach (var transform in transforms)
                {
                    if (transform.name == name)
                    {
                        return transform.gameObject;
                    }
                }
            }

            return null;
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : UnityEngine.Object
        {
            T[] results = null;
            results = UnityEngine.Object.FindObjectsOfType<T>(includeInactive);
            return results;
        }

        /// <summary>
        /// T is unconstrained here, so interface types work too; results are gathered from the
        /// roots of every loaded scene and their children.
        /// </summary>
        public static List<T> FindObjectsOfTypeAll<T>(bool includeInactive)
        {
            List<T> results = new List<T>();
            for (int i = 0; i < SceneManager.sceneCount; i++)
            {
                var scene = SceneManager.GetSceneAt(i);
                var rootObjects = scene.GetRootGameObjects();
                for (int j = 0; j < rootObjects.Length; ++j)
                {
                    var go = rootObjects[j];
                    results.AddRange((go.GetComponentsInChildren<T>(includeInactive)));
                }
            }

            return results;
        }

        public static GameObject[] GetRootGameObjects()
        {
            return SceneManager.GetActiveScene().GetRootGameObjects();
        }

        /// <summary>
        /// The ID is taken from the GameObject, so a component and its GameObject give the same
        /// value.
        /// </summary>
        public static int GetEngineInstanceID(GameObject go) { return go.GetInstanceID(); }
        public static int GetEngineInstanceID(Component comp) { return GetEngineInstanceID(comp.gameObject); }
    }
}
