/*
 * Raw socket link: connect or listen on an address and port, send text or bytes, and receive data
 * through registered callbacks.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Network
{
    public interface ISocketSystem : IBaseSystem
    {
        bool isConnected { get; }
        int bufferSize { get; }

        void Connect(string ip, int port);
        void Listen(string ip, int port);
        void Disconnect();

        void Send(string data);
        void Send(byte[] data);

        bool dispatchConnectionEvents { get; set; }
        void AddOnSocketReceivedData(OnSocketReceivedData onSocketReceivedData);
    }
}
