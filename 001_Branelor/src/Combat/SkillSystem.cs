namespace Branelor.Combat
{
    public class SkillSystem : BaseSystem, ISkillSystem
    {
    }
}
