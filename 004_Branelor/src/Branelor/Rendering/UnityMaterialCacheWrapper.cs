using UnityEngine;
namespace Branelor.Rendering
{
	/// <summary>
	/// Bootstrap Wrapper for the Rendering.UnityMaterialCache class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Rendering/Unity Material Cache")]
	public class UnityMaterialCacheWrapper : UnityMaterialCache
	{
	}
}
