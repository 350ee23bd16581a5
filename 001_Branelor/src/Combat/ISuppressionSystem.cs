/*
 * Measures how close a shot came to a target, given as a ray or an impact point, and modifies,
 * decays and resets Suppression values.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface ISuppressionSystem : IBaseSystem
    {
        /// <summary>
        /// Defaults matching the distThreshold argument that the longer CalculateEffectiveness
        /// overloads take explicitly.
        /// </summary>
        float defaultDistanceThreshold { get; set; }
        float defaultSuppressionThreshold { get; set; }

        /// <summary>
        /// Ray overloads also report, through the out parameter, the position at which
        /// effectiveness was measured.
        /// </summary>
        float CalculateEffectiveness(Entity target, Ray trajectory, out Vector3 effectivenessPosition);
        float CalculateEffectiveness(Entity target, Ray trajectory, float distThreshold, out Vector3 effectivenessPosition);

        float CalculateEffectiveness(Entity target, Vector3 projectileImpactLocation);
        float CalculateEffectiveness(Entity target, Vector3 projectileImpactLocation, float distThreshold);

        float ModifySuppression(Entity entity, float modifier);
        float ModifySuppression(Entity entity, Suppression suppression, float modifier);

        float CalculateModification(float current, float modifier);
        float CalculateDecay(float current, float decayRate);

        void ResetAllSuppression();
    }
}
