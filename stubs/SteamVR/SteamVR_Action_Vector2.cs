// Stands in for Valve.VR.SteamVR_Action_Vector2: a stick or trackpad action.
using System;

namespace Valve.VR
{
    /// <summary>
    /// A two-axis input, read per source.
    /// </summary>
    [Serializable]
    public class SteamVR_Action_Vector2 : SteamVR_Action, ISteamVR_Action_In
    {
        public SteamVR_Action_Vector2_Source this[SteamVR_Input_Sources inputSource]
        {
            get { return new SteamVR_Action_Vector2_Source(fullPath, inputSource); }
        }
    }
}
