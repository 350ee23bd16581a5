/*
 * Saves to a path and reports success as a bool.
 */
namespace Branelor.IO
{
    public interface ISaver
    {
        bool Save(string path);
    }
}
