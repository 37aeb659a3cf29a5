/*
 * Shows a local report in a ReportViewer once the form loads, so every public field has to be set
 * between construction and Show. The rows object is bound under dataSourceName. The flat
 * name/value list is turned into report parameters before the report is refreshed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 打印预览(SA_BackSingle, ST_ArrivalBackSingle, SC_WWSonList, SC_WWSonList2 共用):
    /// myObj 为报表行数组(RP_SA_Back[], RP_Stock_All[]), 以 dataSourceName 作数据源;
    /// myParameters 为 名称,值,名称,值... 共 myParametersNum 对, 作报表参数
    /// </summary>
    public class CM_Print1 : Form
    {
        /// <summary>
        /// Must equal the dataset name used inside the report definition.
        /// </summary>
        public string dataSourceName = "";
        public object myObj;
        public int myParametersNum = 0;
        /// <summary>
        /// Names at even indexes, values at odd ones.
        /// </summary>
        public ArrayList myParameters = new ArrayList();
        private System.ComponentModel.IContainer components = null;
        private ReportViewer reportViewer1;

        public CM_Print1()
        {
            InitializeComponent();
        }

        private void CM_Print1_Load(object sender, EventArgs e)
        {
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, myObj));
            // With myParametersNum 2, indexes 0 to 3 are read; more pairs than the list holds
            // throws.
            ReportParameter[] ps = new ReportParameter[myParametersNum];
            for (int i = 0; i < myParametersNum; i++)
            {
                // Convert.ToString turns a null value into an empty string.
                ps[i] = new ReportParameter(myParameters[2 * i].ToString(), Convert.ToString(myParameters[2 * i + 1]));
            }
            reportViewer1.LocalReport.SetParameters(ps);
            reportViewer1.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(800, 600);
            this.reportViewer1.TabIndex = 0;
            // 
            // CM_Print1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.reportViewer1);
            this.Name = "CM_Print1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印预览";
            this.Load += new System.EventHandler(this.CM_Print1_Load);
            this.ResumeLayout(false);

        }
    }
}
