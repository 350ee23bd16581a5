// Stands in for Valve.VR.ISteamVR_Action_Out: an output action.
namespace Valve.VR
{
    /// <summary>
    /// An action that is sent to a device (vibration).
    /// </summary>
    public interface ISteamVR_Action_Out
    {
    }
}
