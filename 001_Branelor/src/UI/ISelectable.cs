/*
 * Anything that can be selected with a single call.
 */
namespace Branelor.UI
{
    public interface ISelectable
    {
        void Select();
    }
}
