/*
 * Reads string, int, float or bool values by key alone.
 */
namespace Branelor.IO
{
    public interface IKeyPrimitiveValueReader
    {
        string GetString(string key);
        int GetInt(string key);
        float GetFloat(string key);
        bool GetBool(string key);
    }
}
