/*
 * Writes data of type T to a location and returns whether it succeeded.
 */
namespace Branelor.IO
{
    public interface IDataExporter<T>
    {
        bool Export(string location, T data);
    }
}
