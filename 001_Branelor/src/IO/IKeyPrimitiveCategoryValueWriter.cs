/*
 * Writes string, int, bool or float values by key within a category; in all four overloads the
 * category is the last argument.
 */
namespace Branelor.IO
{
    public interface IKeyPrimitiveCategoryValueWriter
    {
        void SetValue(string key, string value, string category);
        void SetValue(string key, int value, string category);
        void SetValue(string key, bool value, string category);
        void SetValue(string key, float value, string category);
    }
}
