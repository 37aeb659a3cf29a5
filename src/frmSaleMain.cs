/*
 * Sales menu window with five buttons for price list, customers, returns, orders and delivery
 * warnings. Each click opens its window through frmMain.ShowOnce and stores the returned form, so
 * later clicks only activate it until it is closed.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1.Sale;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 销售管理: 价目、客户、退货、订单、预警
    /// </summary>
    public class frmSaleMain : Form
    {
        /// <summary>
        /// Static, while the other four fields are per instance, so all frmSaleMain windows share
        /// one warning window, and it stays reachable through the class after this menu is closed.
        /// </summary>
        public static SA_Warning frmwarning = null;
        private SA_Price frmPrice = null;
        private SA_CustManage frmCust = null;
        private SA_Back frmBack = null;
        private SA_OrderSingle frmOrder = null;
        private System.Windows.Forms.FlowLayoutPanel flp1;
        private System.Windows.Forms.Button btnPrice;
        private System.Windows.Forms.Button btnCust;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Button btnWarning;

        public frmSaleMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrice = new System.Windows.Forms.Button();
            this.btnCust = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnOrder = new System.Windows.Forms.Button();
            this.btnWarning = new System.Windows.Forms.Button();
            this.flp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp1.Padding = new System.Windows.Forms.Padding(20);
            this.flp1.Name = "flp1";
            this.flp1.Controls.Add(this.btnPrice);
            this.flp1.Controls.Add(this.btnCust);
            this.flp1.Controls.Add(this.btnBack);
            this.flp1.Controls.Add(this.btnOrder);
            this.flp1.Controls.Add(this.btnWarning);
            // 
            // btnPrice
            // 
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(140, 60);
            this.btnPrice.TabIndex = 0;
            this.btnPrice.Text = "货品价目";
            this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
            // 
            // btnCust
            // 
            this.btnCust.Name = "btnCust";
            this.btnCust.Size = new System.Drawing.Size(140, 60);
            this.btnCust.TabIndex = 1;
            this.btnCust.Text = "客户档案";
            this.btnCust.Click += new System.EventHandler(this.btnCust_Click);
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(140, 60);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "销售退货单";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(140, 60);
            this.btnOrder.TabIndex = 3;
            this.btnOrder.Text = "销售订单";
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnWarning
            // 
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new System.Drawing.Size(140, 60);
            this.btnWarning.TabIndex = 4;
            this.btnWarning.Text = "交货预警";
            this.btnWarning.Click += new System.EventHandler(this.btnWarning_Click);
            // 
            // frmSaleMain
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.flp1);
            this.Name = "frmSaleMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售管理";
            this.flp1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void btnPrice_Click(object sender, EventArgs e)
        {
            frmPrice = frmMain.ShowOnce(frmPrice);
        }

        private void btnCust_Click(object sender, EventArgs e)
        {
            frmCust = frmMain.ShowOnce(frmCust);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            frmBack = frmMain.ShowOnce(frmBack);
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            frmOrder = frmMain.ShowOnce(frmOrder);
        }

        private void btnWarning_Click(object sender, EventArgs e)
        {
            frmwarning = frmMain.ShowOnce(frmwarning);
        }
    }
}
