// Stands in for MLAPI.Transports.UNET.UNetTransport: the transport's address and ports.
using UnityEngine;

namespace MLAPI.Transports.UNET
{
    /// <summary>
    /// The transport component beside the NetworkManager. It only holds the address and ports: nothing is sent.
    /// </summary>
    public class UNetTransport : MonoBehaviour
    {
        public string ConnectAddress = "127.0.0.1";
        public int ConnectPort = 7777;
        public int ServerListenPort = 7777;
    }
}
