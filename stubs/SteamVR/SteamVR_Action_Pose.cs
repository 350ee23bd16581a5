// Stands in for Valve.VR.SteamVR_Action_Pose: a tracked pose action.
using System;

namespace Valve.VR
{
    /// <summary>
    /// A tracked pose action; the code reads nothing from it.
    /// </summary>
    [Serializable]
    public class SteamVR_Action_Pose : SteamVR_Action, ISteamVR_Action_In
    {
    }
}
