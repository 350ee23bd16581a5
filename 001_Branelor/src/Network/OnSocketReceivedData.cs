/*
 * Callback type that receives socket data as a raw byte array.
 */
namespace Branelor.Network
{
    public delegate void OnSocketReceivedData(byte[] data);
}
