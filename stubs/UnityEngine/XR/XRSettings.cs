// Stands in for UnityEngine.XR.XRSettings: XR with no device loaded.
namespace UnityEngine.XR
{
    /// <summary>
    /// XR state: no device is loaded or active.
    /// </summary>
    public static class XRSettings
    {
        public static bool enabled { get; set; }
        public static bool isDeviceActive => false;
        public static string loadedDeviceName => "";
    }
}
