// Stands in for Valve.VR.SteamVR_Action_Skeleton: a hand skeleton action.
using System;

namespace Valve.VR
{
    /// <summary>
    /// A hand skeleton action; the code reads nothing from it.
    /// </summary>
    [Serializable]
    public class SteamVR_Action_Skeleton : SteamVR_Action, ISteamVR_Action_In
    {
    }
}
