namespace WindowsFormsApplication1.Stock
{
    partial class ST_PickSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ST_PickSelect));
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtPC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHpName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGuiGe = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCGDD = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGYSCode = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.txtHpCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.txtSSDD = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.领料单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领料数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.退料数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.可退数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领用日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.子编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.排产计划 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售订单 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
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
            this.选择,
            this.领料单号,
            this.货品编码,
            this.货品名称,
            this.规格,
            this.领料数量,
            this.退料数量,
            this.可退数量,
            this.领用日期,
            this.子编号,
            this.排产计划,
            this.销售订单});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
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
            this.gv1.Size = new System.Drawing.Size(1174, 470);
            this.gv1.TabIndex = 7;
            this.gv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellContentClick);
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
            this.splitContainer1.Panel1.Controls.Add(this.txtSSDD);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.txtPC);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txtHpName);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txtGuiGe);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.txtCGDD);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.txtGYSCode);
            this.splitContainer1.Panel1.Controls.Add(this.button3);
            this.splitContainer1.Panel1.Controls.Add(this.button6);
            this.splitContainer1.Panel1.Controls.Add(this.button11);
            this.splitContainer1.Panel1.Controls.Add(this.txtHpCode);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv1);
            this.splitContainer1.Size = new System.Drawing.Size(1174, 515);
            this.splitContainer1.SplitterDistance = 41;
            this.splitContainer1.TabIndex = 9;
            // 
            // txtPC
            // 
            this.txtPC.Location = new System.Drawing.Point(612, 12);
            this.txtPC.Name = "txtPC";
            this.txtPC.Size = new System.Drawing.Size(79, 21);
            this.txtPC.TabIndex = 146;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(559, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 145;
            this.label1.Text = "排产单号";
            // 
            // txtHpName
            // 
            this.txtHpName.Location = new System.Drawing.Point(325, 14);
            this.txtHpName.Name = "txtHpName";
            this.txtHpName.Size = new System.Drawing.Size(68, 21);
            this.txtHpName.TabIndex = 144;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 143;
            this.label5.Text = "名称";
            // 
            // txtGuiGe
            // 
            this.txtGuiGe.Location = new System.Drawing.Point(184, 14);
            this.txtGuiGe.Name = "txtGuiGe";
            this.txtGuiGe.Size = new System.Drawing.Size(91, 21);
            this.txtGuiGe.TabIndex = 142;
            this.txtGuiGe.TextChanged += new System.EventHandler(this.txtGuiGe_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(149, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 141;
            this.label4.Text = "规格";
            // 
            // txtCGDD
            // 
            this.txtCGDD.Location = new System.Drawing.Point(462, 13);
            this.txtCGDD.Name = "txtCGDD";
            this.txtCGDD.Size = new System.Drawing.Size(82, 21);
            this.txtCGDD.TabIndex = 140;
            this.txtCGDD.TextChanged += new System.EventHandler(this.txtCGDD_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(409, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 139;
            this.label3.Text = "领料单号";
            // 
            // txtGYSCode
            // 
            this.txtGYSCode.Location = new System.Drawing.Point(1090, 11);
            this.txtGYSCode.Name = "txtGYSCode";
            this.txtGYSCode.Size = new System.Drawing.Size(10, 21);
            this.txtGYSCode.TabIndex = 138;
            this.txtGYSCode.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(862, 10);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(49, 23);
            this.button3.TabIndex = 137;
            this.button3.Text = "查询";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(971, 9);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(51, 23);
            this.button6.TabIndex = 136;
            this.button6.Text = "反选";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(915, 9);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(52, 23);
            this.button11.TabIndex = 135;
            this.button11.Text = "全选";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // txtHpCode
            // 
            this.txtHpCode.Location = new System.Drawing.Point(71, 14);
            this.txtHpCode.Name = "txtHpCode";
            this.txtHpCode.Size = new System.Drawing.Size(72, 21);
            this.txtHpCode.TabIndex = 5;
            this.txtHpCode.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "货品编码";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1026, 9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(59, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "选择";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtSSDD
            // 
            this.txtSSDD.Location = new System.Drawing.Point(750, 12);
            this.txtSSDD.Name = "txtSSDD";
            this.txtSSDD.Size = new System.Drawing.Size(79, 21);
            this.txtSSDD.TabIndex = 148;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(697, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 147;
            this.label6.Text = "销售订单";
            // 
            // 选择
            // 
            this.选择.FalseValue = "False";
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.TrueValue = "True";
            this.选择.Width = 60;
            // 
            // 领料单号
            // 
            this.领料单号.HeaderText = "领料单号";
            this.领料单号.Name = "领料单号";
            this.领料单号.ReadOnly = true;
            this.领料单号.Width = 80;
            // 
            // 货品编码
            // 
            this.货品编码.HeaderText = "货品编码";
            this.货品编码.Name = "货品编码";
            this.货品编码.ReadOnly = true;
            // 
            // 货品名称
            // 
            this.货品名称.HeaderText = "货品名称";
            this.货品名称.Name = "货品名称";
            this.货品名称.ReadOnly = true;
            this.货品名称.Width = 200;
            // 
            // 规格
            // 
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            // 
            // 领料数量
            // 
            this.领料数量.HeaderText = "领料数量";
            this.领料数量.Name = "领料数量";
            this.领料数量.ReadOnly = true;
            this.领料数量.Width = 60;
            // 
            // 退料数量
            // 
            this.退料数量.HeaderText = "退料数量";
            this.退料数量.Name = "退料数量";
            this.退料数量.ReadOnly = true;
            this.退料数量.Width = 60;
            // 
            // 可退数量
            // 
            this.可退数量.HeaderText = "可退数量";
            this.可退数量.Name = "可退数量";
            // 
            // 领用日期
            // 
            this.领用日期.HeaderText = "领用日期";
            this.领用日期.Name = "领用日期";
            // 
            // 子编号
            // 
            this.子编号.HeaderText = "子编号";
            this.子编号.Name = "子编号";
            // 
            // 排产计划
            // 
            this.排产计划.HeaderText = "排产计划";
            this.排产计划.Name = "排产计划";
            // 
            // 销售订单
            // 
            this.销售订单.HeaderText = "销售订单";
            this.销售订单.Name = "销售订单";
            this.销售订单.Width = 80;
            // 
            // ST_PickSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1174, 515);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ST_PickSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "84";
            this.Text = "选择已领货品";
            this.Load += new System.EventHandler(this.frmCorp_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCorp_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHpCode;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txtGYSCode;
        private System.Windows.Forms.TextBox txtCGDD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtGuiGe;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHpName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSSDD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退料数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 可退数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领用日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 子编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 排产计划;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售订单;
    }
}
