/*
 * Turns CSV text into a Table in two passes. ReadRows walks the characters once with a quote flag
 * and builds a list of string rows. Parse then copies those rows into a rectangular items array,
 * taking the first row off as headers when asked. EndRow closes a row at each line break and at
 * the end of the text, and keeps only rows that had content.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Branelor.IO
{
    /// <summary>
    /// Imports comma-separated text into a Table of string cells. A field in double quotes may
    /// hold commas, line breaks and doubled quotes (""); empty lines are skipped. With headers,
    /// the first row gives the column names and the rows after it are the items; a row shorter
    /// than the widest one leaves null in its missing cells. Import without the flag reads
    /// headers.
    /// </summary>
    public class CsvImporter : IDataImporter<Table>
    {
        public Table Import(string location)
        {
            return Import(location, true);
        }

        public Table Import(string location, bool hasHeaders)
        {
            return Parse(File.ReadAllText(location), hasHeaders);
        }

        public Table ImportContents(string contents)
        {
            return Parse(contents, true);
        }

        /// <summary>
        /// Width is taken over every row, the header row included, so a long header widens items
        /// too. With headers and no rows at all, headers is not set and items is 0 by 0.
        /// </summary>
        private static Table Parse(string contents, bool hasHeaders)
        {
            var rows = ReadRows(contents);
            var table = new Table();
            int first = 0;
            if (hasHeaders && rows.Count > 0)
            {
                table.headers = rows[0].ToArray();
                first = 1;
            }

            int width = 0;
            foreach (var row in rows)
                width = System.Math.Max(width, row.Count);

            // Example: a header of three names and data rows of 3 and 2 fields give items of 2 by
            // 3, with the last cell of the second row left null.
            table.items = new object[rows.Count - first, width];
            for (int r = first; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Count; c++)
                    table.items[r - first, c] = rows[r][c];
            }
            return table;
        }

        private static List<List<string>> ReadRows(string contents)
        {
            var rows = new List<List<string>>();
            var row = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            bool rowHasContent = false;

            // A quote can open anywhere in a field, so ab"c,d"e reads as one field, abc,de. A
            // quote left open keeps the rest of the text, line breaks included, in that field.
            for (int i = 0; i < contents.Length; i++)
            {
                char ch = contents[i];
                if (quoted)
                {
                    // Inside quotes, "" yields one quote and skips the second; any other quote
                    // closes the quoting.
                    if (ch != '"')
                        field.Append(ch);
                    else if (i + 1 < contents.Length && contents[i + 1] == '"')
                        field.Append(contents[++i]);
                    else
                        quoted = false;
                }
                else if (ch == '"')
                {
                    quoted = true;
                    rowHasContent = true;
                }
                else if (ch == ',')
                {
                    // A comma counts as content, so a line of just , gives a row of two empty
                    // fields.
                    row.Add(field.ToString());
                    field.Clear();
                    rowHasContent = true;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    // CRLF counts as one break; a bare CR or LF also ends the row.
                    if (ch == '\r' && i + 1 < contents.Length && contents[i + 1] == '\n')
                        i++;
                    EndRow(rows, ref row, field, ref rowHasContent);
                }
                else
                {
                    field.Append(ch);
                    rowHasContent = true;
                }
            }
            // Closes a last line that has no trailing break; after a trailing break the row is
            // empty and is dropped.
            EndRow(rows, ref row, field, ref rowHasContent);
            return rows;
        }

        private static void EndRow(List<List<string>> rows, ref List<string> row, StringBuilder field, ref bool rowHasContent)
        {
            if (rowHasContent)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            // row is passed by ref because it is replaced with a new list, while rows keeps the
            // finished one.
            row = new List<string>();
            field.Clear();
            rowHasContent = false;
        }
    }
}
