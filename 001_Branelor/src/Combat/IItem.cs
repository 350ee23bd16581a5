namespace Branelor.Combat
{
    /// <summary>
    /// Marks a component as an item an owner can equip, such as a Weapon.
    /// </summary>
    public interface IItem : IEntityComponent
    {
    }
}
