/*
 * Entity component storing which RoleType an entity holds.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct Role : IEntityComponent
    {
        public RoleType value;
    }
}
