/*
 * Writes string, int, bool or float values by key, with no category.
 */
namespace Branelor.IO
{
    public interface IKeyPrimitiveValueWriter
    {
        void SetValue(string key, string value);
        void SetValue(string key, int value);
        void SetValue(string key, bool value);
        void SetValue(string key, float value);
    }
}
