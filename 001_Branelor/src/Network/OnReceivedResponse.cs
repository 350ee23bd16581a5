/*
 * Generic callback type that receives a response of type T.
 */
namespace Branelor.Network
{
    public delegate void OnReceivedResponse<T>(T response);
}
