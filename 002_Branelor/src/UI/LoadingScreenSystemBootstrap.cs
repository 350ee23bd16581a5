/*
 * Builds a LoadingScreenSystem around the ILoadingMenu found on a scene object and exposes it as
 * ILoadingScreenSystem through the inherited GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class LoadingScreenSystemBootstrap
        : SystemBootstrap<LoadingScreenSystem>, ISystemBootstrap<ILoadingScreenSystem>
    {
        /// <summary>
        /// This object must carry an ILoadingMenu component; otherwise GetComponent hands the
        /// system null.
        /// </summary>
        [TypeConstraint(typeof(ILoadingMenu))]
        public GameObject loadingMenu;

        protected override LoadingScreenSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new LoadingScreenSystem(loadingMenu.GetComponent<ILoadingMenu>());
        }

        ILoadingScreenSystem ISystemBootstrap<ILoadingScreenSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
