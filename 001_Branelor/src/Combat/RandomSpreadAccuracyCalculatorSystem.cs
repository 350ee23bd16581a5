/*
 * Jitters a trajectory's direction with a random offset on each axis and keeps its origin. The
 * spread is maxSpread minus the accuracy score converted through MathDefines.Convert from the 0–1
 * range to the 0–maxSpread range.
 */
using Branelor.Math;

namespace Branelor.Combat
{
	public class RandomSpreadAccuracyCalculatorSystem : BaseSystem, IAccuracyCalculationSystem
	{
		/// <summary>
		/// Defaults to 0.03, but the constructor always replaces it.
		/// </summary>
		public float maxSpread { get; set; } = 0.03f;

		public RandomSpreadAccuracyCalculatorSystem(float maxSpread)
		{
			this.maxSpread = maxSpread;
		}
		
		public Ray Calculate(Ray trajectory, float shooterAccuracyScore)
		{
			return ApplyRandomnessToDirection(trajectory, shooterAccuracyScore);
		}

		private Ray ApplyRandomnessToDirection(Ray ray, float accuracy)
		{
			var adjustedAcc = accuracy;
			
			var convertedAccuracy = MathDefines.Convert(adjustedAcc, 0f, 1f, 0f, maxSpread);

			var spread = maxSpread - convertedAccuracy;
			
			Logger.Log("spread: " + spread + " convertedAccuracy: " + convertedAccuracy);
			
			// Each axis gets its own independent offset between minus spread and plus spread.
			return new Ray()
			{
				origin = ray.origin,
				direction =  new Vector3()
				{
					x = Random.Range(ray.direction.x - spread, ray.direction.x + spread),
					y = Random.Range(ray.direction.y - spread, ray.direction.y + spread),
					z = Random.Range(ray.direction.z - spread, ray.direction.z + spread),
				}
			};
			
		}
	}
}
