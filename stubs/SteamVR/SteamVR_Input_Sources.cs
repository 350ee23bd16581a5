// Stands in for Valve.VR.SteamVR_Input_Sources: which device an action is read from.
namespace Valve.VR
{
    /// <summary>
    /// The input source of an action. Any reads every source.
    /// </summary>
    public enum SteamVR_Input_Sources
    {
        Any,
        LeftHand,
        RightHand
    }
}
