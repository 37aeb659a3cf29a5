namespace WindowsFormsApplication1.Sale
{
    partial class SA_BackSelect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.出货单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.发货数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已退数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.退货数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.选择,
            this.出货单号,
            this.销售单号,
            this.货品编码,
            this.货品名称,
            this.规格,
            this.发货数量,
            this.已退数量,
            this.退货数量,
            this.备注});
            this.gv1.Location = new System.Drawing.Point(6, 6);
            this.gv1.Name = "gv1";
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(888, 400);
            this.gv1.TabIndex = 0;
            this.gv1.CurrentCellDirtyStateChanged += new System.EventHandler(this.gv1_CurrentCellDirtyStateChanged);
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Width = 40;
            // 
            // 出货单号
            // 
            this.出货单号.HeaderText = "出货单号";
            this.出货单号.Name = "出货单号";
            this.出货单号.ReadOnly = true;
            // 
            // 销售单号
            // 
            this.销售单号.HeaderText = "销售单号";
            this.销售单号.Name = "销售单号";
            this.销售单号.ReadOnly = true;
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
            this.货品名称.Width = 120;
            // 
            // 规格
            // 
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            // 
            // 发货数量
            // 
            this.发货数量.HeaderText = "发货数量";
            this.发货数量.Name = "发货数量";
            this.发货数量.ReadOnly = true;
            this.发货数量.Width = 70;
            // 
            // 已退数量
            // 
            this.已退数量.HeaderText = "已退数量";
            this.已退数量.Name = "已退数量";
            this.已退数量.ReadOnly = true;
            this.已退数量.Width = 70;
            // 
            // 退货数量
            // 
            this.退货数量.HeaderText = "退货数量";
            this.退货数量.Name = "退货数量";
            this.退货数量.Width = 70;
            // 
            // 备注
            // 
            this.备注.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(718, 414);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 28);
            this.button2.TabIndex = 1;
            this.button2.Text = "确定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(809, 414);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(85, 28);
            this.button3.TabIndex = 2;
            this.button3.Text = "关闭";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // SA_BackSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.gv1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SA_BackSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择退货货品";
            this.Load += new System.EventHandler(this.SA_BackSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 出货单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 发货数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已退数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退货数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
    }
}
