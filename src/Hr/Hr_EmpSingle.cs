/*
 * Backs a single-employee editing form. On load it fills the department, post and category lists
 * and proposes a new card number; when the caller has set id, it instead loads that employee's row
 * into the controls. Both save buttons run InsertOrUpdate, which checks the input and builds one
 * batch of SQL text covering the employee, shift, salary-change, extra-info and wage-group tables,
 * then sends it in a single DbHelperSQL.ExecuteNonQuery call. The id field decides insert versus
 * update and is shared by load, save and close. An ID-card reader, reached through the imported
 * native functions, can fill the personal fields and photo, and on close the owning Hr_Emp form is
 * told which id to rebind.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Hr
{
    public partial class Hr_EmpSingle : Form
    {
        /// <summary>
        /// Native entry points of the card reader library, used by button4_Click and GetCardInfo.
        /// Each returns an int status, and the shown callers treat 0 from Syn_OpenPort,
        /// Syn_SetMaxRFByte and Syn_ReadMsg as success.
        /// </summary>
        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetMaxRFByte(int iPort, byte ucByte, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_GetCOMBaud(int iPort, ref uint puiBaudRate);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetCOMBaud(int iPort, uint uiCurrBaud, uint uiSetBaud);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_OpenPort(int iPort);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ClosePort(int iPort);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ResetSAM(int iPort, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_GetSAMStatus(int iPort, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_GetSAMID(int iPort, ref byte pucSAMID, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_GetSAMIDToStr(int iPort, ref byte pcSAMID, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_StartFindIDCard(int iPort, ref byte pucIIN, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SelectIDCard(int iPort, ref byte pucSN, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ReadBaseMsg(int iPort, ref byte pucCHMsg, ref uint puiCHMsgLen, ref byte pucPHMsg, ref uint puiPHMsgLen, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ReadIINSNDN(int iPort, ref byte pucIINSNDN, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ReadBaseMsgToFile(int iPort, ref byte pcCHMsgFileName, ref uint puiCHMsgFileLen, ref byte pcPHMsgFileName, ref uint puiPHMsgFileLen, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ReadIINSNDNToASCII(int iPort, ref byte pucIINSNDN, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ReadNewAppMsg(int iPort, ref byte pucAppMsg, ref uint puiAppMsgLen, int iIfOpen);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_GetBmp(int iPort, ref byte Wlt_File);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_ReadMsg(int iPortID, int iIfOpen, ref IDCardData pIDCardData);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_FindReader();

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetPhotoPath(int iOption, ref byte cPhotoPath);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetPhotoType(int iType);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetPhotoName(int iType);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetSexType(int iType);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetNationType(int iType);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetBornType(int iType);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetUserLifeBType(int iType);

        [DllImport("SynIDCardAPI.dll")]
        public extern static int Syn_SetUserLifeEType(int iType, int iOption);

        /// <summary>
        /// Syn_ReadMsg fills this layout by reference. It is sequential with 1-byte packing and
        /// fixed-length inline strings, so the field order and every SizeConst must match what the
        /// library writes; changing one size shifts every later field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IDCardData
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Name;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string Sex;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Nation;

            /// <summary>
            /// GetCardInfo slices Born and UserLifeEnd by position: characters 0–3 are the year,
            /// 4–5 the month and 6–7 the day.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string Born;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 72)]
            public string Address;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 38)]
            public string IDCardNo;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string GrantDept;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string UserLifeBegin;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string UserLifeEnd;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 38)]
            public string reserved;

            /// <summary>
            /// GetCardInfo treats this as a file path and loads the photo from it only if the file
            /// exists.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public string PhotoFileName;
        }


        /// <summary>
        /// Empty means a new employee; the caller sets it to the 编号 of an existing row before the
        /// form loads, to edit that row. Load, InsertOrUpdate and FormClosed all read it, and
        /// button1_Click clears it after a successful save so that the next save inserts.
        /// </summary>
        public string id = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public Hr_EmpSingle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal built by
        /// string concatenation; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Casts Owner to Hr_Emp, so the form must be shown with an Hr_Emp owner. returnBind
        /// receives the current id, which is empty after a "连续保存" or after a new employee was
        /// added.
        /// </summary>
        private void frmAddUpdateDept_FormClosed(object sender, FormClosedEventArgs e)
        {
            Hr_Emp ParentForm = (Hr_Emp)this.Owner;
            ParentForm.returnBind(id);
          }
        /// <summary>
        /// "连续保存" saves, and only on success clears the form for the next entry. Resetting id to ""
        /// makes the next save an insert even if this one was an update.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (InsertOrUpdate() > 0)
            {
                // The card number is re-enabled because Load locks it when editing an existing
                // employee.
                tbCardNo.Enabled = true;
                tbCardNo.Text = "";
                tbCardNo.Focus();
                tbName.Text = "";
                tbNavite.Text = "";
                tbGJ.Text = "";
                tbGJDZ.Text = "";
                tbSFZ.Text = "";
                tbDH.Text = "";
                tbXZZ.Text = "";
                tbZC.Text = "";
                tbYJ.Text = "";
                tbZC1.Text = "";
                tbYX.Text = "0";
                tbBDGZ.Text = "0";
                tbSB.Text = "0";
                tbZFGJJ.Text = "0";
                tbYHZH.Text = "";
                tbBZ.Text = "";
                // The departure date, audit departure form and reason are disabled again as for a
                // new employee, while cbSFZZ is left enabled.
                dtpLZRQ.Enabled = false;
                cbLZFS.Enabled = false;
                tbLZYY.Enabled = false;
                tbLZYY.Text = "";
                txtPicPath.Text = "";
                pbPic.Image = null;
                id = "";
                cbSFZZ.Enabled = true;
            }
        }


        /// <summary>
        /// A true result lets the date pass. The result is true whenever ifZZ is "是". Otherwise the
        /// method takes the three working days after lzDate, moving a Saturday on by two days and a
        /// Sunday by one so both land on Monday, and returns true only when checkIfJJR finds none
        /// of those days to be a holiday.
        /// </summary>
        private bool ifHoliday(DateTime lzDate,string ifZZ)
        {
            //往后推三天
            bool ifHoiday ;
            ifHoiday = false;
            if (ifZZ == "是")
            {
                ifHoiday = true;
            }
            else
            {
                // Example: a Friday lzDate gives day1 on Saturday, moved to Monday, then day2 on
                // Tuesday and day3 on Wednesday. A Thursday gives Friday, then Saturday moved to
                // Monday, then Tuesday.
                DateTime day1 = lzDate.AddDays(1);
                if (day1.DayOfWeek == DayOfWeek.Saturday)
                {
                    day1 = day1.AddDays(2);
                }
                else if (day1.DayOfWeek == DayOfWeek.Sunday)
                {
                    day1 = day1.AddDays(1);
                }
                //第二天
                DateTime day2 =day1.AddDays(1);
                if (day2.DayOfWeek == DayOfWeek.Saturday)
                {
                    day2 = day2.AddDays(2);
                }
                else if (day2.DayOfWeek == DayOfWeek.Sunday)
                {
                    day2 = day2.AddDays(1);
                }

                //第三天
                DateTime day3 = day2.AddDays(1);
                if (day3.DayOfWeek == DayOfWeek.Saturday)
                {
                    day3 = day3.AddDays(2);
                }
                else if (day3.DayOfWeek == DayOfWeek.Sunday)
                {
                    day3 = day3.AddDays(1);
                }

                // Each check is a separate database query, and && stops at the first holiday
                // found.
                if (!checkIfJJR(day1) && !checkIfJJR(day2) && !checkIfJJR(day3))
                {
                    ifHoiday = true;
                }
            }
            return ifHoiday;
        }

        /// <summary>
        /// Reads the column named after the day of the month (for example "15号" for the 15th) from
        /// the holiday-table row for that year and month. Any non-empty value counts as a holiday.
        /// </summary>
        private bool checkIfJJR(DateTime currentDate)
        {
            string sqlHoliday = "";
            sqlHoliday = "  SELECT [" + currentDate.Day + "号] FROM [人事_考勤_节假日设定] where 年份='" + currentDate.Year.ToString() + "' and 月份='" + currentDate.Month.ToString() + "' ";
            if (DbHelperSQL.ExecuteScalar(sqlHoliday) != "")
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Returns the result of the single ExecuteNonQuery that runs the whole batch, or 0 when a
        /// check fails; both save buttons treat a value above 0 as success. Checks run in order:
        /// card number, name, card-number uniqueness, then the audit departure date. Statements are
        /// only appended to strSql, so nothing is written until the final call.
        /// </summary>
        private int InsertOrUpdate()
        {
            if(tbCardNo.Text.Trim()=="")
            {
                MessageBox.Show("请输入工号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }

            if (tbName.Text.Trim() == "")
            {
                MessageBox.Show("请输入员工姓名!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }

            //对工号进行验证
            string strNo = "";
            // Counts other rows with the same 工号. Excluding 编号 = id lets an edit keep its own
            // number; with id empty, every row with that number counts.
            strNo = " select count(编号) from [人事_员工信息] where [工号]='" + SqlText(tbCardNo.Text.Trim()) + "' and 编号<>'" + id.ToString() + "' ";
            if (DbHelperSQL.ExecuteScalar(strNo).ToString() !="0")
            {
                MessageBox.Show("工号错误:该工号已经使用,请重新输入!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }


            //对验厂和真实离职日期进行验证。如果连续三天出现节假日 而且不休息就报错  加班算上
            if (cbyczz.Text == "否" && cbLZFS.Text =="自离")
            {
                // This runs only when the audit status is "否" and the audit departure form is
                // "自离". Because cbyczz.Text is then "否", ifHoliday always runs its three-day check
                // against dtpYCLZ.
                if (!ifHoliday(this.dtpYCLZ.Value, cbyczz.Text))
                {
                    MessageBox.Show("自离状态下,验厂离职日期后三天出现法定节假日,不允许保存!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
            }




            // The salary block further down appends a change record only when tbYX or
            // dtpSalaryDate differs from the values Load kept in txtTempMoney and txtMoneyDate. It
            // first deletes this card number's records effective on or after the chosen date, then
            // inserts one row. Example: loaded 3000, changed to 3500 effective the 1st gives one
            // row 3000→3500 and removes later ones. For a new employee both hidden boxes are
            // empty, so a row is logged with an empty previous salary.
            string strSql = "";
            //员工类别
            string CurrentLB = cbYGLB.SelectedValue.ToString();
            // 员工照片
            string strPic = "";
            // The photo is stored as Base64 text taken from the scaled image in pbPic, not from
            // the chosen file.
            Image img = this.pbPic.Image;
            strPic = CommonUtil.Image2Base64String(img);

            if (id == "")                 //新增
            {

                // The column order must match the value list below. 创建人 receives an empty string,
                // and for a new row 验厂是否在职 is fixed at '是' and 验厂离职 at '1900-01-01'.
                strSql = " insert into [人事_员工信息]  (       [工号]       ,[姓名]       ,[籍贯]      ,[贯籍地址]       ,[民族]      ,[性别]      ,[电话]      ,[邮件]     ,[出生日期]      ,[身份证]     ,[证件有效期]     ,[现住址]     ,[学历]      ,[职称]     ,[部门]      ,[职务]    ,[专长与技能证书]      ,[用工形式]    ,[签订方式]      ,[合同开始时间]     ,[合同结束时间]    ,[员工类别]     ,[政治面貌]    ,[是否住宿]    ,[当前月薪]     ,[保底金额]     ,[社保金额]     ,[住房公积金]    ,[是否在职]     ,[入职时间]    ,[银行帐户]      ,[银行名称]    ,[备注]    ,[创建人]     ,[创建日期],照片,生效日期,提成类型 ,[工卡标识],[验厂底薪] ,[是否需验厂]  ,[验厂入职],验厂是否在职,验厂离职 ,帮工归属 ) values  ('";
                strSql = strSql + SqlText(tbCardNo.Text.Trim()) + "','";
                strSql = strSql + SqlText(tbName.Text.Trim()) +"','";
                strSql = strSql + SqlText(tbGJ.Text.Trim())  +"','";
                strSql = strSql + SqlText(tbGJDZ.Text.Trim()) + "','";
                strSql = strSql + SqlText(tbNavite.Text.Trim()) + "','";
                strSql = strSql + SqlText(cbSex.Text.ToString()) + "','";
                strSql = strSql + SqlText(tbDH.Text.Trim()) + "','";
                strSql = strSql + SqlText(tbYJ.Text.Trim()) + "','";                
                strSql = strSql + dtpCSRQ.Value.ToString("yyyy-MM-dd") + "','";
                strSql = strSql + SqlText(tbSFZ.Text.Trim()) + "','";
                strSql = strSql + dtpSFZYXQ.Value.ToString("yyyy-MM-dd") + "','";
                strSql = strSql + SqlText(tbXZZ.Text.Trim()) + "','";
                strSql = strSql + SqlText(cbXL.Text.ToString()) + "','";
                strSql = strSql + SqlText(tbZC.Text.Trim()) + "','";
                // Department, post and category store the 编号 held in SelectedValue of the bound
                // lists, not the displayed name.
                strSql = strSql + cbBM.SelectedValue.ToString() + "','";
                strSql = strSql + cbZW.SelectedValue.ToString() + "','";
                strSql = strSql + SqlText(tbZC1.Text.Trim()) + "','";
                strSql = strSql + SqlText(cbYGFS.Text.ToString()) + "','";
                strSql = strSql + SqlText(cbQDFS.Text.ToString()) + "','";
                strSql = strSql + dtpHTKS.Value.ToString("yyyy-MM-dd") + "','";
                strSql = strSql + dtpHTJS.Value.ToString("yyyy-MM-dd") + "','";
                strSql = strSql + cbYGLB.SelectedValue.ToString() + "','";
                strSql = strSql + SqlText(cbZZMM.Text.ToString()) + "','";
                strSql = strSql + SqlText(cbSFZX.Text.ToString()) + "','";
                strSql = strSql + SqlText(tbYX.Text.Trim()) + "','";
                strSql = strSql + SqlText(tbBDGZ.Text.Trim()) + "','";
                strSql = strSql + SqlText(tbSB.Text.Trim()) + "','";
                strSql = strSql + SqlText(tbZFGJJ.Text.Trim()) + "','";
                strSql = strSql + SqlText(cbSFZZ.Text.ToString()) + "','";
                strSql = strSql + dtpRZRQ.Value.ToString("yyyy-MM-dd") + "','";
                strSql = strSql + SqlText(tbYHZH.Text.Trim()) + "','";
                strSql = strSql + SqlText(cbYHMC.Text.ToString()) + "','";
                // The extra '' after 备注 fills 创建人.
                strSql = strSql + SqlText(tbBZ.Text.Trim()) + "','','";
                strSql = strSql + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','";
                strSql = strSql + strPic + "','";
                strSql = strSql + this.dtpSalaryDate.Value.ToString("yyyy-MM-dd") + "','";
                strSql = strSql + SqlText(this.cmbTiCheng.Text)+"','";
                strSql = strSql + SqlText(this.txtFlag.Text.Trim())+"','";
                strSql = strSql + SqlText(this.txtYCDX.Text.Trim()) + "','";
                strSql = strSql + SqlText(this.cmbYC.Text.Trim()) + "','";
                strSql = strSql + this.dtpYCRZ.Value.ToString("yyyy-MM-dd") + "','是','1900-01-01','";
                strSql = strSql + SqlText(this.txtBGGS.Text.Trim()) + "' ) ";

                      //新增系统卡
                for (int i = 1; i <= 12; i++)
                {
                    // Adds one personal shift row per month, 1 to 12, of the current year for the
                    // new card number.
                    strSql = strSql + " insert into [人事_考勤_员工班次] ([对应编号]\r\n                      ,[覆盖范围]\r\n                      ,[年份]\r\n                      ,[月份])  values ('" + SqlText(tbCardNo.Text.Trim()) + "','个人','" + System.DateTime.Now.Year.ToString() + "','" + i.ToString() + "') ";
               }

            }
            else
            {

                // The update path rewrites every field of the row with 编号 = id, including 工号 and
                // the photo.
                strSql = " update [人事_员工信息]  set     [工号]='" + SqlText(tbCardNo.Text.Trim()) + "'    ,[姓名]='" + SqlText(tbName.Text.Trim()) + "'     ,[籍贯]='" + SqlText(tbGJ.Text.Trim()) + "'";
                strSql = strSql + "    ,[贯籍地址]='" + SqlText(tbGJDZ.Text.Trim()) + "'    ,[民族]='" + SqlText(tbNavite.Text.Trim()) + "'     ,[性别]='" + SqlText(cbSex.Text.ToString()) + "'";
                strSql = strSql + "    ,[电话]='" + SqlText(tbDH.Text.Trim()) + "'    ,[邮件]='" + SqlText(tbYJ.Text.Trim()) + "'    ,[出生日期]='" + dtpCSRQ.Value.ToString("yyyy-MM-dd") + "'";
                strSql = strSql + "    ,[身份证]='" + SqlText(tbSFZ.Text.Trim()) + "'     ,[证件有效期]='" + dtpSFZYXQ.Value.ToString("yyyy-MM-dd") + "'     ,[现住址]='" + SqlText(tbXZZ.Text.Trim()) + "'";
                strSql = strSql + "     ,[学历]='" + SqlText(cbXL.Text.ToString()) + "'     ,[职称]='" + SqlText(tbZC.Text.Trim()) + "'    ,[部门]='" + cbBM.SelectedValue.ToString() + "'";
                strSql = strSql + "    ,[职务]='" + cbZW.SelectedValue.ToString() + "'     ,[专长与技能证书]='" + SqlText(tbZC1.Text.Trim()) + "'    ,[用工形式]='" + SqlText(cbYGFS.Text.ToString()) + "'";
                strSql = strSql + "     ,[签订方式]='" + SqlText(cbQDFS.Text.ToString()) + "'     ,[合同开始时间]='" + dtpHTKS.Value.ToString("yyyy-MM-dd") + "'     ,[合同结束时间]='" + dtpHTJS.Value.ToString("yyyy-MM-dd") + "'";
                strSql = strSql + "     ,[员工类别]='" + cbYGLB.SelectedValue.ToString() + "'     ,[政治面貌]='" + SqlText(cbZZMM.Text.ToString()) + "'    ,[是否住宿]='" + SqlText(cbSFZX.Text.ToString()) + "'";
                strSql = strSql + "    ,[当前月薪]='" + SqlText(tbYX.Text.Trim()) + "'    ,[生效日期]='" + this.dtpSalaryDate.Value.ToString("yyyy-MM-dd") + "'    ,[提成类型]='" + SqlText(this.cmbTiCheng.Text.Trim())+ "'";
                strSql = strSql + "    ,[验厂底薪]='" + SqlText(this.txtYCDX.Text.Trim()) + "'    ,[是否需验厂]='" + SqlText(this.cmbYC.Text.Trim()) + "'    ,[保底金额]='" + SqlText(tbBDGZ.Text.Trim()) + "'";
                strSql = strSql + "     ,[社保金额]='" + SqlText(tbSB.Text.Trim()) + "'    ,[住房公积金]='" + SqlText(tbZFGJJ.Text.Trim()) + "'    ,[是否在职]='" + SqlText(cbSFZZ.Text.ToString()) + "'";
                strSql = strSql + "    ,[验厂是否在职]='" + SqlText(cbyczz.Text.ToString()) + "'    ,[帮工归属]='" + SqlText(this.txtBGGS.Text.ToString()) + "'    ,[工卡标识]='" + SqlText(this.txtFlag.Text.ToString()) + "'";                
                strSql = strSql + "     ,[入职时间]='" + dtpRZRQ.Value.ToString("yyyy-MM-dd") + "' ";
                // While the employee is still employed (是否在职 not "否"), the departure date is reset
                // to the 1900-01-01 sentinel and the real departure form is cleared; the reason is
                // written either way.
                if (cbSFZZ.Text.ToString() == "否")
                {
                    strSql = strSql + "  ,[离职时间]='" + dtpLZRQ.Value.ToString("yyyy-MM-dd") + "'   ,[真实离职形式]='" + SqlText(cbZSLZFS.Text.Trim()) + "'  ,[离职原因]='" + SqlText(tbLZYY.Text.Trim()) + "' ";

                }
                else
                {

                    strSql = strSql + "  ,[离职时间]='1900-01-01'   ,[真实离职形式]=''  ,[离职原因]='" + SqlText(tbLZYY.Text.Trim()) + "' ";

                }
                // The same sentinel pattern applies to the audit departure date and form (cbLZFS),
                // keyed on cbyczz.
                if (cbyczz.Text.ToString() == "否")
                {
                    strSql = strSql + "  ,[验厂离职]='" + dtpYCLZ.Value.ToString("yyyy-MM-dd") + "',[离职形式]='" + SqlText(cbLZFS.Text.ToString()) + "' ";
                }
                else
                {
                    strSql = strSql + "  ,[验厂离职]='1900-01-01'  ,[离职形式]=''  ";

                }

                strSql = strSql + "   ,[银行帐户]='" + SqlText(tbYHZH.Text.Trim()) + "'  ,[银行名称]='" + SqlText(cbYHMC.Text.ToString()) + "'  ,[备注]='" + SqlText(tbBZ.Text.Trim()) + "'";
                // 修改人 is the login card number of the current user.
                strSql = strSql + "   ,[修改人]='" + frmLogin.loginCardNo.ToString() + "'  ,[修改日期]='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                strSql = strSql + "   ,[验厂入职]='" + this.dtpYCRZ.Value.ToString("yyyy-MM-dd") + "',照片='" + strPic + "'";
                strSql = strSql + "    where 编号='" + id.ToString() + "' ";

                //如果是新的系统卡 增加默认班次卡
                if (DbHelperSQL.ExecuteScalar("select count(编号) from [人事_考勤_员工班次]   where 对应编号='" + SqlText(tbCardNo.Text.Trim()) + "' and 覆盖范围='个人'") == "0")
                {
                    // The twelve monthly personal shift rows are added only if none exist yet for
                    // this card number. The count is queried now, before the batch runs.
                    for (int i = 1; i <= 12; i++)
                    {
                        strSql = strSql + " insert into [人事_考勤_员工班次] ([对应编号]\r\n                              ,[覆盖范围]\r\n                              ,[年份]\r\n                              ,[月份])  values ('" + SqlText(tbCardNo.Text.Trim()) + "','个人','" + System.DateTime.Now.Year.ToString() + "','" + i.ToString() + "') ";
                    }
                }

                //只要选择了是验厂在职，那么离职日期必须转换成1900-01-01                    
                if (cbyczz.Text.ToString() == "是")
                {
                    // This runs after the main UPDATE in the batch, so for "是" the stored audit
                    // departure date ends as 1900-01-01.
                    strSql = strSql + " update [人事_员工信息] set [验厂离职]='1900-01-01' where 编号='" + id.ToString() + "' ";
                }
            }

            //调整调薪 是智能计算一次
            if (txtTempMoney.Text != tbYX.Text || txtMoneyDate.Text != dtpSalaryDate.Value.ToString("yyyy-MM-dd"))
            {
                //先把当前期间所有调薪记录全部删除 再插入新数据
                strSql = strSql + " delete from [人事_员工调薪] where [生效日期]>='" + this.dtpSalaryDate.Value.ToString("yyyy-MM-dd") + "' and 工号='"+SqlText(tbCardNo.Text.Trim())+"' ";

                //然后插入新的调薪记录
                strSql = strSql + " insert into [人事_员工调薪] ([工号]\r\n                      ,[变更前月薪]\r\n                      ,[变更后月薪]\r\n                      ,[生效日期]\r\n                      ,[创建人]\r\n                      ,[创建日期] ) values ('" + SqlText(tbCardNo.Text.Trim()) + "','" + SqlText(txtTempMoney.Text) + "','" + SqlText(tbYX.Text.Trim()) + "','" + this.dtpSalaryDate.Value.ToString("yyyy-MM-dd") + "','" + frmLogin.loginCardNo + "',getdate()) ";


            }

            
            //更新员工附加信息
            if (id == "")
            {
                // New employees get an extra-info row with all four attendance flags set to '是'
                // and the hourly overtime rate taken from txtOverMoney.
                strSql = strSql + " insert into [人事_员工附加] ([工号]\r\n                          ,[是否计算考勤]\r\n                          ,[是否计算早退]\r\n                          ,[是否计算迟到]\r\n                          ,[是否计算加班]\r\n                          ,[每小时加班费]\r\n                          ,[创建日期]\r\n                          ,[创建人]) values ('" + SqlText(tbCardNo.Text.Trim()) + "','是','是','是','是','"+ SqlText(this.txtOverMoney.Text.Trim()) + "',getdate(),'" + frmLogin.loginCardNo + "') ";
            
            }
            else
            {                 
                // For existing employees only the overtime rate is updated.
                strSql = strSql + " update [人事_员工附加]  set 每小时加班费='" + SqlText(this.txtOverMoney.Text.Trim()) + "' where 工号='"+SqlText(tbCardNo.Text.Trim())+"' ";

                //判断是否在职，如果不在职，那么就从工资群组删除
                if (cbSFZZ.Text.ToString() == "否")
                {
                    // An employee who has left is removed from every wage group.
                    strSql = strSql + " delete   FROM [人事_工资_群组子表] where 工号='" + SqlText(tbCardNo.Text.Trim()) + "'  ";

                }

                //如果部门发生变化,那么就检查人事_工资_群组子表,如果已经设定原部门群组,那么就删除
                if (cbBM.SelectedValue.ToString() != DbHelperSQL.ExecuteScalar(" select top 1  部门 from [人事_员工信息]  where [工号]='" + SqlText(tbCardNo.Text.Trim()) + "' "))
                {
                    // The comparison query runs before the batch, so it reads the department still
                    // stored. If the chosen department differs, the employee is removed from all
                    // wage groups.
                    strSql = strSql + " delete   FROM [人事_工资_群组子表] where 工号='" + SqlText(tbCardNo.Text.Trim()) + "'  ";
                }
            }
            // A non-empty card flag is cleared from every other 工号 that holds it, so each flag
            // ends up on at most one employee.
            if (this.txtFlag.Text.Trim().ToString() != "")
            {
                //如果工卡标识存在,则修改
                strSql = strSql + " update   [人事_员工信息]  set [工卡标识]='' where [工卡标识]='" + SqlText(this.txtFlag.Text.Trim().ToString()) + "' and 工号<>'" + SqlText(tbCardNo.Text.Trim()) + "' ";
            }
            
            // One call sends the whole accumulated batch.
            return DbHelperSQL.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// "保存关闭" closes only when the save succeeded; closing raises FormClosed, which triggers
        /// the owner's rebind.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (InsertOrUpdate() > 0)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Fills the three lists, proposes a card number, and in edit mode loads the row.
        /// DisplayMember and ValueMember are set before DataSource, so SelectedValue yields 编号 from
        /// the start.
        /// </summary>
        private void frmAddUpdateDept_Load(object sender, EventArgs e)
        {
            string strSql = "";
            strSql = "SELECT [编号]    ,[部门名称]      FROM [系统_部门机构] where 机构类别='部门' Order by 部门名称    ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            this.cbBM.DisplayMember = "部门名称";
            this.cbBM.ValueMember = "编号";
            // Binding selects the first department, which runs cbBM_SelectedIndexChanged and fills
            // txtOverMoney with that department's rate.
            this.cbBM.DataSource = dt;
            DbHelperSQL.KeepPickOnEnter(this.cbBM);

            strSql = "";
            strSql = "SELECT [编号]      ,[名称]  FROM  [系统_基础类别] where 对应类别='2'    ";
            dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            this.cbZW.DisplayMember = "名称";
            this.cbZW.ValueMember = "编号";
            this.cbZW.DataSource = dt;

            strSql = "";
            strSql = "SELECT [编号]      ,[名称]      ,[是否默认]  FROM  [系统_基础类别] where 对应类别='1'    ";
            dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            this.cbYGLB.DisplayMember = "名称";
            this.cbYGLB.ValueMember = "编号";
            this.cbYGLB.DataSource = dt;

            //设置默认员工类别
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Picks the first category whose 是否默认 is "1". Setting Text on the drop-down list
                // selects the matching item.
                if (dt.Rows[i]["是否默认"].ToString() == "1")
                {
                    cbYGLB.Text = dt.Rows[i]["名称"].ToString();
                    break;
                }
            }

            //初始化合同结束日期 默认为三年
            this.cbSFZZ.Enabled = false;
            // The contract end defaults to three years minus one day from today; a start on the
            // 10th gives an end on the 9th three years later.
            this.dtpHTJS.Value = System.DateTime.Now.AddYears(3).AddDays(-1);

            //新增员工  查找有没有空工号
            string CurrentMaxNo = DbHelperSQL.ExecuteScalar("SELECT top 1 [工号]  from  [temp_hr] where 工号 not in (select 工号 from 人事_员工信息) order by 工号 ");

            // Prefers the lowest 工号 listed in temp_hr that no employee uses yet. Otherwise it
            // takes the numeric maximum plus one, so a maximum of "105" gives "106";
            // Convert.ToInt32 requires that maximum to be numeric.
            if (CurrentMaxNo != "")
            {
                tbCardNo.Text = CurrentMaxNo;
            }
            else
            {
                // With no employee but admin the max is empty: numbering starts at 1.
                string maxNo = DbHelperSQL.ExecuteScalar("SELECT  max([工号])  FROM [人事_员工信息] where 工号<>'admin'  ");
                tbCardNo.Text = Convert.ToString((maxNo == "" ? 0 : Convert.ToInt32(maxNo)) + 1);
            }
            
            // Edit mode overwrites the proposed number with the stored one and locks it.
            if (id != "")               //修改
            {
                this.cbSFZZ.Enabled = true;
                //绑定基本信息
                strSql = " select * from [人事_员工信息] where 编号='" + id.ToString() + "' ";
                DataTable dt1 = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                if (dt1.Rows.Count != 0)
                {
                    tbCardNo.Text = dt1.Rows[0]["工号"].ToString();
                    tbCardNo.Enabled = false;
                    this.txtBGGS.Text = dt1.Rows[0]["帮工归属"].ToString();
                    this.cmbYC.Text = dt1.Rows[0]["是否需验厂"].ToString();
                    this.txtYCDX.Text = dt1.Rows[0]["验厂底薪"].ToString();
                    tbName.Text =dt1.Rows[0]["姓名"].ToString();
                    tbGJ.Text = dt1.Rows[0]["籍贯"].ToString();
                    tbGJDZ.Text = dt1.Rows[0]["贯籍地址"].ToString();
                    tbNavite.Text = dt1.Rows[0]["民族"].ToString();
                    cbSex.Text = dt1.Rows[0]["性别"].ToString();
                    tbDH.Text =dt1.Rows[0]["电话"].ToString();
                    tbYJ.Text = dt1.Rows[0]["邮件"].ToString();
                    this.txtFlag.Text = dt1.Rows[0]["工卡标识"].ToString();

                   // The latest punch adds the date and time columns together and is shown in the
                   // disabled txtLastDK.
                   this.txtLastDK.Text= DbHelperSQL.ExecuteScalar("SELECT  max([打卡日期] + cast([打卡时间] as datetime)) as 最后打卡时间 FROM [人事_考勤_打卡记录] where [工号]='" + SqlText(tbCardNo.Text) + "' ");

                    // Empty dates are skipped, leaving the picker at its current value.
                    if(dt1.Rows[0]["出生日期"].ToString()!="")
                    {
                        dtpCSRQ.Value =Convert.ToDateTime(dt1.Rows[0]["出生日期"].ToString());
                    }
                    tbSFZ.Text = dt1.Rows[0]["身份证"].ToString();
                    if (dt1.Rows[0]["证件有效期"].ToString() != "")
                    {
                        dtpSFZYXQ.Value = Convert.ToDateTime(dt1.Rows[0]["证件有效期"].ToString());
                    }
                    tbXZZ.Text = dt1.Rows[0]["现住址"].ToString();
                    cbXL.Text = dt1.Rows[0]["学历"].ToString();
                    tbZC.Text = dt1.Rows[0]["职称"].ToString();
                    // The lists hold 编号 as int, and Mono matches SelectedValue with Equals, so a
                    // string would select nothing (.NET converts it).
                    cbBM.SelectedValue = Convert.ToInt32(dt1.Rows[0]["部门"].ToString());
                    cbZW.SelectedValue = Convert.ToInt32(dt1.Rows[0]["职务"].ToString());
                    tbZC1.Text = dt1.Rows[0]["专长与技能证书"].ToString();
                    cbYGFS.Text = dt1.Rows[0]["用工形式"].ToString();
                    cbQDFS.Text = dt1.Rows[0]["签订方式"].ToString();
                    if (dt1.Rows[0]["合同开始时间"].ToString() != "")
                    {
                        dtpHTKS.Value = Convert.ToDateTime(dt1.Rows[0]["合同开始时间"].ToString());
                    }
                    if (dt1.Rows[0]["合同结束时间"].ToString() != "")
                    {
                        dtpHTJS.Value = Convert.ToDateTime(dt1.Rows[0]["合同结束时间"].ToString());
                    }

                    //绑定员工类别
                    if (dt1.Rows[0]["员工类别"].ToString() != "")
                    {
                        cbYGLB.SelectedValue = Convert.ToInt32(dt1.Rows[0]["员工类别"].ToString());
                    }
                    cbZZMM.Text = dt1.Rows[0]["政治面貌"].ToString();
                    cbSFZX.Text = dt1.Rows[0]["是否住宿"].ToString();

                    //离厂员工信息也要显示
                    tbYX.Text = dt1.Rows[0]["当前月薪"].ToString();
                    //记录变更以前月薪
                    txtTempMoney.Text = tbYX.Text;
                    // Together with txtTempMoney above, txtMoneyDate keeps the loaded salary and
                    // effective date as "yyyy-MM-dd" so InsertOrUpdate can detect a change. 生效日期
                    // must parse here, because Convert.ToDateTime throws on an empty string.
                    dtpSalaryDate.Value = Convert.ToDateTime(dt1.Rows[0]["生效日期"].ToString());
                    txtMoneyDate.Text =  Convert.ToDateTime(dt1.Rows[0]["生效日期"].ToString()).ToString("yyyy-MM-dd");
                    cmbTiCheng.Text = dt1.Rows[0]["提成类型"].ToString();

                    tbBDGZ.Text = dt1.Rows[0]["保底金额"].ToString();
                    tbSB.Text = dt1.Rows[0]["社保金额"].ToString();
                    tbZFGJJ.Text = dt1.Rows[0]["住房公积金"].ToString();
                    // Setting Text selects the matching item, which fires
                    // cbSFZZ_SelectedIndexChanged and enables or disables the real departure
                    // inputs; cbyczz on the next line does the same for the audit inputs.
                    this.cbSFZZ.Text = dt1.Rows[0]["是否在职"].ToString();
                    this.cbyczz.Text = dt1.Rows[0]["验厂是否在职"].ToString();

                    if (dt1.Rows[0]["入职时间"].ToString() != "")
                    {
                        // Setting dtpRZRQ fires dtpRZRQ_ValueChanged, which copies the value into
                        // dtpYCRZ. The stored 验厂入职 is applied after it, so the stored value wins.
                        dtpRZRQ.Value = Convert.ToDateTime(dt1.Rows[0]["入职时间"].ToString());
                    }
                    if (dt1.Rows[0]["验厂入职"].ToString() != "")
                    {
                        this.dtpYCRZ.Value = Convert.ToDateTime(dt1.Rows[0]["验厂入职"].ToString());
                    }
                    if (dt1.Rows[0]["验厂离职"].ToString() != "")
                    {
                        // The audit departure date is also kept as text in the hidden txtYCLZRQ.
                        this.txtYCLZRQ.Text = Convert.ToDateTime(dt1.Rows[0]["验厂离职"].ToString()).ToString("yyyy-MM-dd");
                    }
                    // For employees who have left, 离职时间 must parse. For current employees the real
                    // departure inputs are disabled.
                    if (dt1.Rows[0]["是否在职"].ToString() == "否")
                    {
                        dtpLZRQ.Value = Convert.ToDateTime(dt1.Rows[0]["离职时间"].ToString());
                        this.cbZSLZFS.Text = dt1.Rows[0]["真实离职形式"].ToString();
                        tbLZYY.Text = dt1.Rows[0]["离职原因"].ToString();
                    }
                    else
                    {
                        dtpLZRQ.Enabled = false;
                        this.cbZSLZFS.Enabled = false;
                        tbLZYY.Enabled = false;

                    }
                    //是否验厂在职
                    if (dt1.Rows[0]["验厂是否在职"].ToString() == "否")
                    {
                        // 验厂离职 must hold a parseable date whenever 验厂是否在职 is "否".
                        this.dtpYCLZ.Value =Convert.ToDateTime( dt1.Rows[0]["验厂离职"].ToString());
                        this.cbLZFS.Text = dt1.Rows[0]["离职形式"].ToString();
                    }
                    else
                    {
                        this.dtpYCLZ.Enabled = false;
                        this.cbLZFS.Enabled = false;
                    }

                    tbYHZH.Text = dt1.Rows[0]["银行帐户"].ToString();
                    cbYHMC.Text = dt1.Rows[0]["银行名称"].ToString();
                    tbBZ.Text = dt1.Rows[0]["备注"].ToString();
                    // Replaces the department rate that cbBM's selection handler wrote when
                    // cbBM.SelectedValue was set above.
                    this.txtOverMoney.Text = DbHelperSQL.ExecuteScalar("select top 1 每小时加班费 from  [人事_员工附加] where [工号]='" + SqlText(tbCardNo.Text) + "' ").ToString();

                    /// 绑定员工照片
                    if (dt1.Rows[0]["照片"].ToString() != null && dt1.Rows[0]["照片"].ToString() != "")
                    {
                        // Decodes the stored Base64 photo and draws it onto a bitmap the size of
                        // pbPic, stretching it without keeping the aspect ratio.
                        Image iSource = CommonUtil.Base64String2Image(dt1.Rows[0]["照片"].ToString());
                        //将源图片拷贝到与图片框同样大小的画布上
                        //创建一个画布
                        Bitmap dMap = new Bitmap(pbPic.Width, pbPic.Height);
                        //创建了画布后,需要中Graphics（画图面），因为所有的绘图操作都是依赖GDI+中的Graphics类
                        Graphics g = Graphics.FromImage(dMap);
                        //把整张源图片缩放绘制到画布上
                        g.DrawImage(iSource, new Rectangle(0, 0, dMap.Width, dMap.Height), new Rectangle(0, 0, iSource.Width, iSource.Height), GraphicsUnit.Pixel);
                        pbPic.Image = dMap;
                    }
                }

                dt1.Dispose();
            }
            else
            {
            //隐藏离职
                this.dtpLZRQ.Enabled = false;
            // New employees start with the departure date, audit departure form and reason
            // disabled.
            this.cbLZFS.Enabled = false;
            tbLZYY.Enabled = false;
            }


        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbXL_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbSFZZ_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the third tab does any work. Each time it is selected, the grid is cleared and
        /// refilled with this card number's salary-change records, with the creator's 工号 joined to
        /// an employee name.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)//当tabContorl重新选中那个tabpage时，自动激发该函数
        {
            string strSql;

            switch (this.tabControl1.SelectedIndex)
            {
                case 0: break;
                case 1:

                    break;
                case 2:
                    //薪酬调整记录

                    gv1.Rows.Clear();

    
                    strSql = "SELECT \r\n                          A.[变更前月薪]\r\n                          ,A.[变更后月薪]\r\n                          ,A.[生效日期]\r\n                          , B.姓名 [创建人]\r\n                          ,A. [创建日期]\r\n                      FROM [人事_员工调薪] A left join 人事_员工信息 B On A.创建人=B.工号\r\n                    where A.工号='" + SqlText(this.tbCardNo.Text.Trim()) + "' ";

                    DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The effective date is shown as yyyy-MM-dd. Rows appear in the order the
                        // query returns them, since it has no ORDER BY.
                        gv1.Rows.Add(
                          Convert.ToDateTime(dt.Rows[i]["生效日期"].ToString()).ToString("yyyy-MM-dd"),
                          dt.Rows[i]["变更前月薪"].ToString(),
                          dt.Rows[i]["变更后月薪"].ToString(),
                          dt.Rows[i]["创建人"].ToString(),
                          dt.Rows[i]["创建日期"].ToString()
                        );
                    }
                    dt.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Only FileName, the first selected file, is used although Multiselect is on. The image is
        /// stretched to pbPic's size, and that scaled copy is what InsertOrUpdate saves.
        /// </summary>
        private void btnUploadImg_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Multiselect = true;
            fd.Title = "请选择文件";
            fd.Filter = "图片文件(*.jpg)|*.jpg|图片文件(*.png)|*.png|图片文件(*.gif)|*.gif"; //选择文件类型
            if (fd.ShowDialog() == DialogResult.OK)
            {
                string s = fd.FileName;
                txtPicPath.Text = s;//添加选中后的文件名

                if (File.Exists(s))
                {
                    Image iSource = Image.FromFile(s);
                    //将源图片拷贝到与图片框同样大小的画布上
                    //创建一个画布
                    Bitmap dMap = new Bitmap(pbPic.Width, pbPic.Height);
                    //创建了画布后,需要中Graphics（画图面），因为所有的绘图操作都是依赖GDI+中的Graphics类
                    Graphics g = Graphics.FromImage(dMap);
                    //把整张源图片缩放绘制到画布上
                    g.DrawImage(iSource, new Rectangle(0, 0, dMap.Width, dMap.Height), new Rectangle(0, 0, iSource.Width, iSource.Height), GraphicsUnit.Pixel);
                    pbPic.Image = dMap;
                }
            }
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Each department change loads that department's 加班费 into txtOverMoney. The null check
        /// skips the moments when nothing is selected.
        /// </summary>
        private void cbBM_SelectedIndexChanged(object sender, EventArgs e)
        {
            //修改加班费
            if (this.cbBM.SelectedValue != null)
            {
                this.txtOverMoney.Text = DbHelperSQL.ExecuteScalar("SELECT    [加班费] FROM [系统_部门机构] where [编号]='" + cbBM.SelectedValue.ToString() + "'").ToString();
            }
        }

        /// <summary>
        /// The result of Syn_FindReader is used as the port; 0 or below shows the "reader not
        /// found" message. Only ports above 1000 go on to GetCardInfo; for other positive ports the
        /// method reads the baud rate and returns without filling anything.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            int nStatus;
            int nPort = 0;
            uint[] nBaud = new uint[1];
            uint[] uLen = new uint[1];
            uint[] pHMsgLen = new uint[1];
            byte[] pVersion = new byte[2];

            nPort = Syn_FindReader();
            if (nPort > 0)
            {
                byte[] pICCID = new byte[20];

                if (nPort > 1000)
                {
                    GetCardInfo(nPort);
                    return;
                }

                Thread.Sleep(200);
                nStatus = Syn_GetCOMBaud(nPort, ref nBaud[0]);


                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("刷卡错误:没有找到读卡器!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

            }


        }

        /// <summary>
        /// Opens the port, sets the RF byte limit, finds and selects the card (their statuses are
        /// ignored), then reads the data; the form is filled only when Syn_ReadMsg returns 0. Any
        /// exception shows a generic message, and finally closes the port on every path, even when
        /// opening failed.
        /// </summary>
        private void GetCardInfo(int nPort)
        {
            try
            {
                IDCardData mIDCardData = new IDCardData();
                int nStatus;

                string recvstr;
                byte[] pIIN = new byte[4];
                byte[] pSN = new byte[8];
                //打开读卡器
                if (Syn_OpenPort(nPort) == 0)
                {
                    if ((Syn_SetMaxRFByte(nPort, 80, 0)) == 0)
                    {
                        //读取身份证
                        nStatus = Syn_StartFindIDCard(nPort, ref pIIN[0], 0);
                        nStatus = Syn_SelectIDCard(nPort, ref pSN[0], 0);
                        nStatus = Syn_ReadMsg(nPort, 0, ref mIDCardData);
                        if (nStatus == 0)
                        {
                            this.tbName.Text = mIDCardData.Name;
                            // Sex code "1" maps to 男 and any other code to 女. Nation code "01"
                            // maps to 汉 and any other code to 其他.
                            if (mIDCardData.Sex == "1")
                            {
                                this.cbSex.Text = "男";
                            }
                            else
                            {
                                this.cbSex.Text = "女";
                            }
                            if (mIDCardData.Nation == "01")
                            {
                                this.tbNavite.Text = "汉";
                            }
                            else
                            {
                                this.tbNavite.Text = "其他";
                            }
                            // The YYYYMMDD text is split at characters 0–3, 4–5 and 6–7 and joined
                            // with dashes before parsing. A shorter or non-numeric string throws,
                            // which lands in the catch.
                            this.dtpCSRQ.Value = Convert.ToDateTime(mIDCardData.Born.Substring(0, 4) + "-" + mIDCardData.Born.Substring(4, 2) + "-" + mIDCardData.Born.Substring(6, 2));
                            this.tbGJDZ.Text = mIDCardData.Address.Trim();
                            this.tbXZZ.Text = mIDCardData.Address.Trim();
                            // The native place is taken as the first two characters of the card
                            // address.
                            this.tbGJ.Text = mIDCardData.Address.Trim().Substring(0, 2);
                            this.tbSFZ.Text = mIDCardData.IDCardNo;
                            this.dtpSFZYXQ.Value = Convert.ToDateTime(mIDCardData.UserLifeEnd.Substring(0, 4) + "-" + mIDCardData.UserLifeEnd.Substring(4, 2) + "-" + mIDCardData.UserLifeEnd.Substring(6, 2));
                            string pic;
                            pic = mIDCardData.PhotoFileName;
                            txtPicPath.Text = pic;//添加选中后的文件名
                            if (File.Exists(pic))
                            {
                                // The using block disposes the file image once it has been drawn,
                                // so the file is released; the scaled bitmap shown in pbPic is a
                                // separate object.
                                using (Image iSource = Image.FromFile(pic))
                                {
                                //将源图片拷贝到与图片框同样大小的画布上
                                //创建一个画布
                                Bitmap dMap = new Bitmap(pbPic.Width, pbPic.Height);
                                //创建了画布后,需要中Graphics（画图面），因为所有的绘图操作都是依赖GDI+中的Graphics类
                                Graphics g = Graphics.FromImage(dMap);
                                //把整张源图片缩放绘制到画布上
                                g.DrawImage(iSource, new Rectangle(0, 0, dMap.Width, dMap.Height), new Rectangle(0, 0, iSource.Width, iSource.Height), GraphicsUnit.Pixel);
                                g.Dispose();
                                pbPic.Image = dMap;
                                }
                            }

                        }
                        else
                        {
                            recvstr = Convert.ToString(DateTime.Now) + "  读取身份证信息错误";
                            System.Windows.Forms.MessageBox.Show("刷卡错误:" + recvstr, "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    recvstr = Convert.ToString(DateTime.Now) + "  打开端口失败!";
                    System.Windows.Forms.MessageBox.Show("刷卡错误:" + recvstr, "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("刷卡错误!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

            }
            finally
            {
                Syn_ClosePort(nPort);
            }
        }

        /// <summary>
        /// The real departure inputs follow 是否在职: "是" disables them and any other text enables
        /// them.
        /// </summary>
        private void cbSFZZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbSFZZ.Text.ToString() == "是")
            {
                this.dtpLZRQ.Enabled = false;
                this.cbZSLZFS.Enabled = false;
                this.tbLZYY.Enabled = false;
            }
            else
            {
                this.dtpLZRQ.Enabled = true;
                this.cbZSLZFS.Enabled = true;
                this.tbLZYY.Enabled = true;

            }
        }

        /// <summary>
        /// Changes to the entry date are mirrored into the audit entry date.
        /// </summary>
        private void dtpRZRQ_ValueChanged(object sender, EventArgs e)
        {
            dtpYCRZ.Value = dtpRZRQ.Value;
        }

        private void dtpLZRQ_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cbZSLZFS_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The audit departure date and form (cbLZFS) are enabled only when 验厂是否在职 is not "是".
        /// </summary>
        private void cbyczz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbyczz.Text.ToString() == "是")
            {
                this.dtpYCLZ.Enabled = false;
                this.cbLZFS.Enabled = false;
            }
            else
            {
                this.dtpYCLZ.Enabled = true;
                this.cbLZFS.Enabled = true;

            }
        }
    }
}
