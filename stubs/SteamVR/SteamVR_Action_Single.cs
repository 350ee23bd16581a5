// Stands in for Valve.VR.SteamVR_Action_Single: a one-axis action (trigger).
using System;

namespace Valve.VR
{
    /// <summary>
    /// A one-axis action (trigger); the code reads nothing from it.
    /// </summary>
    [Serializable]
    public class SteamVR_Action_Single : SteamVR_Action, ISteamVR_Action_In
    {
    }
}
