/*
 * HUD menu that shows ammo, health, weapon safety state and the entity being tracked.
 */
namespace Branelor.UI
{
    public interface IHudMenu : IMenu, IUIElement
    {
        void SetAmmo(int current, int max);
        void SetHealth(float current, float max);
        void SetWeaponSafety(bool isOn);
        void SetTrackedEntity(Entity entity);
    }
}
