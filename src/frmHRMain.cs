using System;
using System.Windows.Forms;
using WindowsFormsApplication1.Hr;
using WindowsFormsApplication1.Salary;
using WindowsFormsApplication1.YC;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 人事工资: 员工、排班、特批、工数、验厂
    /// </summary>
    public class frmHRMain : Form
    {
        /// <summary>
        /// Static, so every frmHRMain instance shares one schedule window, and it stays tracked
        /// after this menu is closed.
        /// </summary>
        public static Hr_EmpClass hr_EmpClass = null;
        /// <summary>
        /// These start at null in each new frmHRMain, so reopening the menu and clicking again
        /// opens a second copy of a window still on screen.
        /// </summary>
        private Hr_Emp frmEmp = null;
        private GX_TP frmTP = null;
        private GX_GongShuPersonSingle frmGSPerson = null;
        private GX_GongShuGroupSingle frmGSGroup = null;
        private YC_Info frmYC = null;
        private System.Windows.Forms.FlowLayoutPanel flp1;
        private System.Windows.Forms.Button btnEmp;
        private System.Windows.Forms.Button btnEmpClass;
        private System.Windows.Forms.Button btnTP;
        private System.Windows.Forms.Button btnGSPerson;
        private System.Windows.Forms.Button btnGSGroup;
        private System.Windows.Forms.Button btnYC;

        public frmHRMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEmp = new System.Windows.Forms.Button();
            this.btnEmpClass = new System.Windows.Forms.Button();
            this.btnTP = new System.Windows.Forms.Button();
            this.btnGSPerson = new System.Windows.Forms.Button();
            this.btnGSGroup = new System.Windows.Forms.Button();
            this.btnYC = new System.Windows.Forms.Button();
            this.flp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp1.Padding = new System.Windows.Forms.Padding(20);
            this.flp1.Name = "flp1";
            this.flp1.Controls.Add(this.btnEmp);
            this.flp1.Controls.Add(this.btnEmpClass);
            this.flp1.Controls.Add(this.btnTP);
            this.flp1.Controls.Add(this.btnGSPerson);
            this.flp1.Controls.Add(this.btnGSGroup);
            this.flp1.Controls.Add(this.btnYC);
            // 
            // btnEmp
            // 
            this.btnEmp.Name = "btnEmp";
            this.btnEmp.Size = new System.Drawing.Size(140, 60);
            this.btnEmp.TabIndex = 0;
            this.btnEmp.Text = "员工档案";
            this.btnEmp.Click += new System.EventHandler(this.btnEmp_Click);
            // 
            // btnEmpClass
            // 
            this.btnEmpClass.Name = "btnEmpClass";
            this.btnEmpClass.Size = new System.Drawing.Size(140, 60);
            this.btnEmpClass.TabIndex = 1;
            this.btnEmpClass.Text = "员工排班";
            this.btnEmpClass.Click += new System.EventHandler(this.btnEmpClass_Click);
            // 
            // btnTP
            // 
            this.btnTP.Name = "btnTP";
            this.btnTP.Size = new System.Drawing.Size(140, 60);
            this.btnTP.TabIndex = 2;
            this.btnTP.Text = "工资特批";
            this.btnTP.Click += new System.EventHandler(this.btnTP_Click);
            // 
            // btnGSPerson
            // 
            this.btnGSPerson.Name = "btnGSPerson";
            this.btnGSPerson.Size = new System.Drawing.Size(140, 60);
            this.btnGSPerson.TabIndex = 3;
            this.btnGSPerson.Text = "个人工数";
            this.btnGSPerson.Click += new System.EventHandler(this.btnGSPerson_Click);
            // 
            // btnGSGroup
            // 
            this.btnGSGroup.Name = "btnGSGroup";
            this.btnGSGroup.Size = new System.Drawing.Size(140, 60);
            this.btnGSGroup.TabIndex = 4;
            this.btnGSGroup.Text = "群组工数";
            this.btnGSGroup.Click += new System.EventHandler(this.btnGSGroup_Click);
            // 
            // btnYC
            // 
            this.btnYC.Name = "btnYC";
            this.btnYC.Size = new System.Drawing.Size(140, 60);
            this.btnYC.TabIndex = 5;
            this.btnYC.Text = "验厂工资";
            this.btnYC.Click += new System.EventHandler(this.btnYC_Click);
            // 
            // frmHRMain
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.flp1);
            this.Name = "frmHRMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人事工资";
            this.flp1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void btnEmp_Click(object sender, EventArgs e)
        {
            frmEmp = frmMain.ShowOnce(frmEmp);
        }

        private void btnEmpClass_Click(object sender, EventArgs e)
        {
            hr_EmpClass = frmMain.ShowOnce(hr_EmpClass);
        }

        private void btnTP_Click(object sender, EventArgs e)
        {
            frmTP = frmMain.ShowOnce(frmTP);
        }

        private void btnGSPerson_Click(object sender, EventArgs e)
        {
            frmGSPerson = frmMain.ShowOnce(frmGSPerson);
        }

        private void btnGSGroup_Click(object sender, EventArgs e)
        {
            frmGSGroup = frmMain.ShowOnce(frmGSGroup);
        }

        private void btnYC_Click(object sender, EventArgs e)
        {
            // Storing the result keeps later clicks on this window.
            frmYC = frmMain.ShowOnce(frmYC);
        }
    }
}
