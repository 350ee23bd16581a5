/*
 * Loads from a path and reports success as a bool.
 */
namespace Branelor.IO
{
    public interface ILoader
    {
        bool Load(string path);
    }
}
