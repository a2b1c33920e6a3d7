// Stands in for the FastReport report engine's CSV export: a UTF-8 record per line.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FastReport.Export.Csv
{
    public class CSVExport : ExportBase
    {
        internal override void Write(List<string[]> lines, Stream stream)
        {
            var writer = new StreamWriter(stream, new UTF8Encoding(false));
            foreach (var line in lines)
            {
                // Values are joined by commas here; FastReport's CSVExport defaults to semicolons.
                writer.Write(string.Join(",", line.Select(Quote)) + "\r\n");
            }
            writer.Flush();
        }

        private static string Quote(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
