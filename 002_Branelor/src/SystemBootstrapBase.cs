/*
 * Non-generic base holding the inspector settings that all system bootstraps share, the priority
 * and the force-creation flag. It also holds the cached system ID and one static injection
 * delegate shared by all bootstraps.
 */
using System;
using UnityEngine;

namespace Branelor
{
    public abstract class SystemBootstrapBase : UnityEngine.MonoBehaviour
    {
        [Tooltip("Affects the order in which the system is bootstrapped. Lower number systems are bootstrapped before higher number systems")]
        [SerializeField]
        [Range(-50, 50)]
        private int m_priority = 0;

        [Tooltip("If the system boostrapper should not search for a pre-existing system of its type, check this. You'll want to do this if you are boostrapping multiple systems of the same type")]
        [SerializeField]
        private bool m_forceCreation = false;

        public int priority { get { return m_priority; } }
        protected bool forceCreation { get => m_forceCreation; }

        public abstract void Bootstrap(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem);
        public abstract void Create(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem);
        /// <summary>
        /// Static, so setting it once affects every bootstrap type; while it is null, newly created
        /// systems are not injected.
        /// </summary>
        public static InjectSystemDelegate injectFunc { get; set; }
        protected SystemID systemID { get; set; } = SystemID.Null;
    }
}
