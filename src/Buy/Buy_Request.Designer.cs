namespace WindowsFormsApplication1.Buy
{
    partial class Buy_Request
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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.tls1 = new System.Windows.Forms.ToolStrip();
            this.toolToOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolQuery = new System.Windows.Forms.ToolStripButton();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.tls1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(238, 248, 255);
            this.gv1.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gv1.DefaultCellStyle = defaultCellStyle;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.Location = new System.Drawing.Point(0, 25);
            this.gv1.Name = "gv1";
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(900, 518);
            this.gv1.TabIndex = 1;
            // 
            // tls1
            // 
            this.tls1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolToOrder,
            this.toolStripSeparator1,
            this.toolQuery,
            this.toolRefresh});
            this.tls1.Location = new System.Drawing.Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new System.Drawing.Size(900, 25);
            this.tls1.TabIndex = 0;
            // 
            // toolToOrder
            // 
            this.toolToOrder.Image = global::WindowsFormsApplication1.Properties.Resources.保存1;
            this.toolToOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolToOrder.Name = "toolToOrder";
            this.toolToOrder.Size = new System.Drawing.Size(87, 22);
            this.toolToOrder.Text = "生成采购单";
            this.toolToOrder.Click += new System.EventHandler(this.toolToOrder_Click);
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
            // Buy_Request
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 543);
            this.Controls.Add(this.gv1);
            this.Controls.Add(this.tls1);
            this.Name = "Buy_Request";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请购单";
            this.Load += new System.EventHandler(this.Buy_Request_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.tls1.ResumeLayout(false);
            this.tls1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.ToolStrip tls1;
        private System.Windows.Forms.ToolStripButton toolToOrder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolQuery;
        private System.Windows.Forms.ToolStripButton toolRefresh;
    }
}
