// Stands in for Valve.VR.SteamVR_Action_Vector2_Source: a two-axis action read from one source.
using UnityEngine;

namespace Valve.VR
{
    /// <summary>
    /// A two-axis action from one source.
    /// </summary>
    public class SteamVR_Action_Vector2_Source
    {
        private readonly string m_fullPath;
        private readonly SteamVR_Input_Sources m_source;

        internal SteamVR_Action_Vector2_Source(string fullPath, SteamVR_Input_Sources source)
        {
            m_fullPath = fullPath;
            m_source = source;
        }

        /// <summary>
        /// The axis the host last set (zero before).
        /// </summary>
        public Vector2 axis => SteamVR_Host.GetVector2(m_fullPath, m_source);
    }
}
