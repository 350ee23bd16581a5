/*
 * Converts between the engine's Vector3 and Branelor's Vector3, copying x, y and z unchanged.
 */
namespace Branelor
{
	public static class Vector3Extensions
	{
		public static Vector3 ToVector3( this UnityEngine.Vector3 v )
		{
			return new Vector3( v.x, v.y, v.z );
		}

		public static UnityEngine.Vector3 ToUnityVector3( this Vector3 v )
		{
			return new UnityEngine.Vector3( v.x, v.y, v.z );
		}
	}
}
