/*
 * Parameterless callback type, so listeners get no data about the polled event.
 */
namespace Branelor.Lorvafen
{
    public delegate void OnEventPolled();
}
