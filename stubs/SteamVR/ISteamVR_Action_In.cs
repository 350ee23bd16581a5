// Stands in for Valve.VR.ISteamVR_Action_In: an input action.
namespace Valve.VR
{
    /// <summary>
    /// An action that is read (every action but vibration).
    /// </summary>
    public interface ISteamVR_Action_In
    {
    }
}
