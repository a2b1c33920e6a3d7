// Stands in for the FastReport report engine's Office Open XML exports: Excel2007Export writes an
// .xlsx with ClosedXML, a row per line and a cell per value; Word2007Export writes a .docx, a
// paragraph per line.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace FastReport.Export.OoXML
{
    public abstract class OoXMLExport : ExportBase
    {
    }

    public class Excel2007Export : OoXMLExport
    {
        internal override void Write(List<string[]> lines, Stream stream)
        {
            using var workbook = new XLWorkbook();
            var sheet = workbook.Worksheets.Add("Report");
            for (var row = 0; row < lines.Count; row++)
            {
                for (var column = 0; column < lines[row].Length; column++)
                {
                    sheet.Cell(row + 1, column + 1).SetValue(lines[row][column]);
                }
            }
            workbook.SaveAs(stream);
        }
    }

    public class Word2007Export : ExportBase
    {
        internal override void Write(List<string[]> lines, Stream stream)
        {
            using var document = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document);
            document.AddMainDocumentPart().Document = new Document(new Body(lines.Select(line =>
                new Paragraph(new Run(new Text(string.Join("\t", line)) { Space = SpaceProcessingModeValues.Preserve })))));
        }
    }
}
