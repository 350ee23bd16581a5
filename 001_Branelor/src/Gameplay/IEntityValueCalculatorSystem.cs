/*
 * Computes one float value for a given entity.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public interface IEntityValueCalculatorSystem : IBaseSystem
    {
        float Calculate(Entity entity);
    }
}
