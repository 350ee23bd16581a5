namespace Branelor.Combat
{
    /// <summary>
    /// Marks a skill an entity can own, such as a ReloadSkill.
    /// </summary>
    public interface ISkill
    {
    }
}
