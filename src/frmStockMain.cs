/*
 * Stock menu window: one button opens the pick/return slip window and the other the material
 * return window, each through frmMain.ShowOnce, so at most one of each is open per field.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1.Stock;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 库存管理: 领料退料单、物料退货单
    /// </summary>
    public class frmStockMain : Form
    {
        /// <summary>
        /// Static, so every frmStockMain shares this window, whereas frmArrival is per instance.
        /// </summary>
        public static ST_Pick frmpick = null;
        private ST_Arrival frmArrival = null;
        private System.Windows.Forms.FlowLayoutPanel flp1;
        private System.Windows.Forms.Button btnPick;
        private System.Windows.Forms.Button btnArrival;

        public frmStockMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPick = new System.Windows.Forms.Button();
            this.btnArrival = new System.Windows.Forms.Button();
            this.flp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp1.Padding = new System.Windows.Forms.Padding(20);
            this.flp1.Name = "flp1";
            this.flp1.Controls.Add(this.btnPick);
            this.flp1.Controls.Add(this.btnArrival);
            // 
            // btnPick
            // 
            this.btnPick.Name = "btnPick";
            this.btnPick.Size = new System.Drawing.Size(140, 60);
            this.btnPick.TabIndex = 0;
            this.btnPick.Text = "领料/退料单";
            this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
            // 
            // btnArrival
            // 
            this.btnArrival.Name = "btnArrival";
            this.btnArrival.Size = new System.Drawing.Size(140, 60);
            this.btnArrival.TabIndex = 1;
            this.btnArrival.Text = "物料退货单";
            this.btnArrival.Click += new System.EventHandler(this.btnArrival_Click);
            // 
            // frmStockMain
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.flp1);
            this.Name = "frmStockMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "库存管理";
            this.flp1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            frmpick = frmMain.ShowOnce(frmpick);
        }

        private void btnArrival_Click(object sender, EventArgs e)
        {
            frmArrival = frmMain.ShowOnce(frmArrival);
        }
    }
}
