/*
 * Shows a pop-up text message for a given duration.
 */
namespace Branelor.UI
{
    public interface IPopUpMessageSystem : IBaseSystem
    {
        void Show(string text, float duration);
    }
}
