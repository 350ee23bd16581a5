using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Branelor.Network
{
    /// <summary>
    /// HTTP requests sent in the background; each response is handed to its callback on the main
    /// thread, in Update. A string response is passed on as text and any other type is read from
    /// JSON; a string body is sent as text and any other is written as JSON. A failed request is
    /// logged and its callback gets default(Output), e.g. null.
    /// </summary>
    public class UnityMonoWebRequestSystem : UnityBaseSystem, IWebRequestSystem
    {
        private static readonly HttpClient s_client = new HttpClient();
        private ConcurrentQueue<Action> m_responses = new ConcurrentQueue<Action>();

        public void Send(string url)
        {
            Request<string>(HttpMethod.Get, url, null, null);
        }

        public void Get<Output>(string url, OnReceivedResponse<Output> cb)
        {
            Request(HttpMethod.Get, url, null, cb);
        }

        public void Put<Input, Output>(string url, Input bodyData, OnReceivedResponse<Output> cb)
        {
            string body = bodyData is string text ? text : JsonUtils.JsonSerialize(bodyData);
            Request(HttpMethod.Put, url, new StringContent(body, Encoding.UTF8, "application/json"), cb);
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            Action response;
            while (m_responses.TryDequeue(out response))
            {
                response();
            }
        }

        private void Request<Output>(HttpMethod method, string url, HttpContent content, OnReceivedResponse<Output> cb)
        {
            var request = new HttpRequestMessage(method, url) { Content = content };
            Task.Run(async () =>
            {
                Output output = default(Output);
                try
                {
                    using (HttpResponseMessage response = await s_client.SendAsync(request))
                    {
                        string text = await response.Content.ReadAsStringAsync();
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new HttpRequestException(string.Format("{0} {1}", (int)response.StatusCode, response.ReasonPhrase));
                        }
                        output = typeof(Output) == typeof(string) ? (Output)(object)text : JsonUtils.JsonDeserialize<Output>(text);
                    }
                }
                catch (Exception e)
                {
                    m_responses.Enqueue(() => Logger.LogErrorFormat("Web request {0} {1} failed: {2}", method, url, e.Message));
                }
                if (cb != null)
                {
                    m_responses.Enqueue(() => cb(output));
                }
            });
        }
    }
}
