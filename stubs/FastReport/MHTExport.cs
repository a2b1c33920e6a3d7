// Stands in for the FastReport report engine's MHT export: a MIME multipart/related message
// whose text/html part holds the lines as a table.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace FastReport.Export.Mht
{
    public class MHTExport : ExportBase
    {
        internal override void Write(List<string[]> lines, Stream stream)
        {
            const string boundary = "----=_NextPart_report";
            // FastReport's MHT export renders the prepared pages with their layout; this stub
            // writes only a bare HTML table of text lines.
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table>");
            foreach (var line in lines)
            {
                html.Append("<tr>" + string.Concat(line.Select(v => "<td>" + WebUtility.HtmlEncode(v) + "</td>")) + "</tr>");
            }
            html.Append("</table></body></html>");
            var text = "MIME-Version: 1.0\r\n"
                + $"Content-Type: multipart/related; boundary=\"{boundary}\"; type=\"text/html\"\r\n\r\n"
                + $"--{boundary}\r\n"
                + "Content-Type: text/html; charset=\"utf-8\"\r\n"
                + "Content-Transfer-Encoding: 8bit\r\n"
                + "Content-Location: report.html\r\n\r\n"
                + html + "\r\n"
                + $"--{boundary}--\r\n";
            var bytes = new UTF8Encoding(false).GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
