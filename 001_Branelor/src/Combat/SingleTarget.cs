/*
 * Entity component holding a reference to one target entity.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct SingleTarget : IEntityComponent
    {
        public Entity value;
    }
}
