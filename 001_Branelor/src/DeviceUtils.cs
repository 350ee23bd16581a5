using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Branelor
{
    /// <summary>
    /// Facts about this machine: its network address, whether a network is up, and the user.
    /// </summary>
    public static class DeviceUtils
    {
        /// <summary>
        /// The IPv4 address of the first network interface that is up and is not the loopback;
        /// the loopback address when there is none.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus != OperationalStatus.Up || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        return address.Address.ToString();
                }
            }
            return IPAddress.Loopback.ToString();
        }

        public static bool IsNetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static string GetUserName()
        {
            return Environment.UserName;
        }
    }
}
