/*
 * Parameterless callback type used by modal dialog buttons.
 */
namespace Branelor.UI
{
    public delegate void OnButtonPressed();
}
