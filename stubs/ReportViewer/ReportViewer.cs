// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which is not served here.
// It renders no report layout: it shows the report's parameters as lines of text and each data
// source's rows in a grid, which is what CM_Print1 hands it.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public class LocalReport
    {
        public readonly List<ReportDataSource> DataSources = new List<ReportDataSource>();
        public readonly List<ReportParameter> Parameters = new List<ReportParameter>();
        /// <summary>
        /// Stored but never read in this stub, unlike the real LocalReport, which loads its report
        /// definition from this embedded resource.
        /// </summary>
        public string ReportEmbeddedResource { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(x => x.Name == p.Name);
                Parameters.Add(p);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        public readonly LocalReport LocalReport = new LocalReport();
        public readonly TextBox ParameterText = new TextBox();
        public readonly DataGridView DataGrid = new DataGridView();

        public ReportViewer()
        {
            ParameterText.Multiline = true;
            ParameterText.ReadOnly = true;
            ParameterText.Dock = DockStyle.Top;
            ParameterText.Height = 120;
            DataGrid.Dock = DockStyle.Fill;
            DataGrid.ReadOnly = true;
            DataGrid.AllowUserToAddRows = false;
            Controls.Add(DataGrid);
            Controls.Add(ParameterText);
        }

        /// <summary>Shows the parameters and the rows of the first data source.</summary>
        public void RefreshReport()
        {
            List<string> lines = new List<string>();
            foreach (ReportParameter p in LocalReport.Parameters)
            {
                lines.Add(p.Name + ": " + p.Value);
            }
            ParameterText.Lines = lines.ToArray();
            DataGrid.DataSource = null;
            if (LocalReport.DataSources.Count > 0)
            {
                // The value must be an ICollection, such as an array or list. A DataTable, which
                // the real control accepts, makes this cast throw.
                DataGrid.DataSource = new ArrayList((ICollection)LocalReport.DataSources[0].Value);
            }
        }
    }
}
