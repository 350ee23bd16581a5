/*
 * Converts planes both ways between UnityEngine.Plane and Branelor.Plane by copying distance and
 * normal, passing the normal through the vector conversion extensions.
 */
using UnityEngine;

namespace Branelor
{
	public static class PlaneExtensions
	{
		public static Branelor.Plane ToPlane( this UnityEngine.Plane uPlane )
		{
			// The struct local starts unassigned, and the compiler requires every field to be set
			// before return, so any new field on Branelor.Plane must be copied here too.
			Branelor.Plane toReturn;
			toReturn.distance = uPlane.distance;
			toReturn.normal = uPlane.normal.ToVector3();
			return toReturn;
		}

		public static UnityEngine.Plane ToUnityPlane( this Branelor.Plane branelorPlane )
		{
			var toReturn = new UnityEngine.Plane()
			{
				distance = branelorPlane.distance,
				normal = branelorPlane.normal.ToUnityVector3(),
			};
			return toReturn;
		}
	}
}
