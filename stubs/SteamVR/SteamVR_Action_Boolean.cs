// Stands in for Valve.VR.SteamVR_Action_Boolean: a button action.
using System;

namespace Valve.VR
{
    /// <summary>
    /// A button. GetState is true while the host holds it; GetStateDown only in the frame it went down.
    /// </summary>
    [Serializable]
    public class SteamVR_Action_Boolean : SteamVR_Action, ISteamVR_Action_In
    {
        public bool GetState(SteamVR_Input_Sources inputSource)
        {
            return SteamVR_Host.GetBoolean(fullPath, inputSource, false);
        }

        public bool GetStateDown(SteamVR_Input_Sources inputSource)
        {
            return SteamVR_Host.GetBoolean(fullPath, inputSource, true);
        }
    }
}
