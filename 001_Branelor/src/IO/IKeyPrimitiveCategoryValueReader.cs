/*
 * Reads string, int, float or bool values by key within a named category.
 */
namespace Branelor.IO
{
    public interface IKeyPrimitiveCategoryValueReader
    {
        string GetString(string key, string category);
        int GetInt(string key, string category);
        float GetFloat(string key, string category);
        bool GetBool(string key, string category);
    }
}
