using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// Posts a body to a report route of the real Program and reads the file that comes back.
    /// </summary>
    public class ReportClient : WebApplicationFactory<Program>
    {
        public const string Xlsx = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

        public async Task<(string ContentType, byte[] Body)> Post(string route, object body)
        {
            var response = await CreateClient().PostAsJsonAsync(route, body);
            response.EnsureSuccessStatusCode();
            return (response.Content.Headers.ContentType?.MediaType, await response.Content.ReadAsByteArrayAsync());
        }

        /// <summary>The text of a PDF (the export writes it uncompressed, one byte a character).</summary>
        public static string Text(byte[] file) => Encoding.Latin1.GetString(file);

        public static IXLWorksheet Sheet(byte[] xlsx) => new XLWorkbook(new MemoryStream(xlsx)).Worksheet(1);

        /// <summary>Posts to an xlsx route and opens the workbook's first sheet.</summary>
        public async Task<IXLWorksheet> Sheet(string route, object body)
        {
            var (contentType, file) = await Post(route, body);
            Assert.Equal(Xlsx, contentType);
            return Sheet(file);
        }

        /// <summary>The cells of the PDF line whose first cell is <paramref name="first"/>.</summary>
        public static string[] Row(byte[] pdf, string first) => Text(pdf).Split('\n')
            .Where(l => l.StartsWith("(" + first + " | ")).Select(l => l[1..^3].Split(" | ")).First();

        /// <summary>The used rows of the workbook's first sheet, their cells joined by " | ".</summary>
        public static string[] Rows(byte[] xlsx) => Sheet(xlsx).RowsUsed()
            .Select(r => string.Join(" | ", r.Cells(1, r.LastCellUsed().Address.ColumnNumber).Select(c => c.GetString()))).ToArray();
    }
}
