/*
 * Base UI contract covering initialisation, show, activation and the engine instance ID.
 */
namespace Branelor.UI
{
    public interface IUIElement
    {
        void Show(bool show);
        bool isShowing { get; }
        int GetEngineInstanceID();
        void Init();
        void SetActive(bool active);
    }
}
