// Stand-in for CrystalDecisions.CrystalReports.Engine: a plain report engine. A report holds the
// data source and the parameter values the program sets (and those of its subreports); the viewer
// shows them, and ExportToDisk writes them to a file: PDF as a real text PDF, Word and RTF as RTF,
// Excel as tab-separated text, anything else as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private string _Name;
        internal readonly List<DataTable> Tables = new List<DataTable>();
        internal readonly OrderedDictionary Parameters = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);

        /// <summary>The report's name; a subreport is addressed by it.</summary>
        public string Name
        {
            get { return _Name ?? GetType().Name; }
            set { _Name = value; }
        }

        /// <summary>The subreports, in layout order; a report class adds its own.</summary>
        public Subreports Subreports { get; } = new Subreports();

        public void SetDataSource(DataSet dataSet)
        {
            Tables.Clear();
            foreach (DataTable table in dataSet.Tables)
            {
                Tables.Add(table);
            }
        }

        /// <summary>
        /// A list of objects becomes one table with a column for each public property and field; a member that
        /// is itself a list of objects becomes a table of its own, named after the member (the rows of all items).
        /// </summary>
        public void SetDataSource(IEnumerable items)
        {
            Tables.Clear();
            Type itemType = ItemType(items.GetType())
                ?? items.Cast<object>().Where(o => o != null).Select(o => o.GetType()).FirstOrDefault()
                ?? typeof(object);
            AddTable(items.Cast<object>(), itemType, itemType.Name);
        }

        /// <summary>The T of a type that is an IEnumerable&lt;T&gt;; null for other types.</summary>
        private static Type ItemType(Type type)
        {
            return type.GetInterfaces().Concat(new[] { type })
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
        }

        private void AddTable(IEnumerable<object> items, Type itemType, string name)
        {
            DataTable table = new DataTable(name);
            var members = itemType.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => (p.Name, Type: p.PropertyType, Get: (Func<object, object>)(o => p.GetValue(o, null))))
                .Concat(itemType.GetFields().Select(f => (f.Name, Type: f.FieldType, Get: (Func<object, object>)f.GetValue))).ToArray();
            var lists = members.Where(m => m.Type != typeof(string) && ItemType(m.Type) is Type t && !t.IsPrimitive && t != typeof(string)).ToArray();
            members = members.Except(lists).ToArray();
            foreach (var m in members)
            {
                table.Columns.Add(m.Name, Nullable.GetUnderlyingType(m.Type) ?? m.Type);
            }
            foreach (object item in items)
            {
                table.Rows.Add(members.Select(m => item == null ? DBNull.Value : m.Get(item) ?? DBNull.Value).ToArray());
            }
            Tables.Add(table);
            foreach (var list in lists)
            {
                AddTable(items.Where(i => i != null).SelectMany(i => ((IEnumerable)list.Get(i) ?? new object[0]).Cast<object>()).ToList(), ItemType(list.Type), list.Name);
            }
        }

        public void SetParameterValue(string name, object value)
        {
            Parameters[name] = value;
        }

        /// <summary>Sets a parameter of the subreport of that name.</summary>
        public void SetParameterValue(string name, object value, string subreportName)
        {
            ReportDocument subreport = Subreports.FirstOrDefault(s => string.Equals(s.Name, subreportName, StringComparison.OrdinalIgnoreCase));
            if (subreport == null)
            {
                throw new ArgumentException("No subreport named " + subreportName, "subreportName");
            }
            subreport.SetParameterValue(name, value);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            switch (formatType)
            {
                case ExportFormatType.PortableDocFormat:
                    WritePdf(fileName, RenderLines(" | "));
                    break;
                case ExportFormatType.WordForWindows:
                case ExportFormatType.RichText:
                    WriteRtf(fileName, RenderLines("\t"));
                    break;
                default:
                    File.WriteAllLines(fileName, RenderLines("\t"), Encoding.UTF8);
                    break;
            }
        }

        /// <summary>Lets go of the data; the report shows nothing afterwards.</summary>
        public void Close()
        {
            Tables.Clear();
            Parameters.Clear();
            foreach (ReportDocument subreport in Subreports)
            {
                subreport.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>The report as text lines: name, parameters, then each table (header and rows), then the subreports.</summary>
        internal List<string> RenderLines(string separator)
        {
            List<string> lines = new List<string> { Name };
            foreach (DictionaryEntry parameter in Parameters)
            {
                lines.Add(parameter.Key + ": " + Convert.ToString(parameter.Value));
            }
            foreach (DataTable table in Tables)
            {
                lines.Add(string.Empty);
                lines.Add("[" + table.TableName + "]");
                lines.Add(string.Join(separator, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    lines.Add(string.Join(separator, row.ItemArray.Select(v => Convert.ToString(v))));
                }
            }
            foreach (ReportDocument subreport in Subreports)
            {
                lines.Add(string.Empty);
                lines.AddRange(subreport.RenderLines(separator));
            }
            return lines;
        }

        private static void WriteRtf(string fileName, List<string> lines)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Courier New;}}\f0\fs18 ");
            foreach (string line in lines)
            {
                foreach (char c in line)
                {
                    if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                    else if (c == '\t') rtf.Append(@"\tab ");
                    else if (c > 127) rtf.Append(@"\u").Append((int)(short)c).Append('?');
                    else rtf.Append(c);
                }
                rtf.Append("\\par\n");
            }
            File.WriteAllText(fileName, rtf.Append('}').ToString(), Encoding.ASCII);
        }

        /// <summary>A4 pages of Courier text, 64 lines a page.</summary>
        private static void WritePdf(string fileName, List<string> lines)
        {
            const int linesPerPage = 64;
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>" };
            StringBuilder kids = new StringBuilder();
            int pages = Math.Max(1, (lines.Count + linesPerPage - 1) / linesPerPage);
            for (int page = 0; page < pages; page++)
            {
                StringBuilder content = new StringBuilder("BT /F1 9 Tf 12 TL 36 806 Td\n");
                foreach (string line in lines.Skip(page * linesPerPage).Take(linesPerPage))
                {
                    content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                }
                content.Append("ET");
                int pageObject = objects.Count + 1;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (pageObject + 1) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                kids.Append(pageObject).Append(" 0 R ");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>";

            Encoding latin1 = Encoding.GetEncoding(1252);
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(fileName, latin1.GetBytes(pdf.ToString()));
        }
    }

    /// <summary>A report class built on the engine (the program's report classes derive from it).</summary>
    public class ReportClass : ReportDocument
    {
    }

    /// <summary>The subreports of a report, by position.</summary>
    public class Subreports : List<ReportDocument>
    {
    }
}
