// Stands in for the FastReport report engine: the base of its exports, each writing the lines
// that Report.Prepare laid out.
using System.Collections.Generic;
using System.IO;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        internal abstract void Write(List<string[]> lines, Stream stream);
    }
}
