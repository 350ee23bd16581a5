/*
 * Anything whose user interaction can be switched on or off.
 */
namespace Branelor.UI
{
    public interface IInteractable
    {
        bool isInteractable { get; set; }
    }
}
