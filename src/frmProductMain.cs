/*
 * Production menu window: its two buttons open the scheduling and material-requirements windows
 * through frmMain.ShowOnce. Each window is remembered in its own instance field, so clicking again
 * activates the open window instead of creating a second one.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1.Product;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 生产管理: 排产计划、物料需求计划
    /// </summary>
    public class frmProductMain : Form
    {
        /// <summary>
        /// 按主生产计划或销售订单批量排产的窗口(SC_PaiChanAllSingle, SC_PaiChanAllSingle2), 只开一个, 关闭时清空
        /// </summary>
        public static Form sc_MainPlan = null;
        /// <summary>
        /// Per instance, so a second frmProductMain window would open its own copies.
        /// </summary>
        private SC_PaiChan frmPaiChan = null;
        private SC_MRPCreate frmMRP = null;
        private System.Windows.Forms.FlowLayoutPanel flp1;
        private System.Windows.Forms.Button btnPaiChan;
        private System.Windows.Forms.Button btnMRP;

        public frmProductMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPaiChan = new System.Windows.Forms.Button();
            this.btnMRP = new System.Windows.Forms.Button();
            this.flp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp1.Padding = new System.Windows.Forms.Padding(20);
            this.flp1.Name = "flp1";
            this.flp1.Controls.Add(this.btnPaiChan);
            this.flp1.Controls.Add(this.btnMRP);
            // 
            // btnPaiChan
            // 
            this.btnPaiChan.Name = "btnPaiChan";
            this.btnPaiChan.Size = new System.Drawing.Size(140, 60);
            this.btnPaiChan.TabIndex = 0;
            this.btnPaiChan.Text = "排产计划";
            this.btnPaiChan.Click += new System.EventHandler(this.btnPaiChan_Click);
            // 
            // btnMRP
            // 
            this.btnMRP.Name = "btnMRP";
            this.btnMRP.Size = new System.Drawing.Size(140, 60);
            this.btnMRP.TabIndex = 1;
            this.btnMRP.Text = "物料需求计划";
            this.btnMRP.Click += new System.EventHandler(this.btnMRP_Click);
            // 
            // frmProductMain
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.flp1);
            this.Name = "frmProductMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生产管理";
            this.flp1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void btnPaiChan_Click(object sender, EventArgs e)
        {
            frmPaiChan = frmMain.ShowOnce(frmPaiChan);
        }

        private void btnMRP_Click(object sender, EventArgs e)
        {
            frmMRP = frmMain.ShowOnce(frmMRP);
        }
    }
}
