/*
 * Sends web requests to a URL; Get and Put hand a typed response to a callback.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Network
{
    public interface IWebRequestSystem : IBaseSystem
    {
        void Send(string url);
        void Get<Output>(string url, OnReceivedResponse<Output> cb);
        void Put<Input, Output>(string url, Input bodyData, OnReceivedResponse<Output> cb);
    }
}
