/*
 * Exposes a WGS84GeoReferenceSystem, constructed without dependencies, as IGeoReferenceSystem, the
 * interface ScenarioSystemBootstrap asks its geo-reference link for.
 */
using UnityEngine;
using Branelor.Math;



namespace Branelor.Terrain
{
    [AddComponentMenu("")]
    public class WGS84GeoReferenceSystemBootstrap : SystemBootstrap<WGS84GeoReferenceSystem>, ISystemBootstrap<IGeoReferenceSystem>
    {
        protected override WGS84GeoReferenceSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new WGS84GeoReferenceSystem();
        }

        /// <summary>
        /// Reachable only through an ISystemBootstrap&lt;IGeoReferenceSystem&gt; reference; it
        /// returns the inherited GetOrCreateSystem result.
        /// </summary>
        IGeoReferenceSystem ISystemBootstrap<IGeoReferenceSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
