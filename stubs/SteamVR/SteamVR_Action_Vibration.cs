// Stands in for Valve.VR.SteamVR_Action_Vibration: a haptic output action.
using System;

namespace Valve.VR
{
    /// <summary>
    /// A haptic output; the code sends nothing through it.
    /// </summary>
    [Serializable]
    public class SteamVR_Action_Vibration : SteamVR_Action, ISteamVR_Action_Out
    {
    }
}
