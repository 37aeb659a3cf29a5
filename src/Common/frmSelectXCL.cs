/*
 * Shows how much of one item, hpCode, is on hand in each warehouse. The caller sets hpCode before
 * showing the form. On load the label gets the code and the item name, and the grid gets
 * per-warehouse totals. The controls are built in this class's own InitializeComponent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 现存量: 货品 hpCode 在各仓库的现存数量(库存_现存量)
    /// </summary>
    public class frmSelectXCL : Form
    {
        public string hpCode = "";
        private System.ComponentModel.IContainer components = null;
        private DataGridView gv1;
        private Label lblHP;

        public frmSelectXCL()
        {
            InitializeComponent();
        }

        private void frmSelectXCL_Load(object sender, EventArgs e)
        {
            // When no item matches, Convert.ToString turns the null or DBNull result into an empty
            // string, so the label shows only the code.
            lblHP.Text = "货品:" + hpCode + " " + Convert.ToString(DbHelperSQL.ExecuteScalar("select 货品名称 from [生产_货品物料] where 货品编码=@hpCode", new SqlParameter("@hpCode", hpCode)));
            // Rows are grouped per warehouse and their 数量 summed. For example, rows of 5 and 3 in
            // one warehouse show as 8.
            string sql = @"select a.仓库编号 as 仓库编码,b.仓库名称,sum(a.数量) as 现存量
                from [库存_现存量] a left join [系统_仓库资料] b on a.仓库编号=b.仓库编码
                where a.货品编码=@hpCode
                group by a.仓库编号,b.仓库名称
                order by a.仓库编号";
            DataTable dt = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@hpCode", hpCode)).Tables[0];
            gv1.DataSource = dt.DefaultView;
        }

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
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.lblHP = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.Location = new System.Drawing.Point(0, 24);
            this.gv1.Name = "gv1";
            this.gv1.ReadOnly = true;
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(420, 256);
            this.gv1.TabIndex = 1;
            // 
            // lblHP
            // 
            this.lblHP.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHP.Location = new System.Drawing.Point(0, 0);
            this.lblHP.Name = "lblHP";
            this.lblHP.Size = new System.Drawing.Size(420, 24);
            this.lblHP.TabIndex = 0;
            this.lblHP.Text = "货品:";
            this.lblHP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmSelectXCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 280);
            this.Controls.Add(this.gv1);
            this.Controls.Add(this.lblHP);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectXCL";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "现存量";
            this.Load += new System.EventHandler(this.frmSelectXCL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
