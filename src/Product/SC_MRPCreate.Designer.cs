namespace WindowsFormsApplication1.Product
{
    partial class SC_MRPCreate
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tls1 = new System.Windows.Forms.ToolStrip();
            this.toolWW = new System.Windows.Forms.ToolStripButton();
            this.toolSon = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolQuery = new System.Windows.Forms.ToolStripButton();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMainPlan = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gv2 = new System.Windows.Forms.DataGridView();
            this.tls1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            this.SuspendLayout();
            // 
            // tls1
            // 
            this.tls1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolWW,
            this.toolSon,
            this.toolStripSeparator1,
            this.toolQuery,
            this.toolRefresh});
            this.tls1.Location = new System.Drawing.Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new System.Drawing.Size(1000, 25);
            this.tls1.TabIndex = 0;
            this.tls1.Text = "toolStrip2";
            // 
            // toolWW
            // 
            this.toolWW.Image = global::WindowsFormsApplication1.Properties.Resources.增加1;
            this.toolWW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolWW.Name = "toolWW";
            this.toolWW.Size = new System.Drawing.Size(87, 22);
            this.toolWW.Text = "生成委外单";
            this.toolWW.Click += new System.EventHandler(this.toolWW_Click);
            // 
            // toolSon
            // 
            this.toolSon.Image = global::WindowsFormsApplication1.Properties.Resources.其他1;
            this.toolSon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSon.Name = "toolSon";
            this.toolSon.Size = new System.Drawing.Size(75, 22);
            this.toolSon.Text = "委外子料";
            this.toolSon.Click += new System.EventHandler(this.toolSon_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolQuery
            // 
            this.toolQuery.Image = global::WindowsFormsApplication1.Properties.Resources.筛选1;
            this.toolQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolQuery.Name = "toolQuery";
            this.toolQuery.Size = new System.Drawing.Size(51, 22);
            this.toolQuery.Text = "筛选";
            this.toolQuery.Click += new System.EventHandler(this.toolQuery_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = global::WindowsFormsApplication1.Properties.Resources.刷新1;
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(51, 22);
            this.toolRefresh.Text = "刷新";
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbMainPlan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 36);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "主生产计划";
            // 
            // cmbMainPlan
            // 
            this.cmbMainPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainPlan.Location = new System.Drawing.Point(83, 8);
            this.cmbMainPlan.Name = "cmbMainPlan";
            this.cmbMainPlan.Size = new System.Drawing.Size(200, 20);
            this.cmbMainPlan.TabIndex = 1;
            this.cmbMainPlan.SelectionChangeCommitted += new System.EventHandler(this.cmbMainPlan_SelectionChangeCommitted);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 61);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gv1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv2);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 482);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 2;
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(238, 248, 255);
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.选择});
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gv1.Location = new System.Drawing.Point(0, 0);
            this.gv1.Name = "gv1";
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(1000, 280);
            this.gv1.TabIndex = 0;
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Width = 60;
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(238, 248, 255);
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gv2.BackgroundColor = System.Drawing.Color.White;
            this.gv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gv2.Location = new System.Drawing.Point(0, 0);
            this.gv2.MultiSelect = false;
            this.gv2.Name = "gv2";
            this.gv2.RowHeadersWidth = 15;
            this.gv2.RowTemplate.Height = 23;
            this.gv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv2.Size = new System.Drawing.Size(1000, 198);
            this.gv2.TabIndex = 0;
            // 
            // SC_MRPCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 543);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tls1);
            this.Name = "SC_MRPCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "物料需求计划";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SC_MRPCreate_Load);
            this.tls1.ResumeLayout(false);
            this.tls1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tls1;
        private System.Windows.Forms.ToolStripButton toolWW;
        private System.Windows.Forms.ToolStripButton toolSon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolQuery;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbMainPlan;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridView gv2;
    }
}
