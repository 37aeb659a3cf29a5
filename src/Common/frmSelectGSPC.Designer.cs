namespace WindowsFormsApplication1.Common
{
    partial class frmSelectGSPC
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectGSPC));
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.排产单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.生产车间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.排产数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.工数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.可产比例 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领料可产 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbGXBM = new System.Windows.Forms.Label();
            this.lbGXMC = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gv2 = new System.Windows.Forms.DataGridView();
            this.子件编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.子件名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.需领数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已领 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.未领 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.待审未领 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.完全未领 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.现存量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.排产单号,
            this.货品编码,
            this.货品名称,
            this.生产车间,
            this.日期,
            this.排产数量,
            this.工数,
            this.可产比例,
            this.领料可产});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gv1.Location = new System.Drawing.Point(0, 0);
            this.gv1.Name = "gv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(841, 224);
            this.gv1.TabIndex = 6;
            this.gv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellDoubleClick);
            this.gv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellClick);
            // 
            // 排产单号
            // 
            this.排产单号.HeaderText = "排产单号";
            this.排产单号.Name = "排产单号";
            this.排产单号.ReadOnly = true;
            this.排产单号.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.排产单号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 货品编码
            // 
            this.货品编码.HeaderText = "货品编码";
            this.货品编码.Name = "货品编码";
            this.货品编码.ReadOnly = true;
            this.货品编码.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.货品编码.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 货品名称
            // 
            this.货品名称.HeaderText = "货品名称";
            this.货品名称.Name = "货品名称";
            this.货品名称.ReadOnly = true;
            this.货品名称.Width = 200;
            // 
            // 生产车间
            // 
            this.生产车间.HeaderText = "生产车间";
            this.生产车间.Name = "生产车间";
            this.生产车间.ReadOnly = true;
            this.生产车间.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.生产车间.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 日期
            // 
            this.日期.HeaderText = "日期";
            this.日期.Name = "日期";
            this.日期.ReadOnly = true;
            this.日期.Width = 60;
            // 
            // 排产数量
            // 
            this.排产数量.HeaderText = "排产数量";
            this.排产数量.Name = "排产数量";
            this.排产数量.ReadOnly = true;
            this.排产数量.Width = 60;
            // 
            // 工数
            // 
            this.工数.HeaderText = "已录工数";
            this.工数.Name = "工数";
            this.工数.ReadOnly = true;
            this.工数.Width = 60;
            // 
            // 可产比例
            // 
            this.可产比例.HeaderText = "可产比例";
            this.可产比例.Name = "可产比例";
            this.可产比例.ReadOnly = true;
            this.可产比例.Width = 60;
            // 
            // 领料可产
            // 
            this.领料可产.HeaderText = "领料可产";
            this.领料可产.Name = "领料可产";
            this.领料可产.ReadOnly = true;
            this.领料可产.Width = 60;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "工序编码:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(264, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "工序名称:";
            // 
            // lbGXBM
            // 
            this.lbGXBM.AutoSize = true;
            this.lbGXBM.Location = new System.Drawing.Point(80, 10);
            this.lbGXBM.Name = "lbGXBM";
            this.lbGXBM.Size = new System.Drawing.Size(0, 12);
            this.lbGXBM.TabIndex = 12;
            // 
            // lbGXMC
            // 
            this.lbGXMC.AutoSize = true;
            this.lbGXMC.Location = new System.Drawing.Point(323, 11);
            this.lbGXMC.Name = "lbGXMC";
            this.lbGXMC.Size = new System.Drawing.Size(0, 12);
            this.lbGXMC.TabIndex = 13;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lbGXMC);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.lbGXBM);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(841, 485);
            this.splitContainer1.SplitterDistance = 32;
            this.splitContainer1.TabIndex = 15;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gv1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gv2);
            this.splitContainer2.Size = new System.Drawing.Size(841, 449);
            this.splitContainer2.SplitterDistance = 224;
            this.splitContainer2.TabIndex = 7;
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gv2.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.子件编码,
            this.子件名称,
            this.需领数量,
            this.已领,
            this.未领,
            this.待审未领,
            this.完全未领,
            this.现存量,
            this.仓位});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv2.DefaultCellStyle = dataGridViewCellStyle7;
            this.gv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gv2.Location = new System.Drawing.Point(0, 0);
            this.gv2.Name = "gv2";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gv2.RowHeadersWidth = 15;
            this.gv2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv2.RowTemplate.Height = 23;
            this.gv2.Size = new System.Drawing.Size(841, 221);
            this.gv2.TabIndex = 19;
            // 
            // 子件编码
            // 
            this.子件编码.HeaderText = "子件编码";
            this.子件编码.Name = "子件编码";
            // 
            // 子件名称
            // 
            this.子件名称.HeaderText = "子件名称";
            this.子件名称.Name = "子件名称";
            // 
            // 需领数量
            // 
            this.需领数量.HeaderText = "需领数量";
            this.需领数量.Name = "需领数量";
            this.需领数量.Width = 150;
            // 
            // 已领
            // 
            this.已领.HeaderText = "已领";
            this.已领.Name = "已领";
            this.已领.Width = 60;
            // 
            // 未领
            // 
            this.未领.HeaderText = "未领";
            this.未领.Name = "未领";
            this.未领.Width = 60;
            // 
            // 待审未领
            // 
            this.待审未领.HeaderText = "待审未领";
            this.待审未领.Name = "待审未领";
            this.待审未领.Width = 60;
            // 
            // 完全未领
            // 
            this.完全未领.HeaderText = "完全未领";
            this.完全未领.Name = "完全未领";
            this.完全未领.Width = 60;
            // 
            // 现存量
            // 
            this.现存量.HeaderText = "现存量";
            this.现存量.Name = "现存量";
            this.现存量.Width = 80;
            // 
            // 仓位
            // 
            this.仓位.HeaderText = "仓位";
            this.仓位.Name = "仓位";
            this.仓位.Width = 80;
            // 
            // frmSelectGSPC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 485);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectGSPC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "36";
            this.Text = "选择工数排产";
            this.Load += new System.EventHandler(this.frmCorp_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCorp_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbGXBM;
        private System.Windows.Forms.Label lbGXMC;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView gv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 排产单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 生产车间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 排产数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 工数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 可产比例;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料可产;
        private System.Windows.Forms.DataGridViewTextBoxColumn 子件编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 子件名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 需领数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已领;
        private System.Windows.Forms.DataGridViewTextBoxColumn 未领;
        private System.Windows.Forms.DataGridViewTextBoxColumn 待审未领;
        private System.Windows.Forms.DataGridViewTextBoxColumn 完全未领;
        private System.Windows.Forms.DataGridViewTextBoxColumn 现存量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位;
    }
}
