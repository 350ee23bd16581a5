/*
 * Skill, also usable as a component, holding how long a repair takes.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct RepairSkill : IEntityComponent, ISkill
    {
        public float duration;
    }
}
