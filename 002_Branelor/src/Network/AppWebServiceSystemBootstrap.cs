using UnityEngine;
using Branelor.UI;

namespace Branelor.Network
{
    /// <summary>
    /// Builds the app web service client on the web request system of the referenced object. The
    /// modal dialog and loading screen objects may be left empty; the service then shows neither.
    /// </summary>
    [AddComponentMenu("")]
    public class AppWebServiceSystemBootstrap : SystemBootstrap<AppWebServiceSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<IWebRequestSystem>))]
        public GameObject webRequestSystem;
        [TypeConstraint(typeof(ISystemBootstrap<IModalDialogDisplaySystem>))]
        public GameObject modalDialogSystem;
        [TypeConstraint(typeof(ISystemBootstrap<ILoadingScreenSystem>))]
        public GameObject loadingScreenSystem;
        /// <summary>
        /// Services are reached at baseUrl + "/" + serviceName, so it should not end in a slash.
        /// </summary>
        public string baseUrl = "";
        public float timeout = 10;

        protected override AppWebServiceSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new AppWebServiceSystem(
                GetSystemFromGo<IWebRequestSystem>(webRequestSystem, systemAccessor, conversionSystem),
                modalDialogSystem == null ? null : GetSystemFromGo<IModalDialogDisplaySystem>(modalDialogSystem, systemAccessor, conversionSystem),
                loadingScreenSystem == null ? null : GetSystemFromGo<ILoadingScreenSystem>(loadingScreenSystem, systemAccessor, conversionSystem),
                baseUrl, timeout);
        }
    }
}
