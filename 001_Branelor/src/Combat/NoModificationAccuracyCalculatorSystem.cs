/*
 * Accuracy calculator that returns the trajectory unchanged and ignores the score.
 */
namespace Branelor.Combat
{
	public class NoModificationAccuracyCalculatorSystem : BaseSystem, IAccuracyCalculationSystem
	{
		public Ray Calculate(Ray trajectory, float shooterAccuracyScore)
		{
			return trajectory;
		}
	}
}
