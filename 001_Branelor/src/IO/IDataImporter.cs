/*
 * Reads a T from a location, or directly from a contents string.
 */
namespace Branelor.IO
{
    public interface IDataImporter<T>
    {
        T Import(string location);
        T ImportContents(string contents);
    }
}
