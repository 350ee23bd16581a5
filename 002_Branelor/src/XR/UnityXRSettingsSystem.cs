/*
 * Reports and toggles Unity's XR state through IXRSettingsSystem by reading and writing the static
 * XRSettings, so every instance shares one global state; the bootstrap constructs it without
 * dependencies.
 */
using System;
using UnityEngine;
using UnityEngine.XR;

namespace Branelor.XR
{
    public class UnityXRSettingsSystem : UnityBaseSystem, IXRSettingsSystem
    {
        public string connectedDeviceName
        {
            get { return XRSettings.loadedDeviceName; }
        }
        public bool IsDeviceConnected()
        {
            // True only when a device name is loaded; a null or empty name counts as no device.
            return !String.IsNullOrEmpty(XRSettings.loadedDeviceName);
        }


        public bool IsDeviceActive()
        {
            return XRSettings.isDeviceActive;
        }

        public void SetEnabled(bool enabled)
        {
            // Writes Unity's global XR enabled flag, which every instance shares.
            XRSettings.enabled = enabled;
        }
    }

    [AddComponentMenu("")]
    public class UnityXRSettingsSystemBootstrap : SystemBootstrap<UnityXRSettingsSystem>, ISystemBootstrap<IXRSettingsSystem>
    {
        protected override UnityXRSettingsSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityXRSettingsSystem();
        }

        IXRSettingsSystem ISystemBootstrap<IXRSettingsSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
