/*
 * Logs the connected XR device's name and whether a device is connected and active. This happens
 * once during InitApi, after the base setup, so later changes are not reported.
 */
using Branelor;
using UnityEngine;
using UnityEngine.UI;
using Branelor.XR;

namespace Branelor.Examples {
    public class ExampleXRSettings : UnityApplicationEntryPoint
    {
        public override void InitApi() {
            base.InitApi();

            IXRSettingsSystem system = api.systemAccessor.GetSystem<IXRSettingsSystem>();
            Logger.LogFormat("Connected XR Device: {0}", system.connectedDeviceName);
            Logger.LogFormat("Is XR Device Connected: {0}", system.IsDeviceConnected());
            Logger.LogFormat("Is XR Device Active: {0}", system.IsDeviceActive());
        }
    }
}
