/*
 * Converts quaternions between the Unity and Branelor types by copying x, y, z and w. It also
 * borrows Unity's quaternion math for the Branelor type: each helper converts its inputs to Unity,
 * calls Unity, and converts the result back.
 */
namespace Branelor
{
	public static class QuaternionExtensions
	{
		public static readonly Quaternion identity = new Quaternion(0,0,0,1);

		public static Branelor.Quaternion ToQuaternion( this UnityEngine.Quaternion quat )
		{
			Branelor.Quaternion toReturn;
			toReturn.x = quat.x;
			toReturn.y = quat.y;
			toReturn.z = quat.z;
			toReturn.w = quat.w;
			return toReturn;
		}

		public static UnityEngine.Quaternion ToUnityQuaternion( this Branelor.Quaternion quat )
		{
			UnityEngine.Quaternion toReturn;
			toReturn.x = quat.x;
			toReturn.y = quat.y;
			toReturn.z = quat.z;
			toReturn.w = quat.w;
			return toReturn;
		}

		/// <summary>
		/// Rotates vec by quat using Unity's quaternion-times-vector operator; for example,
		/// Euler(0, 90, 0) applied to (0, 0, 1) gives about (1, 0, 0).
		/// </summary>
		public static Vector3 Mult( Quaternion quat, Vector3 vec )
		{
			var lhsUnity = quat.ToUnityQuaternion();
			var rhsUnity = vec.ToUnityVector3();
			var result = lhsUnity * rhsUnity;
			return result.ToVector3();
		}

		/// <summary>
		/// Despite its name, this returns a UnityEngine.Quaternion built from the raw components,
		/// with no normalisation.
		/// </summary>
		public static UnityEngine.Quaternion ToQuaternion( float x, float y, float z, float w )
		{
			UnityEngine.Quaternion toReturn;
			toReturn.x = x;
			toReturn.y = y;
			toReturn.z = z;
			toReturn.w = w;
			return toReturn;
		}

		/// <summary>
		/// Angles are in degrees, and Unity applies them in z, x, y order.
		/// </summary>
		public static Quaternion Euler( float x, float y, float z )
		{
			return UnityEngine.Quaternion.Euler( x,  y,  z ).ToQuaternion();
		}

		/// <summary>
		/// Unity reports each angle in degrees within 0 to 360, so a rotation of -90 about y comes
		/// back as (0, 270, 0).
		/// </summary>
		public static Vector3 ToEulerAngles( this Quaternion quat )
		{
			var unityQuat = quat.ToUnityQuaternion();
			var eulerAngles = unityQuat.eulerAngles;
			return eulerAngles.ToVector3();
		}

		/// <summary>
		/// Unity clamps t to the range 0 to 1 and normalises the result, so t = 1.5 yields b.
		/// </summary>
		public static Quaternion Lerp( Quaternion a, Quaternion b, float t )
		{
			return UnityEngine.Quaternion.Lerp( a.ToUnityQuaternion(), b.ToUnityQuaternion(), t ).ToQuaternion();
		}
	}
}
