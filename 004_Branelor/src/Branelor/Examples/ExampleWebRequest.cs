/*
 * Sends a web request to m_url once at init and again each time Alpha1 is pressed, fetching
 * IWebRequestSystem from the accessor on each call.
 */
using Branelor.Network;

namespace Branelor.Examples
{
    public class ExampleWebRequest : UnityApplicationEntryPoint
    {
        public string m_url = "";

        public override void InitApi()
        {
            base.InitApi();
            api.systemAccessor.GetSystem<IWebRequestSystem>().Send(m_url);
        }

        public override void Update()
        {
            base.Update();

            if (api.inputSystem.GetKeyDown(UnityEngine.KeyCode.Alpha1))
            {
                api.systemAccessor.GetSystem<IWebRequestSystem>().Send(m_url);
            }
        }
    }
}
