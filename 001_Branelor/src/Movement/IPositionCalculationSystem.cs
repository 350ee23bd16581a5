/*
 * Returns positions for a set of entities relative to one target point.
 */
using BRANELOR.API;
using UnityEngine;

namespace Branelor.Movement
{
    public interface IPositionCalculationSystem : IBaseSystem
    {
        Vector3[] Calculate(Entity[] entities, Vector3 target);
    }
}
