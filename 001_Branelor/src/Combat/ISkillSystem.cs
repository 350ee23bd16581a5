/*
 * Attaches skills to entities and identifies each by a SkillID, which RemoveSkill and HasSkill
 * then take.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface ISkillSystem : IBaseSystem
    {
        // Skill Determination
        SkillID AddSkill(Entity entity, ISkill skill);
        SkillID[] AddSkills(Entity entity, ISkill[] skills);

        void RemoveSkill(Entity entity, SkillID skillID);

        bool HasSkill(Entity entity, SkillID skill);
    }
}
