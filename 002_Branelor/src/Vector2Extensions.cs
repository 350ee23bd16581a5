/*
 * Converts between Branelor.Vector2 and Unity's Vector2 or Vector3 field by field, and adds exact
 * equality, addition and subtraction across the two types.
 */
namespace Branelor
{
	public static class Vector2Extensions
	{
		public static Vector2 ToVector2( this UnityEngine.Vector2 v )
		{
			Vector2 toReturn;
			toReturn.x = v.x;
			toReturn.y = v.y;
			return toReturn;
		}

		public static UnityEngine.Vector2 ToUnityVector2( this Vector2 v )
		{
			UnityEngine.Vector2 toReturn;
			toReturn.x = v.x;
			toReturn.y = v.y;
			return toReturn;
		}

		public static UnityEngine.Vector3 ToUnityVector3( this Vector2 v )
		{
			UnityEngine.Vector3 toReturn;
			toReturn.x = v.x;
			toReturn.y = v.y;
			toReturn.z = 0;
			return toReturn;
		}

		/// <summary>
		/// Compares floats exactly with no tolerance, so values that differ only by rounding
		/// compare unequal.
		/// </summary>
		public static bool Equals( this Vector2 lhs, UnityEngine.Vector2 rhs )
		{
			return lhs.x == rhs.x && lhs.y == rhs.y;
		}

		public static bool Equals( this UnityEngine.Vector2 lhs, Vector2 rhs )
		{
			return lhs.x == rhs.x && lhs.y == rhs.y;
		}

		/// <summary>
		/// lhs is a struct copy, so the caller's value is unchanged and the returned sum must be
		/// used.
		/// </summary>
		public static Vector2 Add( this Vector2 lhs, UnityEngine.Vector2 rhs )
		{
			lhs.x += rhs.x;
			lhs.y += rhs.y;
			return lhs;
		}

		/// <summary>
		/// Only x and y are added and rhs.z is dropped, so (1, 2) plus (3, 4, 5) gives (4, 6).
		/// </summary>
		public static Vector2 Add( this Vector2 lhs, UnityEngine.Vector3 rhs )
		{
			lhs.x += rhs.x;
			lhs.y += rhs.y;
			return lhs;
		}

		public static Vector2 Sub( this Vector2 lhs, UnityEngine.Vector2 rhs )
		{
			lhs.x -= rhs.x;
			lhs.y -= rhs.y;
			return lhs;
		}

		/// <summary>
		/// The result type follows lhs, so a Unity vector minus a Branelor vector gives a Unity
		/// vector.
		/// </summary>
		public static UnityEngine.Vector2 Sub( this UnityEngine.Vector2 lhs, Vector2 rhs )
		{
			lhs.x -= rhs.x;
			lhs.y -= rhs.y;
			return lhs;
		}

	}
}
