/*
 * At startup, after the base API setup, logs the connected XR device's name and whether an XR
 * device is connected and active.
 */
using Branelor.XR;
using UnityEngine;

namespace Branelor.Examples
{
	public class ExampleXRSettings : UnityApplicationEntryPoint
	{				
		public override void InitApi()
		{
			base.InitApi();

			var xrSettings = api.systemAccessor.GetSystem<IXRSettingsSystem>();
			Logger.LogFormat("Connected XR Device: {0}", xrSettings.connectedDeviceName);
			Logger.LogFormat("Is XR Device Connected: {0}", xrSettings.IsDeviceConnected());
			Logger.LogFormat("Is XR Device Active: {0}", xrSettings.IsDeviceActive());

		}
	}
}
