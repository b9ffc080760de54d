// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which no registry serves
// for Mono. RefreshReport loads the named .rdlc from the hosting form's assembly, reads each data
// set's fields, and shows the report as plain text: the title boxes, then each table's header
// and one line per bound item, values read by field name from the data source's items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        private readonly List<ReportDataSource> dataSources = new List<ReportDataSource>();

        public string ReportEmbeddedResource { get; set; }

        public IList<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly TextBox page = new TextBox();

        public ReportViewer()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.WordWrap = false;
            page.ScrollBars = ScrollBars.Both;
            page.BackColor = Color.White;
            page.Font = new Font(FontFamily.GenericMonospace, 10F);
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>
        /// RefreshReport renders at once into a read-only monospace TextBox as plain text, while
        /// the library's viewer processes the report and shows a laid-out, paged view with its own
        /// toolbar; failures are written into that same box.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                Form host = FindForm();
                Assembly assembly = host != null ? host.GetType().Assembly : Assembly.GetEntryAssembly();
                Stream stream = assembly.GetManifestResourceStream(localReport.ReportEmbeddedResource ?? "");
                if (stream == null)
                {
                    throw new InvalidOperationException("The report definition '" + localReport.ReportEmbeddedResource + "' has not been specified or was not found.");
                }
                XDocument report;
                using (stream)
                {
                    report = XDocument.Load(stream);
                }
                page.Text = Render(report.Root);
                page.Select(0, 0);
            }
            catch (Exception ex)
            {
                page.Text = "An error occurred during local report processing." + Environment.NewLine + ex.Message;
            }
        }

        private string Render(XElement root)
        {
            Dictionary<string, List<Dictionary<string, object>>> dataSets = new Dictionary<string, List<Dictionary<string, object>>>();
            foreach (XElement dataSet in Children(root, "DataSets").SelectMany(d => Children(d, "DataSet")))
            {
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = localReport.DataSources.FirstOrDefault(s => s.Name == name);
                if (source == null)
                {
                    throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'.");
                }
                List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
                foreach (object item in Items(source.Value))
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    foreach (XElement field in Children(dataSet, "Fields").SelectMany(f => Children(f, "Field")))
                    {
                        XElement dataField = Children(field, "DataField").FirstOrDefault();
                        row[(string)field.Attribute("Name")] = Read(item, dataField != null ? dataField.Value : (string)field.Attribute("Name"));
                    }
                    rows.Add(row);
                }
                dataSets[name] = rows;
            }

            StringBuilder text = new StringBuilder();
            foreach (XElement item in root.Descendants().Where(e => e.Name.LocalName == "Textbox" || e.Name.LocalName == "Tablix"))
            {
                if (item.Ancestors().Any(a => a.Name.LocalName == "Tablix"))
                {
                    continue;
                }
                if (item.Name.LocalName == "Textbox")
                {
                    text.AppendLine(Evaluate(item, null, dataSets));
                    continue;
                }
                List<Dictionary<string, object>> rows = dataSets[Children(item, "DataSetName").First().Value];
                // Only the first TablixRow is used as the header and the last as the line repeated
                // per item; any rows in between and any grouping are skipped, unlike the library,
                // which renders the full tablix layout.
                List<XElement[]> tableRows = item.Descendants().Where(e => e.Name.LocalName == "TablixRow")
                    .Select(r => r.Descendants().Where(e => e.Name.LocalName == "Textbox").ToArray()).ToList();
                List<string[]> lines = new List<string[]>();
                lines.Add(tableRows[0].Select(box => Evaluate(box, null, dataSets)).ToArray());
                foreach (Dictionary<string, object> row in rows)
                {
                    lines.Add(tableRows[tableRows.Count - 1].Select(box => Evaluate(box, row, dataSets)).ToArray());
                }
                int[] widths = Enumerable.Range(0, lines[0].Length).Select(i => lines.Max(l => l[i].Length)).ToArray();
                foreach (string[] line in lines)
                {
                    text.AppendLine(string.Join("  ", line.Select((cell, i) => cell.PadRight(widths[i]))).TrimEnd());
                }
            }
            return text.ToString();
        }

        private static IEnumerable<XElement> Children(XElement parent, string name)
        {
            return parent.Elements().Where(e => e.Name.LocalName == name);
        }

        private static IEnumerable Items(object value)
        {
            IListSource listSource = value as IListSource;
            if (listSource != null)
            {
                return listSource.GetList();
            }
            if (value is IEnumerable && !(value is string))
            {
                return (IEnumerable)value;
            }
            return value == null ? new object[0] : new[] { value };
        }

        private static object Read(object item, string name)
        {
            DataRowView view = item as DataRowView;
            DataRow row = view != null ? view.Row : item as DataRow;
            if (row != null)
            {
                return row.Table.Columns.Contains(name) ? row[name] : null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[name];
            return property != null ? property.GetValue(item) : null;
        }

        /// <summary>
        /// The plain expressions the reports use: text, Fields!Name.Value, First(...) and Sum(...)
        /// over a data set, joined with &amp;. The textbox's Format style formats a value.
        /// </summary>
        private static string Evaluate(XElement textbox, Dictionary<string, object> row, Dictionary<string, List<Dictionary<string, object>>> dataSets)
        {
            string expression = string.Concat(textbox.Descendants().Where(e => e.Name.LocalName == "Value").Select(e => e.Value));
            XElement formatElement = textbox.Descendants().FirstOrDefault(e => e.Name.LocalName == "Format");
            string format = formatElement != null ? formatElement.Value : null;
            if (!expression.StartsWith("="))
            {
                return expression;
            }
            StringBuilder result = new StringBuilder();
            // Only quoted text, Fields!X.Value, First(...) and Sum(...) with an optional quoted
            // data set name, and & are understood; any other character throws, and the error is
            // shown as a processing error, whereas the library evaluates full Visual Basic report
            // expressions.
            foreach (Match part in Regex.Matches(expression.Substring(1), "\"(?<text>[^\"]*)\"|(?<function>First|Sum)\\(Fields!(?<field>\\w+)\\.Value\\s*(,\\s*\"(?<set>[^\"]+)\")?\\)|Fields!(?<field>\\w+)\\.Value|(?<join>&)|\\s+|(?<bad>.)"))
            {
                if (part.Groups["bad"].Success)
                {
                    throw new InvalidOperationException("The expression '" + expression + "' is not supported.");
                }
                object value = null;
                if (part.Groups["text"].Success)
                {
                    value = part.Groups["text"].Value;
                }
                else if (part.Groups["field"].Success)
                {
                    string field = part.Groups["field"].Value;
                    List<Dictionary<string, object>> rows = part.Groups["set"].Success ? dataSets[part.Groups["set"].Value] : dataSets.Values.First();
                    if (part.Groups["function"].Value == "Sum")
                    {
                        value = rows.Sum(r => Convert.ToDouble(r[field] is DBNull ? 0 : r[field] ?? 0));
                    }
                    else if (row != null && !part.Groups["function"].Success)
                    {
                        value = row[field];
                    }
                    else
                    {
                        value = rows.Count > 0 ? rows[0][field] : null;
                    }
                }
                IFormattable formattable = value as IFormattable;
                result.Append(formattable != null && !string.IsNullOrEmpty(format) ? formattable.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value));
            }
            return result.ToString();
        }
    }
}
