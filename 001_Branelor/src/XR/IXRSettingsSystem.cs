/*
 * Reports an XR device's connection, activity and name, and switches XR on or off.
 */
namespace Branelor.XR
{
    public interface IXRSettingsSystem : IBaseSystem
    {
        bool IsDeviceConnected();
        bool IsDeviceActive();
        string connectedDeviceName { get; }
        void SetEnabled(bool enabled);
    }
}
