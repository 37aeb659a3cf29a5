/*
 * Main window opened after login: six buttons in a flow panel each open one module window. Its
 * Load handler puts the company name and the logged-in user from frmLogin's static fields into the
 * title and status bar, so login must set those fields before this form loads. Every button goes
 * through ShowOnce, which the module menu forms also call. As a result, each window field holds at
 * most one live window, and repeated clicks bring that window to the front.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1.Buy;
using WindowsFormsApplication1.Report;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 主窗口: 登录后打开, 各按钮打开各模块窗口
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Static, so this window is shared by every frmMain instance and reachable through the
        /// class, while the other window fields belong to one instance.
        /// </summary>
        public static RP_CG_SaleInfo objRP_CG_SaleInfo = null;
        private frmStockMain stockMain = null;
        private frmSaleMain saleMain = null;
        private frmProductMain productMain = null;
        private frmHRMain hrMain = null;
        private Buy_Request buyRequest = null;
        private System.Windows.Forms.Button btnStock;
        private System.Windows.Forms.Button btnSale;
        private System.Windows.Forms.Button btnProduct;
        private System.Windows.Forms.Button btnHR;
        private System.Windows.Forms.Button btnBuyRequest;
        private System.Windows.Forms.Button btnCGSaleInfo;
        private System.Windows.Forms.FlowLayoutPanel flp1;
        private System.Windows.Forms.StatusStrip ss1;
        private System.Windows.Forms.ToolStripStatusLabel lblUser;

        public frmMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStock = new System.Windows.Forms.Button();
            this.btnSale = new System.Windows.Forms.Button();
            this.btnProduct = new System.Windows.Forms.Button();
            this.btnHR = new System.Windows.Forms.Button();
            this.btnBuyRequest = new System.Windows.Forms.Button();
            this.btnCGSaleInfo = new System.Windows.Forms.Button();
            this.ss1 = new System.Windows.Forms.StatusStrip();
            this.lblUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp1.Padding = new System.Windows.Forms.Padding(20);
            this.flp1.Name = "flp1";
            this.flp1.Controls.Add(this.btnStock);
            this.flp1.Controls.Add(this.btnSale);
            this.flp1.Controls.Add(this.btnProduct);
            this.flp1.Controls.Add(this.btnHR);
            this.flp1.Controls.Add(this.btnBuyRequest);
            this.flp1.Controls.Add(this.btnCGSaleInfo);
            // 
            // btnStock
            // 
            this.btnStock.Name = "btnStock";
            this.btnStock.Size = new System.Drawing.Size(140, 60);
            this.btnStock.TabIndex = 0;
            this.btnStock.Text = "库存管理";
            this.btnStock.Click += new System.EventHandler(this.btnStock_Click);
            // 
            // btnSale
            // 
            this.btnSale.Name = "btnSale";
            this.btnSale.Size = new System.Drawing.Size(140, 60);
            this.btnSale.TabIndex = 1;
            this.btnSale.Text = "销售管理";
            this.btnSale.Click += new System.EventHandler(this.btnSale_Click);
            // 
            // btnProduct
            // 
            this.btnProduct.Name = "btnProduct";
            this.btnProduct.Size = new System.Drawing.Size(140, 60);
            this.btnProduct.TabIndex = 2;
            this.btnProduct.Text = "生产管理";
            this.btnProduct.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnHR
            // 
            this.btnHR.Name = "btnHR";
            this.btnHR.Size = new System.Drawing.Size(140, 60);
            this.btnHR.TabIndex = 3;
            this.btnHR.Text = "人事工资";
            this.btnHR.Click += new System.EventHandler(this.btnHR_Click);
            // 
            // btnBuyRequest
            // 
            this.btnBuyRequest.Name = "btnBuyRequest";
            this.btnBuyRequest.Size = new System.Drawing.Size(140, 60);
            this.btnBuyRequest.TabIndex = 4;
            this.btnBuyRequest.Text = "请购单";
            this.btnBuyRequest.Click += new System.EventHandler(this.btnBuyRequest_Click);
            // 
            // btnCGSaleInfo
            // 
            this.btnCGSaleInfo.Name = "btnCGSaleInfo";
            this.btnCGSaleInfo.Size = new System.Drawing.Size(140, 60);
            this.btnCGSaleInfo.TabIndex = 5;
            this.btnCGSaleInfo.Text = "采购订单查询";
            this.btnCGSaleInfo.Click += new System.EventHandler(this.btnCGSaleInfo_Click);
            // 
            // ss1
            // 
            this.ss1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblUser });
            this.ss1.Name = "ss1";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.flp1);
            this.Controls.Add(this.ss1);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "企业管理系统";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Text = frmLogin.CorName + " 企业管理系统";
            lblUser.Text = "当前用户: " + frmLogin.loginRealName + " [" + frmLogin.loginCardNo + "]";
        }

        /// <summary>
        /// 每个窗口只开一个: 未开或已关闭时新建并显示, 否则激活已开的
        /// </summary>
        public static T ShowOnce<T>(T form) where T : Form, new()
        {
            // The form is passed by value, so callers must store the result back in their field,
            // as the click handlers do. A non-modal form closed by the user is disposed, which
            // makes IsDisposed true, so the next click builds a fresh window.
            if (form == null || form.IsDisposed)
            {
                form = new T();
                form.Show();
            }
            form.Activate();
            return form;
        }

        private void btnStock_Click(object sender, EventArgs e)
        {
            stockMain = ShowOnce(stockMain);
        }

        private void btnSale_Click(object sender, EventArgs e)
        {
            saleMain = ShowOnce(saleMain);
        }

        private void btnProduct_Click(object sender, EventArgs e)
        {
            productMain = ShowOnce(productMain);
        }

        private void btnHR_Click(object sender, EventArgs e)
        {
            hrMain = ShowOnce(hrMain);
        }

        private void btnBuyRequest_Click(object sender, EventArgs e)
        {
            buyRequest = ShowOnce(buyRequest);
        }

        private void btnCGSaleInfo_Click(object sender, EventArgs e)
        {
            objRP_CG_SaleInfo = ShowOnce(objRP_CG_SaleInfo);
        }
    }
}
