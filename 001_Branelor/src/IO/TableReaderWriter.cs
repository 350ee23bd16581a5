using System;
using System.Globalization;

namespace Branelor.IO
{
    /// <summary>
    /// Reads a Table by column header or by row index (0 is the first row after the headers).
    /// GetCol converts each cell to the requested type and throws when a cell does not convert
    /// or the header is not in the table.
    /// </summary>
    public class TableReaderWriter
    {
        public T[] GetCol<T>(Table table, string header)
        {
            int col = Array.IndexOf(table.headers, header);
            if (col < 0)
                throw new ArgumentException("No column with header " + header, nameof(header));

            var values = new T[table.items.GetLength(0)];
            for (int row = 0; row < values.Length; row++)
                values[row] = (T)Convert.ChangeType(table.items[row, col], typeof(T), CultureInfo.InvariantCulture);
            return values;
        }

        public object[] GetRow(Table table, int row)
        {
            var values = new object[table.items.GetLength(1)];
            for (int col = 0; col < values.Length; col++)
                values[col] = table.items[row, col];
            return values;
        }
    }
}
