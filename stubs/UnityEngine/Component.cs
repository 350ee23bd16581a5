// Stands in for UnityEngine.Component: something attached to a GameObject.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything attached to a GameObject. Its name is the GameObject's name.
    /// </summary>
    public class Component : Object
    {
        [NonSerialized]
        internal GameObject m_gameObject;
        // Lifecycle state kept by the runtime.
        [NonSerialized]
        internal bool m_pending;
        [NonSerialized]
        internal bool m_awoken;
        [NonSerialized]
        internal bool m_enabledState;
        [NonSerialized]
        internal bool m_started;

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject?.transform;

        public string tag
        {
            get { return m_gameObject.tag; }
            set { m_gameObject.tag = value; }
        }

        public override string name
        {
            get { return m_gameObject != null ? m_gameObject.name : base.name; }
            set
            {
                if (m_gameObject != null)
                {
                    m_gameObject.name = value;
                }
            }
        }

        public bool CompareTag(string tag) => m_gameObject.CompareTag(tag);

        public T GetComponent<T>() => m_gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => m_gameObject.GetComponent(type);
        public T[] GetComponents<T>() => m_gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>(bool includeInactive = false) => m_gameObject.GetComponentInParent<T>(includeInactive);

        internal virtual bool isEnabledForMessages => true;
    }
}
