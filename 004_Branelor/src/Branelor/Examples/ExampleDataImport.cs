using Branelor.IO;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that imports a CSV file and prints one column and the first row.
    /// </summary>
    public class ExampleCsvImport : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            //  Select the example data file with the editor file browser
            string csvPath = "Packages//com.brinezo.ctaapi//BranelorUnity//Runtime//Scenes//Examples//IO//testCsvData.csv";

            //  First import the CSV
            CsvImporter importer = new CsvImporter();
            // The second argument is true in both CSV samples; its meaning is defined by
            // CsvImporter.
            Table table = importer.Import(csvPath, true);

            //  Then create a reader writer, which provides access to all
            //  of the read functions, such as params for easy access by row or col
            TableReaderWriter readerWriter = new TableReaderWriter();

            //  Print the "Id" column to the console
            int[] cols = readerWriter.GetCol<int>(table, "Id");
            // GetCol<int> needs an "Id" column whose values read as integers.
            foreach (int i in cols)
            {
                Logger.Log(i.ToString());
            }

            //  Print the first row to the console
            object[] row = (object[])readerWriter.GetRow(table, 0);
            foreach (object o in row)
            {
                // Each value must be non-null here, since ToString is called on it directly.
                Logger.Log(o.ToString());
            }
        }
    }

    /// <summary>
    /// Same flow as the importer sample, reading the same file.
    /// </summary>
    public class ExampleCsvParser : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            //  Select the example data file with the editor file browser
            string csvPath = "Packages//com.brinezo.ctaapi//BranelorUnity//Runtime//Scenes//Examples//IO//testCsvData.csv";
            CsvImporter importer = new CsvImporter();
            // The path is relative, so it resolves against the process working directory.
            Table table = importer.Import(csvPath, true);

            //  Then create a reader writer, which provides access to all
            //  of the read functions, such as params for easy access by row or col
            TableReaderWriter readerWriter = new TableReaderWriter();

            //  Print the "Id" column to the console
            int[] cols = readerWriter.GetCol<int>(table, "Id");
            // Prints the "Id" values in the order they come from the table.
            foreach (int i in cols)
            {
                Logger.Log(i.ToString());
            }

            //  Print the first row to the console
            object[] row = (object[])readerWriter.GetRow(table, 0);
            // Row index 0 is the first data row returned by GetRow, so the file needs at least one
            // row.
            foreach (object o in row)
            {
                Logger.Log(o.ToString());
            }

        }
    }
}
