// Stands in for Valve.VR.SteamVR_Action_Vector3: a three-axis action.
using System;

namespace Valve.VR
{
    /// <summary>
    /// A three-axis action; the code reads nothing from it.
    /// </summary>
    [Serializable]
    public class SteamVR_Action_Vector3 : SteamVR_Action, ISteamVR_Action_In
    {
    }
}
