/*
 * Imports a CSV file into a table, then logs each value of its Id column and each value of its
 * first row.
 */
namespace Branelor.Examples
{
    using Branelor.IO;

    public class ExampleCsvParser : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            CsvImporter csvImporter = new CsvImporter();
            Table table = csvImporter.Import("Packages//com.brinezo.ctaapi//BranelorUnity//Runtime//Scenes//Examples//IO//testCsvData.csv", true);
            TableReaderWriter reader = new TableReaderWriter();
            // The column is chosen by its name and read as int; in GetRow below, row index 0 is
            // the first row.
            int[] idCol = reader.GetCol<int>(table, "Id");
            foreach (int id in idCol)
            {
                Logger.Log(id.ToString());
            }

            object[] firstRow = reader.GetRow(table, 0);
            foreach (object val in firstRow)
            {
                Logger.Log(val.ToString());
            }
        }
    }
}
