/*
 * Declares per-entity health as float current and maximum values. Health can be set directly or
 * changed by a relative amount. The contract also has a dead check and a bulk reset that takes no
 * entity.
 */
namespace Branelor
{
    public interface IHealthSystem : IBaseSystem
    {
        void SetHealth(Entity entity, float health);
        void SetHealth(Entity entity, float health, float maxHealth);
        void SetMaxHealth(Entity entity, float maxHealth);
        void ModifyHealth(Entity entity, float modification);
        float GetHealth(Entity entity);
        float GetMaxHealth(Entity entity);
        bool IsDead(Entity entity);
        void ResetAllEntityHealth();
    }
}
