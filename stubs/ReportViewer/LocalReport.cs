// Stand-in for Microsoft.Reporting.WinForms.LocalReport and its data types (not served here):
// reads the embedded RDL report definition, lists the rows of each table's data source and raises
// SubreportProcessing for each row's subreport, rendering the subreport over the data sources the handler adds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, string value)
        {
            Name = name;
            Values = new List<string>(new string[] { value }).AsReadOnly();
        }

        public string Name { get; private set; }

        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list)
            : base(list)
        {
        }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string reportPath, IList<ReportParameterInfo> parameters)
        {
            ReportPath = reportPath;
            Parameters = new ReportParameterInfoCollection(parameters);
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; private set; }

        public ReportParameterInfoCollection Parameters { get; private set; }

        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class LocalReport
    {
        private static readonly Regex Reference = new Regex(@"^=\s*(Fields|Parameters)!(\w+)\.Value\s*$");
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        private string reportEmbeddedResource;
        private Assembly resourceAssembly;

        public event SubreportProcessingEventHandler SubreportProcessing;

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        public string DisplayName { get; set; }

        /// <summary>
        /// Name of the report definition embedded in the assembly that sets it.
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                resourceAssembly = Assembly.GetCallingAssembly();
            }
        }

        /// <summary>
        /// Gives the report as plain text: the display name first, then one line per text box or
        /// table row, with each subreport indented below its row. ReportViewer's own
        /// LocalReport.Render takes a format name and returns bytes.
        /// </summary>
        internal string Render()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(DisplayName);
            RenderReport(reportEmbeddedResource, dataSources, new Dictionary<string, string>(), text, string.Empty);
            return text.ToString();
        }

        private void RenderReport(string resourceName, IList<ReportDataSource> sources, IDictionary<string, string> parameters, StringBuilder text, string indent)
        {
            XmlDocument definition = new XmlDocument();
            using (Stream stream = resourceAssembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("The report definition " + resourceName + " was not found.");
                }
                definition.Load(stream);
            }
            Report report = new Report(this, resourceName, definition.DocumentElement, sources, parameters);
            foreach (XmlElement item in report.Children(report.Find(definition.DocumentElement, "Body", "ReportItems")))
            {
                report.RenderItem(item, null, text, indent);
            }
        }

        /// <summary>
        /// One report definition being rendered over its data sources and parameter values.
        /// </summary>
        private class Report
        {
            private readonly LocalReport owner;
            private readonly string resourceName;
            private readonly XmlElement root;
            private readonly IList<ReportDataSource> sources;
            private readonly IDictionary<string, string> parameters;

            public Report(LocalReport owner, string resourceName, XmlElement root, IList<ReportDataSource> sources, IDictionary<string, string> parameters)
            {
                this.owner = owner;
                this.resourceName = resourceName;
                this.root = root;
                this.sources = sources;
                this.parameters = parameters;
            }

            public XmlElement Find(XmlElement from, params string[] path)
            {
                XmlElement current = from;
                foreach (string name in path)
                {
                    XmlElement next = null;
                    foreach (XmlElement child in Children(current))
                    {
                        if (child.LocalName == name)
                        {
                            next = child;
                            break;
                        }
                    }
                    if (next == null)
                    {
                        return null;
                    }
                    current = next;
                }
                return current;
            }

            public IEnumerable<XmlElement> Children(XmlElement parent)
            {
                if (parent != null)
                {
                    foreach (XmlNode node in parent.ChildNodes)
                    {
                        if (node is XmlElement)
                        {
                            yield return (XmlElement)node;
                        }
                    }
                }
            }

            private string Value(XmlElement item, string name)
            {
                XmlElement element = Find(item, name);
                return element == null ? string.Empty : element.InnerText;
            }

            public void RenderItem(XmlElement item, object row, StringBuilder text, string indent)
            {
                // Only Textbox, Table and Subreport items are drawn. Any other report item, such
                // as a rectangle, image or chart, is skipped without output, where ReportViewer
                // would render it.
                switch (item.LocalName)
                {
                    case "Textbox":
                        text.Append(indent).AppendLine(Evaluate(Value(item, "Value"), row));
                        break;
                    case "Table":
                        RenderTable(item, text, indent);
                        break;
                    case "Subreport":
                        RenderSubreport(item, row, text, indent);
                        break;
                }
            }

            private void RenderTable(XmlElement table, StringBuilder text, string indent)
            {
                // Only the table's Header and Details rows are read. Footer rows and groups, which
                // ReportViewer renders, give no output here.
                RenderRows(Find(table, "Header", "TableRows"), null, text, indent);
                string dataSetName = Value(table, "DataSetName");
                foreach (object row in Rows(dataSetName))
                {
                    RenderRows(Find(table, "Details", "TableRows"), row, text, indent);
                }
            }

            /// <summary>
            /// Writes each table row's text boxes on one line, then the row's subreports below it.
            /// </summary>
            private void RenderRows(XmlElement tableRows, object row, StringBuilder text, string indent)
            {
                foreach (XmlElement tableRow in Children(tableRows))
                {
                    List<string> cells = new List<string>();
                    List<XmlElement> subreports = new List<XmlElement>();
                    foreach (XmlElement cell in Children(Find(tableRow, "TableCells")))
                    {
                        foreach (XmlElement item in Children(Find(cell, "ReportItems")))
                        {
                            if (item.LocalName == "Subreport")
                            {
                                subreports.Add(item);
                            }
                            else
                            {
                                cells.Add(Evaluate(Value(item, "Value"), row));
                            }
                        }
                    }
                    if (cells.Count > 0)
                    {
                        text.Append(indent).AppendLine(string.Join(" | ", cells.ToArray()));
                    }
                    foreach (XmlElement subreport in subreports)
                    {
                        RenderSubreport(subreport, row, text, indent + "    ");
                    }
                }
            }

            private void RenderSubreport(XmlElement subreport, object row, StringBuilder text, string indent)
            {
                string reportName = Value(subreport, "ReportName");
                Dictionary<string, string> values = new Dictionary<string, string>();
                List<ReportParameterInfo> infos = new List<ReportParameterInfo>();
                foreach (XmlElement parameter in Children(Find(subreport, "Parameters")))
                {
                    string value = Evaluate(Value(parameter, "Value"), row);
                    values[parameter.GetAttribute("Name")] = value;
                    infos.Add(new ReportParameterInfo(parameter.GetAttribute("Name"), value));
                }
                SubreportProcessingEventArgs e = new SubreportProcessingEventArgs(reportName, infos);
                if (owner.SubreportProcessing != null)
                {
                    owner.SubreportProcessing(owner, e);
                }
                int nameStart = resourceName.LastIndexOf('.', resourceName.Length - ".rdlc".Length - 1) + 1;
                owner.RenderReport(resourceName.Substring(0, nameStart) + reportName + ".rdlc", e.DataSources, values, text, indent);
            }

            private IEnumerable Rows(string dataSetName)
            {
                foreach (ReportDataSource source in sources)
                {
                    if (source.Name == dataSetName)
                    {
                        IListSource listSource = source.Value as IListSource;
                        return listSource != null ? listSource.GetList() : (IEnumerable)source.Value;
                    }
                }
                throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + dataSetName + "'.");
            }

            /// <summary>
            /// Only three forms are evaluated: =Fields!X.Value, =Parameters!X.Value and a quoted
            /// literal whose closing quotes are trimmed. Any other expression comes back as its own
            /// text, where ReportViewer would compute it. An unknown parameter or a row without the
            /// property gives an empty string.
            /// </summary>
            private string Evaluate(string expression, object row)
            {
                Match reference = Reference.Match(expression);
                if (!reference.Success)
                {
                    return expression.StartsWith("=\"") ? expression.Substring(2).TrimEnd('"') : expression;
                }
                string name = reference.Groups[2].Value;
                if (reference.Groups[1].Value == "Parameters")
                {
                    string value;
                    return parameters.TryGetValue(name, out value) ? value : string.Empty;
                }
                // Field names map to their DataField only through the first DataSet of the
                // definition. A field of any other dataset is looked up as a row property of the
                // same name.
                foreach (XmlElement field in Children(Find(root, "DataSets", "DataSet", "Fields")))
                {
                    if (field.GetAttribute("Name") == name)
                    {
                        name = Value(field, "DataField");
                    }
                }
                PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row).Find(name, true);
                return property == null ? string.Empty : Convert.ToString(property.GetValue(row));
            }
        }
    }
}
