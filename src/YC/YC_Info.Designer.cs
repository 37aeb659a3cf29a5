namespace WindowsFormsApplication1.YC
{
    partial class YC_Info
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSelectYear;
        private System.Windows.Forms.ComboBox cmbSelectMonth;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.DataGridView gv1;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSelectYear = new System.Windows.Forms.ComboBox();
            this.cmbSelectMonth = new System.Windows.Forms.ComboBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.gv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbSelectYear);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbSelectMonth);
            this.panel1.Controls.Add(this.btnCreate);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnExcel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 40);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.Text = "年份";
            // 
            // cmbSelectYear
            // 
            this.cmbSelectYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectYear.Location = new System.Drawing.Point(50, 8);
            this.cmbSelectYear.Name = "cmbSelectYear";
            this.cmbSelectYear.Size = new System.Drawing.Size(80, 20);
            this.cmbSelectYear.SelectedIndexChanged += new System.EventHandler(this.cmbSelect_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(140, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Text = "月份";
            // 
            // cmbSelectMonth
            // 
            this.cmbSelectMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectMonth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
            this.cmbSelectMonth.Location = new System.Drawing.Point(180, 8);
            this.cmbSelectMonth.Name = "cmbSelectMonth";
            this.cmbSelectMonth.Size = new System.Drawing.Size(60, 20);
            this.cmbSelectMonth.SelectedIndexChanged += new System.EventHandler(this.cmbSelect_SelectedIndexChanged);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(260, 6);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(90, 26);
            this.btnCreate.Text = "生成工资";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(360, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 26);
            this.btnQuery.Text = "筛选";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(440, 6);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(70, 26);
            this.btnExcel.Text = "导出";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.Name = "gv1";
            this.gv1.ReadOnly = true;
            // 
            // YC_Info
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gv1);
            this.Controls.Add(this.panel1);
            this.Name = "YC_Info";
            this.Text = "验厂工资";
            this.Load += new System.EventHandler(this.YC_Info_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
