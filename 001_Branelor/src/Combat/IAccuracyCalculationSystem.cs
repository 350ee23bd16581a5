/*
 * Turns an aiming ray plus a shooter accuracy score into the ray actually fired.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface IAccuracyCalculationSystem : IBaseSystem
    {
        Ray Calculate(Ray trajectory, float shooterAccuracyScore);
    }
}
