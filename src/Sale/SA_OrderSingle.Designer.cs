namespace WindowsFormsApplication1.Sale
{
    partial class SA_OrderSingle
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
            this.存货编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGetPric = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.存货编码,
            this.单价});
            this.gv1.Location = new System.Drawing.Point(6, 6);
            this.gv1.Name = "gv1";
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(588, 300);
            this.gv1.TabIndex = 0;
            // 
            // 存货编码
            // 
            this.存货编码.HeaderText = "存货编码";
            this.存货编码.Name = "存货编码";
            this.存货编码.Width = 200;
            // 
            // 单价
            // 
            this.单价.HeaderText = "单价";
            this.单价.Name = "单价";
            // 
            // btnGetPric
            // 
            this.btnGetPric.Location = new System.Drawing.Point(479, 314);
            this.btnGetPric.Name = "btnGetPric";
            this.btnGetPric.Size = new System.Drawing.Size(115, 28);
            this.btnGetPric.TabIndex = 1;
            this.btnGetPric.Text = "选择单价";
            this.btnGetPric.UseVisualStyleBackColor = true;
            this.btnGetPric.Click += new System.EventHandler(this.btnGetPric_Click);
            // 
            // SA_OrderSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 350);
            this.Controls.Add(this.gv1);
            this.Controls.Add(this.btnGetPric);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SA_OrderSingle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售订单";
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 存货编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单价;
        private System.Windows.Forms.Button btnGetPric;
    }
}
