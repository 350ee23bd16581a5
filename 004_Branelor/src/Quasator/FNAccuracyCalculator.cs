/*
 * An accuracy system that changes nothing: shot rays come back unchanged, and the accuracy score
 * is returned as given.
 */
using Branelor;
using Branelor.Combat;

namespace Quasator
{
	public class FNAccuracyCalculator : BaseSystem, IAccuracyCalculationSystem
	{
		public Ray Calculate(Ray trajectory, float shooterAccuracyScore)
		{
			//Not implementing accuracy at this time
			return trajectory;
		}

		public float CalculateAccuracy(float dummyAccuracy)
		{
			return dummyAccuracy;
		}
	}
}
