/*
 * Gives each added skill a new id from one counter shared by all entities, and stores the skill
 * under its entity. Removing a skill does not free its id for reuse, and a skill added twice gets
 * two ids.
 */
using System.Collections.Generic;

namespace Branelor.Combat
{
    /// <summary>
    /// Keeps each entity's skills under SkillIDs it hands out; ids start at 1, as 0 is
    /// SkillID.Null.
    /// </summary>
    public class SkillSystem : BaseSystem, ISkillSystem
    {
        private int m_lastSkillID = 0;
        private Dictionary<Entity, Dictionary<SkillID, ISkill>> m_skills = new Dictionary<Entity, Dictionary<SkillID, ISkill>>();

        public SkillID AddSkill(Entity entity, ISkill skill)
        {
            if (!m_skills.TryGetValue(entity, out var skills))
            {
                skills = new Dictionary<SkillID, ISkill>();
                m_skills.Add(entity, skills);
            }

            // Pre-increment: the first call returns 1 and the second returns 2, whichever entity
            // each call is for.
            SkillID skillID = new SkillID(++m_lastSkillID);
            skills.Add(skillID, skill);
            return skillID;
        }

        public SkillID[] AddSkills(Entity entity, ISkill[] skills)
        {
            // Ids come back in input order; an empty array gives an empty result.
            var skillIDs = new SkillID[skills.Length];
            for (int i = 0; i < skills.Length; ++i)
            {
                skillIDs[i] = AddSkill(entity, skills[i]);
            }
            return skillIDs;
        }

        public void RemoveSkill(Entity entity, SkillID skillID)
        {
            // Removing from an unknown entity, or removing an unknown id, does nothing.
            if (m_skills.TryGetValue(entity, out var skills))
                skills.Remove(skillID);
        }

        public bool HasSkill(Entity entity, SkillID skill)
        {
            return m_skills.TryGetValue(entity, out var skills) && skills.ContainsKey(skill);
        }
    }
}
