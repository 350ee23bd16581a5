/*
 * Tabular data: column headers and a two-dimensional grid of untyped cells.
 */
namespace Branelor.IO
{
    public struct Table
    {
        public string[] headers;
        public object[,] items;
    }
}
