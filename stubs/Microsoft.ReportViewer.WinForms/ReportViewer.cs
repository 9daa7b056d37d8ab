// Stand-in for Microsoft.Reporting.WinForms (the report viewer), which no package registry serves
// here and whose renderer is not rebuilt: it shows the rows of the report's data sources in grids
// under the report's parameters, and Render gives the same as text. Only what the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly Label lblParametros = new Label();
        private readonly FlowLayoutPanel pnlGrades = new FlowLayoutPanel();

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            lblParametros.Dock = DockStyle.Top;
            lblParametros.AutoSize = true;
            pnlGrades.Dock = DockStyle.Fill;
            pnlGrades.FlowDirection = FlowDirection.TopDown;
            pnlGrades.AutoScroll = true;
            Controls.Add(pnlGrades);
            Controls.Add(lblParametros);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// The grids shown, one a data source.
        /// </summary>
        public IEnumerable<DataGridView> Grades
        {
            get { return pnlGrades.Controls.OfType<DataGridView>(); }
        }

        public string TextoParametros
        {
            get { return lblParametros.Text; }
        }

        public void Clear()
        {
            lblParametros.Text = "";
            pnlGrades.Controls.Clear();
        }

        /// <summary>
        /// Unlike Microsoft's viewer, which processes and renders the report definition, this stub
        /// ignores the definition and only lists the parameters as text above one read-only grid
        /// per data source.
        /// </summary>
        public void RefreshReport()
        {
            lblParametros.Text = string.Join(Environment.NewLine, LocalReport.Parametros.Select(x => x.Name + ": " + string.Join(", ", x.Values.Cast<string>())));
            pnlGrades.Controls.Clear();
            foreach (ReportDataSource fonte in LocalReport.DataSources)
            {
                DataGridView grade = new DataGridView();
                grade.Name = fonte.Name;
                grade.ReadOnly = true;
                grade.AllowUserToAddRows = false;
                grade.Width = Math.Max(400, Width - 30);
                grade.Height = 300;
                grade.DataSource = fonte.Value;
                pnlGrades.Controls.Add(grade);
            }
        }
    }

    public class LocalReport
    {
        internal readonly List<ReportParameter> Parametros = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public ReportDataSourceCollection DataSources { get; private set; }
        /// <summary>
        /// Here this is only printed as the first line of Render's text; the real LocalReport loads
        /// its report definition from this embedded resource.
        /// </summary>
        public string ReportEmbeddedResource { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parametro in parameters)
            {
                Parametros.RemoveAll(x => x.Name == parametro.Name);
                Parametros.Add(parametro);
            }
        }

        /// <summary>
        /// The report as text whatever the format: its name, the parameters, then each data
        /// source's rows with their fields separated by ';'.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            StringBuilder texto = new StringBuilder();
            texto.AppendLine(ReportEmbeddedResource);
            foreach (ReportParameter parametro in Parametros)
                texto.AppendLine(parametro.Name + ": " + string.Join(", ", parametro.Values.Cast<string>()));
            foreach (ReportDataSource fonte in DataSources)
            {
                texto.AppendLine("[" + fonte.Name + "]");
                foreach (object linha in fonte.Linhas())
                {
                    PropertyDescriptorCollection campos = TypeDescriptor.GetProperties(linha);
                    texto.AppendLine(string.Join(";", campos.Cast<PropertyDescriptor>().Select(x => Convert.ToString(x.GetValue(linha)))));
                }
            }
            mimeType = "text/plain";
            encoding = "utf-8";
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            return Encoding.UTF8.GetBytes(texto.ToString());
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }

        internal IEnumerable<object> Linhas()
        {
            BindingSource binding = Value as BindingSource;
            IEnumerable linhas = binding != null ? binding.List : Value as IEnumerable;
            return linhas == null ? Enumerable.Empty<object>() : linhas.Cast<object>();
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new StringCollection { value };
        }

        public string Name { get; set; }
        public StringCollection Values { get; private set; }
    }

    public class StringCollection : Collection<string>
    {
    }

    public class Warning
    {
        public string Message { get; set; }
    }
}
