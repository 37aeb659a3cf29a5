namespace WindowsFormsApplication1.Sale
{
    partial class SA_Back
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
            this.tls1 = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolQuery = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.tls1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.Location = new System.Drawing.Point(0, 25);
            this.gv1.MultiSelect = false;
            this.gv1.Name = "gv1";
            this.gv1.ReadOnly = true;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv1.Size = new System.Drawing.Size(900, 475);
            this.gv1.TabIndex = 1;
            // 
            // tls1
            // 
            this.tls1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolUpdate,
            this.toolQuery});
            this.tls1.Location = new System.Drawing.Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new System.Drawing.Size(900, 25);
            this.tls1.TabIndex = 0;
            // 
            // toolAdd
            // 
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Text = "新增";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolUpdate
            // 
            this.toolUpdate.Name = "toolUpdate";
            this.toolUpdate.Text = "修改";
            this.toolUpdate.Click += new System.EventHandler(this.toolUpdate_Click);
            // 
            // toolQuery
            // 
            this.toolQuery.Name = "toolQuery";
            this.toolQuery.Text = "筛选";
            this.toolQuery.Click += new System.EventHandler(this.toolQuery_Click);
            // 
            // SA_Back
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gv1);
            this.Controls.Add(this.tls1);
            this.Name = "SA_Back";
            this.Tag = "21";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售退货单";
            this.Load += new System.EventHandler(this.SA_Back_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.tls1.ResumeLayout(false);
            this.tls1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.ToolStrip tls1;
        private System.Windows.Forms.ToolStripButton toolAdd;
        private System.Windows.Forms.ToolStripButton toolUpdate;
        private System.Windows.Forms.ToolStripButton toolQuery;
    }
}
