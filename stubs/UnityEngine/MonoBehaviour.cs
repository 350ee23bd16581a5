// Stands in for UnityEngine.MonoBehaviour: the base of scripts; messages are found by name, coroutines run each frame.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Base of scripts. The runtime calls Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable,
    /// OnDestroy, OnApplicationQuit and the trigger and collision messages, at any access level.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine up to its first yield now, then each frame as its yields allow.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Runtime.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Runtime.StopCoroutines(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Runtime.StopCoroutines(this, routine);
        }

        public void StopAllCoroutines()
        {
            Runtime.StopCoroutines(this, null, true);
        }
    }
}
