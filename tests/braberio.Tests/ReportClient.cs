using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc.Testing;

namespace braberio.Tests
{
    /// <summary>
    /// Posts a body to a report route of the real Program and reads the file that comes back.
    /// </summary>
    public class ReportClient : WebApplicationFactory<Program>
    {
        public async Task<(string ContentType, byte[] Body)> Post(string route, object body)
        {
            var response = await CreateClient().PostAsJsonAsync(route, body);
            response.EnsureSuccessStatusCode();
            return (response.Content.Headers.ContentType?.MediaType, await response.Content.ReadAsByteArrayAsync());
        }

        /// <summary>The text of a PDF (the export writes it uncompressed, one byte a character).</summary>
        public static string Text(byte[] file) => Encoding.Latin1.GetString(file);

        public static IXLWorksheet Sheet(byte[] xlsx) => new XLWorkbook(new MemoryStream(xlsx)).Worksheet(1);
    }
}
