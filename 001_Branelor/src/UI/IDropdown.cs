/*
 * Labelled, interactable dropdown with an integer selection and item count. Items can be added
 * singly or in bulk, removed by index or text, cleared and listed.
 */
namespace Branelor.UI
{
    public interface IDropdown : IUIElement, ILabel, IInteractable
    {
        int selection { get; set; }
        int numItems { get; }
        void AddItem(string item);
        void AddItems(string[] items);
        void RemoveItem(int index);
        void RemoveItem(string item);
        void ClearItems();
        string[] GetItems();
    }
}
