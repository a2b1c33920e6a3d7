// Stands in for the FastReport report engine's PDF export: a plain PDF, text uncompressed in the
// standard Helvetica font, as many pages as the lines need.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        /// <summary>
        /// Pages here hold a fixed 40 lines on an A4 landscape sheet, not the template's page size
        /// and bands as in FastReport.
        /// </summary>
        private const int LinesPerPage = 40;

        internal override void Write(List<string[]> lines, Stream stream)
        {
            var pageCount = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pageCount).Select(i => $"{4 + 2 * i} 0 R")) + $"] /Count {pageCount} >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (var page = 0; page < pageCount; page++)
            {
                var content = new StringBuilder("BT /F1 9 Tf 12 TL 36 559 Td\n");
                foreach (var line in lines.Skip(page * LinesPerPage).Take(LinesPerPage))
                {
                    content.Append("(" + Escape(string.Join(" | ", line)) + ") '\n");
                }
                content.Append("ET");
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents {5 + 2 * page} 0 R >>");
                objects.Add($"<< /Length {content.Length} >>\nstream\n{content}\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                pdf.Append($"{offset:D10} 00000 n \n");
            }
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            // Every character is one byte in Latin-1, so the offsets above are byte offsets.
            var bytes = Encoding.Latin1.GetBytes(pdf.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Keeps what Helvetica's WinAnsi encoding shows alike in Latin-1; anything else becomes '?'.</summary>
        private static string Escape(string text)
        {
            var escaped = new StringBuilder();
            foreach (var c in text)
            {
                if (c == '\\' || c == '(' || c == ')')
                {
                    escaped.Append('\\').Append(c);
                }
                else
                {
                    // Thai and other text outside Latin-1 prints as '?' in this stub, whereas
                    // FastReport's PDF export draws the report's text in its fonts.
                    escaped.Append((c >= ' ' && c <= '~') || (c >= '\u00a0' && c <= '\u00ff') ? c : '?');
                }
            }
            return escaped.ToString();
        }
    }
}
