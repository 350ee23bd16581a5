/*
 * Health bar menu that accepts current and maximum health as floats or ints.
 */
namespace Branelor.UI
{
    public interface IHealthBarMenu : IMenu, IUIElement
    {
        void SetHealth(float current, float max);
        void SetHealth(int current, int max);
    }
}
