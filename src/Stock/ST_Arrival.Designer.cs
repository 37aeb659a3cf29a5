namespace WindowsFormsApplication1.Stock
{
    partial class ST_Arrival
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
            this.tls1 = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolQuery = new System.Windows.Forms.ToolStripButton();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.tls1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.SuspendLayout();
            // 
            // tls1
            // 
            this.tls1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolUpdate,
            this.toolQuery,
            this.toolRefresh});
            this.tls1.Location = new System.Drawing.Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new System.Drawing.Size(1000, 25);
            this.tls1.TabIndex = 0;
            this.tls1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.Image = global::WindowsFormsApplication1.Properties.Resources.增加1;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(52, 22);
            this.toolAdd.Text = "增加";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolUpdate
            // 
            this.toolUpdate.Image = global::WindowsFormsApplication1.Properties.Resources.编辑1;
            this.toolUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUpdate.Name = "toolUpdate";
            this.toolUpdate.Size = new System.Drawing.Size(52, 22);
            this.toolUpdate.Text = "修改";
            this.toolUpdate.Click += new System.EventHandler(this.toolUpdate_Click);
            // 
            // toolQuery
            // 
            this.toolQuery.Image = global::WindowsFormsApplication1.Properties.Resources.筛选1;
            this.toolQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolQuery.Name = "toolQuery";
            this.toolQuery.Size = new System.Drawing.Size(52, 22);
            this.toolQuery.Text = "筛选";
            this.toolQuery.Click += new System.EventHandler(this.toolQuery_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = global::WindowsFormsApplication1.Properties.Resources.刷新1;
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(52, 22);
            this.toolRefresh.Text = "刷新";
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.Location = new System.Drawing.Point(0, 25);
            this.gv1.MultiSelect = false;
            this.gv1.Name = "gv1";
            this.gv1.ReadOnly = true;
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv1.Size = new System.Drawing.Size(1000, 475);
            this.gv1.TabIndex = 1;
            // 
            // ST_Arrival
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.gv1);
            this.Controls.Add(this.tls1);
            this.Name = "ST_Arrival";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "61";
            this.Text = "物料退货单";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tls1.ResumeLayout(false);
            this.tls1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip tls1;
        private System.Windows.Forms.ToolStripButton toolAdd;
        private System.Windows.Forms.ToolStripButton toolUpdate;
        private System.Windows.Forms.ToolStripButton toolQuery;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.DataGridView gv1;
    }
}
