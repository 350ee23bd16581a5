/*
 * Shakes an entity for a duration, either at a fixed force or within a force range.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public interface IShakeSystem : IBaseSystem
    {
        void Shake(Entity entity, float duration, float force);
        void Shake(Entity entity, float duration, float minForce, float maxForce);
    }
}
