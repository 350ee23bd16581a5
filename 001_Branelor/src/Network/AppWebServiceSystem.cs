/*
 * Base for web service calls. It builds a service URL from a base address and sends the input as a
 * PUT through the injected web request system. Subclasses get helpers to show or hide a loading
 * screen and to report failed requests in a modal dialog.
 */
using Branelor.UI;

namespace Branelor.Network
{
    public class AppWebServiceSystem : BaseSystem
    {
        private IModalDialogDisplaySystem modalSystem;
        private ILoadingScreenSystem loadingSystem;

        protected IWebRequestSystem webRequestSystem { get; private set; }

        private string baseUrl = "";
        protected float timeout = 10;

        public AppWebServiceSystem(IWebRequestSystem webRequestSystem, 
        IModalDialogDisplaySystem modalSystem, 
        ILoadingScreenSystem loadingSystem,
        string baseUrl,
        float timeout)
        {
            this.webRequestSystem = webRequestSystem;
            this.modalSystem = modalSystem;
            this.loadingSystem = loadingSystem;
            this.baseUrl = baseUrl;
            this.timeout = timeout;
        }

        private string CreateUrl(string serviceName)
        {
            // For example, a base of "api" and a service of "scores" give "api/scores".
            var url = baseUrl + "/" + serviceName;
            Logger.Log(url);
            return url;
        }

        public void SendRequest<Input, Output>(string serviceName, Input input, OnReceivedResponse<Output> cb)
        {
            webRequestSystem.Put(CreateUrl(serviceName), input, cb);
        }
        
        protected void ShowLoadingScreen(string message)
        {
            loadingSystem?.Show(message);
        }
        
        protected void HideLoadingScreen()
        {
            loadingSystem?.Show(false);
        }
        
        /// <summary>
        /// Hides the loading screen first in every case. An errorCode of 0 counts as success; any
        /// other value is logged and shown to the user. A null loading or modal system is skipped.
        /// </summary>
        protected void ValidateRequst(int errorCode, string error)
        {
            HideLoadingScreen();
            if (errorCode != 0)
            {
                Logger.LogErrorFormat("WebRequestFailed: {0}", error);
                modalSystem?.ShowSingleButtonDialog("Request Failed", error);
            }
        }
    }
}
