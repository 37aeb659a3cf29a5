namespace WindowsFormsApplication1.Stock
{
    partial class ST_ArrivalSelect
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
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtHpCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHpName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGuiGe = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCGDD = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.采购订单 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.子编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.到货数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已退数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.可退数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.选择,
            this.采购订单,
            this.子编号,
            this.货品编码,
            this.货品名称,
            this.规格,
            this.到货数量,
            this.已退数量,
            this.可退数量,
            this.单价});
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gv1.Location = new System.Drawing.Point(0, 0);
            this.gv1.Name = "gv1";
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(960, 430);
            this.gv1.TabIndex = 7;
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
            this.splitContainer1.Panel1.Controls.Add(this.txtHpCode);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtHpName);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txtGuiGe);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.txtCGDD);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.button3);
            this.splitContainer1.Panel1.Controls.Add(this.button11);
            this.splitContainer1.Panel1.Controls.Add(this.button6);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv1);
            this.splitContainer1.Size = new System.Drawing.Size(960, 475);
            this.splitContainer1.SplitterDistance = 41;
            this.splitContainer1.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "货品编码";
            // 
            // txtHpCode
            // 
            this.txtHpCode.Location = new System.Drawing.Point(69, 14);
            this.txtHpCode.Name = "txtHpCode";
            this.txtHpCode.Size = new System.Drawing.Size(90, 21);
            this.txtHpCode.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(169, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "名称";
            // 
            // txtHpName
            // 
            this.txtHpName.Location = new System.Drawing.Point(202, 14);
            this.txtHpName.Name = "txtHpName";
            this.txtHpName.Size = new System.Drawing.Size(90, 21);
            this.txtHpName.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(302, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "规格";
            // 
            // txtGuiGe
            // 
            this.txtGuiGe.Location = new System.Drawing.Point(335, 14);
            this.txtGuiGe.Name = "txtGuiGe";
            this.txtGuiGe.Size = new System.Drawing.Size(90, 21);
            this.txtGuiGe.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(435, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "采购订单";
            // 
            // txtCGDD
            // 
            this.txtCGDD.Location = new System.Drawing.Point(492, 14);
            this.txtCGDD.Name = "txtCGDD";
            this.txtCGDD.Size = new System.Drawing.Size(90, 21);
            this.txtCGDD.TabIndex = 8;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(612, 10);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(52, 23);
            this.button3.TabIndex = 9;
            this.button3.Text = "查询";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(668, 10);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(52, 23);
            this.button11.TabIndex = 10;
            this.button11.Text = "全选";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(724, 10);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(52, 23);
            this.button6.TabIndex = 11;
            this.button6.Text = "全清";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(780, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(52, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "选择";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // 选择
            // 
            this.选择.FalseValue = "False";
            this.选择.TrueValue = "True";
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Width = 60;
            // 
            // 采购订单
            // 
            this.采购订单.HeaderText = "采购订单";
            this.采购订单.Name = "采购订单";
            this.采购订单.ReadOnly = true;
            this.采购订单.Width = 90;
            // 
            // 子编号
            // 
            this.子编号.HeaderText = "子编号";
            this.子编号.Name = "子编号";
            this.子编号.ReadOnly = true;
            this.子编号.Width = 60;
            // 
            // 货品编码
            // 
            this.货品编码.HeaderText = "货品编码";
            this.货品编码.Name = "货品编码";
            this.货品编码.ReadOnly = true;
            this.货品编码.Width = 100;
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
            this.规格.ReadOnly = true;
            this.规格.Width = 100;
            // 
            // 到货数量
            // 
            this.到货数量.HeaderText = "到货数量";
            this.到货数量.Name = "到货数量";
            this.到货数量.ReadOnly = true;
            this.到货数量.Width = 70;
            // 
            // 已退数量
            // 
            this.已退数量.HeaderText = "已退数量";
            this.已退数量.Name = "已退数量";
            this.已退数量.ReadOnly = true;
            this.已退数量.Width = 70;
            // 
            // 可退数量
            // 
            this.可退数量.HeaderText = "可退数量";
            this.可退数量.Name = "可退数量";
            this.可退数量.Width = 70;
            // 
            // 单价
            // 
            this.单价.HeaderText = "单价";
            this.单价.Name = "单价";
            this.单价.ReadOnly = true;
            this.单价.Width = 60;
            // 
            // ST_ArrivalSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 475);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ST_ArrivalSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择已到货货品";
            this.Load += new System.EventHandler(this.frmCorp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txtHpCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHpName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtGuiGe;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCGDD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 子编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 到货数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已退数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 可退数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单价;
    }
}
