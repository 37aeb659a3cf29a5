using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 主窗口: 登录后打开, 各按钮打开各模块窗口
    /// </summary>
    public class frmMain : Form
    {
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
            this.ss1 = new System.Windows.Forms.StatusStrip();
            this.lblUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp1.Padding = new System.Windows.Forms.Padding(20);
            this.flp1.Name = "flp1";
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
    }
}
