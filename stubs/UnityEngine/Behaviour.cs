// Stands in for UnityEngine.Behaviour: a component that can be enabled and disabled.
namespace UnityEngine
{
    /// <summary>
    /// A component with an enabled flag; enabling and disabling send OnEnable and OnDisable.
    /// </summary>
    public class Behaviour : Component
    {
        [SerializeField]
        private bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled != value)
                {
                    m_enabled = value;
                    Runtime.Refresh(this);
                }
            }
        }

        public bool isActiveAndEnabled => m_enabled && gameObject != null && gameObject.activeInHierarchy;

        internal override bool isEnabledForMessages => m_enabled;
    }
}
