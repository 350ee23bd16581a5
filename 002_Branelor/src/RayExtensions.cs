/*
 * Converts rays both ways between UnityEngine.Ray and Branelor.Ray, copying origin and direction
 * through the vector conversion extensions.
 */
namespace Branelor
{
	public static class RayExtensions
	{
		public static Branelor.Ray ToRay( this UnityEngine.Ray ray )
		{
			Branelor.Ray toReturn;
			toReturn.direction = ray.direction.ToVector3();
			toReturn.origin = ray.origin.ToVector3();
			return toReturn;
		}

		public static UnityEngine.Ray ToUnityRay( this Branelor.Ray ray )
		{
			var toReturn = new UnityEngine.Ray()
			{
				direction = ray.direction.ToUnityVector3(),
				origin = ray.origin.ToUnityVector3(),
			};
			return toReturn;
		}
	}
}
