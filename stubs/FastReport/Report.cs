// Stands in for the FastReport report engine, which no registry here serves: it reads the
// template's DataBands and lays out the registered data as plain lines, one per row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FastReport.Export;

namespace FastReport
{
    public class Report : IDisposable
    {
        private XDocument template;
        private string title;
        private readonly Dictionary<string, IEnumerable> data = new Dictionary<string, IEnumerable>();
        internal List<string[]> Lines { get; } = new List<string[]>();

        /// <summary>Reads the .frx template; a missing file or malformed XML throws.</summary>
        public void Load(string fileName)
        {
            template = XDocument.Load(fileName);
            title = Path.GetFileName(fileName);
        }

        /// <summary>Lets go of the template, the registered data and the laid-out lines.</summary>
        public void Dispose()
        {
            template = null;
            data.Clear();
            Lines.Clear();
        }

        public void RegisterData(IEnumerable data, string name)
        {
            this.data[name] = data;
        }

        /// <summary>
        /// The title, then for each DataBand in document order the rows of the data registered
        /// under its DataSource name. A band whose data source was not registered prints nothing,
        /// and a report with no template loaded has no bands.
        /// </summary>
        public void Prepare()
        {
            Lines.Clear();
            Lines.Add(new[] { title ?? "" });
            foreach (var band in template?.Descendants("DataBand") ?? Enumerable.Empty<XElement>())
            {
                if (data.TryGetValue((string)band.Attribute("DataSource") ?? "", out var rows))
                {
                    AddRows(rows);
                }
            }
        }

        private void AddRows(IEnumerable rows)
        {
            foreach (var item in rows)
            {
                if (item == null)
                {
                    continue;
                }
                var type = item.GetType();
                if (type.IsPrimitive || item is string || item is decimal || item is System.DateTime)
                {
                    Lines.Add(new[] { item.ToString() });
                    continue;
                }
                var values = new List<string>();
                var lists = new List<IEnumerable>();
                foreach (var property in type.GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                {
                    var value = property.GetValue(item);
                    if (value is IEnumerable list && !(value is string))
                    {
                        lists.Add(list);
                    }
                    else
                    {
                        values.Add(value?.ToString() ?? "");
                    }
                }
                Lines.Add(values.ToArray());
                foreach (var list in lists)
                {
                    AddRows(list);
                }
            }
        }

        public void Export(ExportBase export, Stream stream)
        {
            export.Write(Lines, stream);
        }
    }
}
