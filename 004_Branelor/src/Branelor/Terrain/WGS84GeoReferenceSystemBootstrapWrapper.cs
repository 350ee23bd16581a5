using UnityEngine;
namespace Branelor.Terrain
{
	/// <summary>
	/// Bootstrap Wrapper for the Terrain.WGS84GeoReferenceSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Terrain/WGS84 Geo Reference System")]
	public class WGS84GeoReferenceSystemBootstrapWrapper : WGS84GeoReferenceSystemBootstrap
	{
	}
}
