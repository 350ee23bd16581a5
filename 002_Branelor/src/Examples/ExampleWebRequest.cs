/*
 * Sends a web request to m_url once at startup, and again each time key 1 is pressed.
 */
namespace Branelor.Examples
{
    using Branelor.Network;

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

            if (api.inputSystem.GetKeyDown(KeyCode.Alpha1))
            {
                // The request system is fetched from the accessor on every key press rather than
                // being kept in a field.
                api.systemAccessor.GetSystem<IWebRequestSystem>().Send(m_url);
            }
        }
    }
}
