/*
 * Returns an EntityQuery of entities carrying all, or any, of the given component types.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Entities
{
    public interface IEntityQuerySystem<ComponentBaseType> : IBaseSystem
    {
        EntityQuery GetEntitiesWith(params System.Type[] comps);
        EntityQuery GetEntitiesWithAny(params System.Type[] comps);
    }
}
