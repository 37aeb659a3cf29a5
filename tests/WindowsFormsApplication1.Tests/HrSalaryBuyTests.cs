/*
 * Drives the HR, salary and purchasing windows end to end against the test database. Each test
 * seeds rows through Db with codes from Db.NewCode, opens the real forms, fires their event
 * handlers by name through Ui, and answers the dialogs those handlers open with callbacks built by
 * On. It then checks both the rows written to the database and what the grids show. The one piece
 * of shared state is the failed field: On records the first exception thrown inside a dialog, and
 * this class's Answering rethrows it once Ui.Answering returns, so a check that fails inside a
 * dialog still fails the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Buy;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Hr;
using WindowsFormsApplication1.Salary;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// HR, salary and purchasing windows: roster, employees, special pay, work-count
    /// plan pick, requisitions to purchase orders, supplier pick.
    /// </summary>
    public class HrSalaryBuyTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test, but
        /// Db.LoginAdmin only logs in on its first call of the run.
        /// </summary>
        public HrSalaryBuyTests()
        {
            Db.LoginAdmin();
        }

        /// <summary>
        /// Answers each dialog of type T once, as a user would: act runs on it from its own
        /// message loop, so the boxes it opens are answered in turn.
        /// </summary>
        private Func<Form, DialogResult?> On<T>(Action<T> act) where T : Form
        {
            // The set makes each dialog of type T get act at most once, however many times the
            // handler is asked about the same form.
            HashSet<Form> seen = new HashSet<Form>();
            return f =>
            {
                // The handler is asked about every form, so forms of any other type fall through
                // untouched; that lets On(params) combine handlers for several dialog types.
                T t = f as T;
                if (t != null && seen.Add(t))
                {
                    // Posting act with BeginInvoke makes it run later from the dialog's message
                    // loop, after the dialog is up; boxes that act opens are then answered by the
                    // same handler in turn.
                    t.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            act(t);
                        }
                        catch (Exception ex)
                        {
                            // a failed check inside the dialog ends it and fails the test
                            failed = failed ?? ex;
                            t.Close();
                        }
                    }));
                }
                // Returning null gives no DialogResult of its own for the form; the dialog is
                // closed only by what act clicks or by the catch above.
                return null;
            };
        }

        /// <summary>
        /// The first exception from any dialog in this test, kept by the ?? in On. It is never
        /// cleared, which works because each test has its own instance.
        /// </summary>
        private Exception failed;

        /// <summary>Ui.Answering, then rethrows what failed inside a dialog.</summary>
        private List<string> Answering(Action action, Func<Form, DialogResult?> onBox)
        {
            // Ui.Answering returns the texts of the boxes shown while action ran; a failure inside
            // a dialog only surfaces in the check below.
            List<string> said = Ui.Answering(action, onBox);
            if (failed != null)
            {
                // The message carries the dialog's exception text and every box seen, so a failed
                // check inside a dialog names what the form was saying.
                throw new InvalidOperationException("in a dialog: " + failed.Message + " | said: " + string.Join(" | ", said), failed);
            }
            return said;
        }

        /// <summary>
        /// Combines handlers for nested dialogs (a form and a picker it opens). Each handler sees
        /// every form and keeps only its own type, and the combination always returns null.
        /// </summary>
        private Func<Form, DialogResult?> On(params Func<Form, DialogResult?>[] all)
        {
            return f =>
            {
                foreach (Func<Form, DialogResult?> h in all)
                {
                    h(f);
                }
                return null;
            };
        }

        private static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value);
        }

        /// <summary>
        /// Only value is a parameter; table and column are pasted into the SQL text, so callers
        /// pass fixed names. max([编号]) picks the newest row when several share the value.
        /// </summary>
        private static string Id(string table, string column, string value)
        {
            return Db.Scalar("select max([编号]) from [" + table + "] where [" + column + "]=@v", P("@v", value));
        }

        private static void Select(ComboBox cb, string text)
        {
            // Matches on the shown text (GetItemText), not the bound value, and takes the first
            // match. A missing item throws instead of leaving the old selection in place.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                if (cb.GetItemText(cb.Items[i]) == text)
                {
                    cb.SelectedIndex = i;
                    return;
                }
            }
            throw new InvalidOperationException("no item " + text + " in " + cb.Name);
        }

        private static string NewDept(string name)
        {
            // The 加班费 of 12.5 is what the new-employee test later expects as the employee's
            // 每小时加班费.
            Db.Exec("insert into [系统_部门机构] ([部门名称],[机构类别],[是否行政部],[加班费]) values (@n,'部门','否',12.5)", P("@n", name));
            return Id("系统_部门机构", "部门名称", name);
        }

        /// <summary>The 职务 and 员工类别 lists the employee window needs an entry of.</summary>
        private static void EmployeeLists()
        {
            // Each call inserts the rows again, so these list rows pile up across tests and runs.
            Db.Exec("insert into [系统_基础类别] ([名称],[对应类别]) values ('职员',2)");
            Db.Exec("insert into [系统_基础类别] ([名称],[对应类别],[是否默认]) values ('正式',1,1)");
        }

        private static void NewEmp(string code, string name, string dept)
        {
            // Every employee seeded here is on the job (是否在职 '是') with a 生效日期 of 2020-01-01; dept
            // may be empty.
            Db.Exec("insert into [人事_员工信息] ([工号],[姓名],[部门],[是否在职],[生效日期]) values (@c,@n,@d,'是','2020-01-01')", P("@c", code), P("@n", name), P("@d", dept));
        }

        [Fact]
        public void RosterDaySavesThePlantRowAndEveryPersonalRowOfThatMonth()
        {
            // The year is random in 2100..8999, so earlier runs are unlikely to have roster rows
            // for it. The window is expected to show exactly one row for that year.
            string year = new Random().Next(2100, 9000).ToString();
            string shift = Db.NewCode("班");
            Db.Exec("insert into [人事_考勤_班次信息] ([名称],[是否默认]) values (@n,'否')", P("@n", shift));
            string shiftId = Id("人事_考勤_班次信息", "名称", shift);
            string emp = Db.NewCode("E");
            // A plant-wide row and a personal row for the same year and month 3; the assertions
            // below expect the day's pick to land in both.
            Db.Exec("insert into [人事_考勤_员工班次] ([对应编号],[覆盖范围],[年份],[月份]) values ('','全厂',@y,'3')", P("@y", year));
            Db.Exec("insert into [人事_考勤_员工班次] ([对应编号],[覆盖范围],[年份],[月份]) values (@e,'个人',@y,'3')", P("@e", emp), P("@y", year));

            Hr_EmpClass frm = new Hr_EmpClass();
            frm.Show();
            // The window opens on the 全厂 range; Enter on the combo and the year set here lead into
            // bind(), which fills gv1.
            Assert.Equal("全厂", Ui.Find<ComboBox>(frm, "cmbFW").Text);
            Ui.PressEnter(Ui.Find<ComboBox>(frm, "cmbFW"));
            Ui.Find<ComboBox>(frm, "cmbYear").Text = year;
            frm.bind();
            DataGridView gv1 = Ui.Find<DataGridView>(frm, "gv1");
            Assert.Equal(1, gv1.Rows.Count);
            gv1.CurrentCell = gv1.Rows[0].Cells["第5天"];
            // Double-clicking the day-5 cell opens Hr_EmpClassSingle; the handler picks the new
            // shift by name, confirms it with Enter and saves.
            List<string> said = Answering(
                () => Ui.Call(frm, "gv1_CellDoubleClick", gv1, new DataGridViewCellEventArgs(gv1.CurrentCell.ColumnIndex, 0)),
                On<Hr_EmpClassSingle>(s =>
                {
                    Select(Ui.Find<ComboBox>(s, "cmbClass"), shift);
                    Ui.PressEnter(Ui.Find<ComboBox>(s, "cmbClass"));
                    Ui.Click(s, "button2_Click");
                }));

            Assert.Empty(said);
            // 5号 holds the shift's 编号, while the grid cell checked below shows the shift's name.
            Assert.Equal(shiftId, Db.Scalar("select [5号] from [人事_考勤_员工班次] where [覆盖范围]='全厂' and [年份]=@y", P("@y", year)));
            Assert.Equal(shiftId, Db.Scalar("select [5号] from [人事_考勤_员工班次] where [覆盖范围]='个人' and [对应编号]=@e", P("@e", emp)));
            Assert.Equal(shift, gv1.Rows[0].Cells["第5天"].Value);
            frm.Close();
        }

        [Fact]
        public void NewEmployeeSavesWithRosterSalaryAndExtraRowsAndLoadsBackWithPhoto()
        {
            string dept = NewDept(Db.NewCode("部"));
            EmployeeLists();
            // The "0" prefix and the temp_hr row make this code the one the add window proposes in
            // tbCardNo, which the assertion on proposed checks.
            string code = Db.NewCode("0");
            Db.Exec("insert into [temp_hr] ([工号]) values (@c)", P("@c", code));
            string name = Db.NewCode("王");

            Hr_Emp list = new Hr_Emp();
            list.Show();
            string proposed = null;
            List<string> said = Answering(() => Ui.Click(list, "toolAdd_Click"), On<Hr_EmpSingle>(s =>
            {
                proposed = Ui.Find<TextBox>(s, "tbCardNo").Text;
                Ui.Find<TextBox>(s, "tbName").Text = name;
                // cbBM is bound to department ids, so the id string from NewDept is converted to
                // an int to select it.
                Ui.Find<ComboBox>(s, "cbBM").SelectedValue = Convert.ToInt32(dept);
                Ui.Find<TextBox>(s, "tbYX").Text = "3000";
                // A red 102×126 bitmap; the save is expected to store it as Base64 in 照片. The
                // width read back and the pixel checked after the reload both come from it.
                Bitmap photo = new Bitmap(102, 126);
                Graphics.FromImage(photo).Clear(Color.Red);
                Ui.Find<PictureBox>(s, "pbPic").Image = photo;
                Ui.Click(s, "button2_Click");
            }));

            Assert.Empty(said);
            Assert.Equal(code, proposed);
            DataTable emp = Db.Query("select * from [人事_员工信息] where [工号]=@c", P("@c", code));
            Assert.Equal(1, emp.Rows.Count);
            Assert.Equal(name, emp.Rows[0]["姓名"]);
            Assert.Equal(dept, emp.Rows[0]["部门"].ToString());
            Assert.Equal(102, CommonUtil.Base64String2Image(emp.Rows[0]["照片"].ToString()).Width);
            // Saving a new employee is expected to write 12 personal roster rows for the current
            // year, and a 调薪 row with the 3000 from tbYX.
            Assert.Equal("12", Db.Scalar("select count(*) from [人事_考勤_员工班次] where [覆盖范围]='个人' and [对应编号]=@c and [年份]=@y", P("@c", code), P("@y", DateTime.Now.Year.ToString())));
            Assert.Equal("3000", Db.Scalar("select [变更后月薪] from [人事_员工调薪] where [工号]=@c", P("@c", code)));
            Assert.Equal("12.5", Db.Scalar("select [每小时加班费] from [人事_员工附加] where [工号]=@c", P("@c", code)));

            DataGridView gv1 = Ui.Find<DataGridView>(list, "gv1");
            // Single fails if the new employee is missing from the list or listed twice; making it
            // the current cell tells 修改 which row to edit.
            DataGridViewRow row = gv1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["工号"].Value.ToString() == code);
            gv1.CurrentCell = row.Cells["工号"];
            // Load proposes a 工号 in edit mode too; a free one keeps it off max(工号)+1, which
            // needs numeric 工号 (other tests' codes are not)
            string spare = Db.NewCode("zz");
            Db.Exec("insert into [temp_hr] ([工号]) values (@c)", P("@c", spare));
            string loadedName = null;
            Image loadedPhoto = null;
            object[] loadedLists = null;
            // A second department, so the edit visibly changes 部门 while 职务 and 员工类别 must survive
            // unchanged.
            string dept2 = NewDept(Db.NewCode("部"));
            // 修改 shows 部门, 职务 and 员工类别 as saved; 保存 keeps them, with 部门 re-picked from
            // the keyboard and confirmed with Enter
            said = Answering(() => Ui.Click(list, "toolEdit_Click"), On<Hr_EmpSingle>(s =>
            {
                loadedName = Ui.Find<TextBox>(s, "tbName").Text;
                loadedPhoto = Ui.Find<PictureBox>(s, "pbPic").Image;
                loadedLists = new[] { "cbBM", "cbZW", "cbYGLB" }.Select(c => (object)Convert.ToString(Ui.Find<ComboBox>(s, c).SelectedValue)).ToArray();
                ComboBox cbBM = Ui.Find<ComboBox>(s, "cbBM");
                cbBM.SelectedValue = Convert.ToInt32(dept2);
                Ui.PressEnter(cbBM);
                Ui.Click(s, "button2_Click");
            }));
            // The spare code is removed once the edit is done, so a later run's proposal is not
            // tied to this row.
            Db.Exec("delete from [temp_hr] where [工号]=@c", P("@c", spare));
            Assert.Empty(said);
            Assert.Equal(name, loadedName);
            // The pixel at (51,63) is the middle of the 102×126 photo; reading it red shows the
            // image survived the Base64 round trip.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)loadedPhoto).GetPixel(51, 63).ToArgb());
            Assert.Equal(new object[] { emp.Rows[0]["部门"], emp.Rows[0]["职务"], emp.Rows[0]["员工类别"] }, loadedLists);
            // Both 职务 and 员工类别 must still equal what 修改 showed, while 部门 is now dept2.
            Assert.Equal(new[] { dept2, loadedLists[1], loadedLists[2] }, Db.Query("select [部门],[职务],[员工类别] from [人事_员工信息] where [工号]=@c", P("@c", code)).Rows[0].ItemArray);
            // After saving, the list is expected to stay on the edited employee.
            Assert.Equal(code, gv1.CurrentRow.Cells["工号"].Value);
            list.Close();
        }

        [Fact]
        public void EmployeeSaveRefusesMissingNameAndA工号AlreadyUsed()
        {
            NewDept(Db.NewCode("部"));
            EmployeeLists();
            string used = Db.NewCode("E");
            // An employee whose 工号 is already taken, for the duplicate check. Its department is
            // empty.
            NewEmp(used, "老员工", "");
            string code = Db.NewCode("0");
            Db.Exec("insert into [temp_hr] ([工号]) values (@c)", P("@c", code));

            Hr_Emp list = new Hr_Emp();
            list.Show();
            string proposed = null;
            // Three saves in one dialog: with no name, then with the used 工号, then with the
            // proposed 工号. Only the first two show a box.
            List<string> said = Answering(() => Ui.Click(list, "toolAdd_Click"), On<Hr_EmpSingle>(s =>
            {
                TextBox tbCardNo = Ui.Find<TextBox>(s, "tbCardNo");
                proposed = tbCardNo.Text;
                Ui.Click(s, "button2_Click");
                Ui.Find<TextBox>(s, "tbName").Text = "新员工";
                tbCardNo.Text = used;
                Ui.Click(s, "button2_Click");
                tbCardNo.Text = proposed;
                Ui.Click(s, "button2_Click");
            }));

            // Exactly two boxes, in this order, so the third save went through without a message.
            Assert.Equal(new[] { "请输入员工姓名!", "工号错误:该工号已经使用,请重新输入!" }, said);
            // Still one row for the used 工号, so the refused save wrote nothing over it.
            Assert.Equal("1", Db.Scalar("select count(*) from [人事_员工信息] where [工号]=@c", P("@c", used)));
            Assert.Equal("新员工", Db.Scalar("select [姓名] from [人事_员工信息] where [工号]=@c", P("@c", proposed)));
            list.Close();
        }

        [Fact]
        public void SpecialPayPicksTheEmployeeAndSavesForHisDepartment()
        {
            string dept = NewDept(Db.NewCode("部"));
            string emp = Db.NewCode("E");
            string name = Db.NewCode("李");
            NewEmp(emp, name, dept);
            DateTime day = new DateTime(2003, 4, 7);
            // A punch on the day of the special pay; the save refuses days with no punch, as the
            // next test shows.
            Db.Exec("insert into [人事_考勤_打卡记录] ([工号],[打卡日期],[打卡时间]) values (@e,'2003-04-07','08:00')", P("@e", emp));

            GX_TP list = new GX_TP();
            list.Show();
            // Two handlers: one fills and saves the entry form, the other answers the employee
            // picker that button4 opens from inside it.
            List<string> said = Answering(() => Ui.Click(list, "toolAdd_Click"), On(
                On<GX_TPPersonSingle>(s =>
                {
                    Ui.Click(s, "button4_Click");
                    Ui.Find<DateTimePicker>(s, "dtp1").Value = day;
                    Ui.Find<TextBox>(s, "txtJE").Text = "88.5";
                    Ui.Find<TextBox>(s, "txtSHR").Text = "车间主任";
                    Ui.Click(s, "button2_Click");
                }),
                On<frmSelectEmpSingle>(p =>
                {
                    // Typing the generated name should narrow the picker to this one employee;
                    // button7 hands the selected row back to the entry form.
                    Ui.Find<TextBox>(p, "txtCode").Text = name;
                    DataGridView gv = Ui.Find<DataGridView>(p, "gv1");
                    Assert.Equal(1, gv.Rows.Count);
                    gv.CurrentCell = gv.Rows[0].Cells[0];
                    Ui.Click(p, "button7_Click");
                })));

            Assert.Empty(said);
            DataTable tp = Db.Query("select * from [人事_工资_特批] where [工号]=@e", P("@e", emp));
            Assert.Equal(1, tp.Rows.Count);
            // The saved row is expected to be personal rather than group work, to take its 部门 from
            // the picked employee, and to start at 审核状态 0.
            Assert.Equal("个人", tp.Rows[0]["是否群组作业"]);
            Assert.Equal(88.5m, Convert.ToDecimal(tp.Rows[0]["金额"]));
            Assert.Equal(dept, tp.Rows[0]["部门"].ToString());
            Assert.Equal("车间主任", tp.Rows[0]["车间审核人"]);
            Assert.Equal("0", tp.Rows[0]["审核状态"].ToString());
            Assert.Contains(Ui.Find<DataGridView>(list, "gv1").Rows.Cast<DataGridViewRow>(), r => r.Cells["姓名"].Value.ToString() == name);
            list.Close();
        }

        [Fact]
        public void SpecialPayRefusesBadAmountNoApproverPaidMonthAndNoPunchThenSavesContinuously()
        {
            string emp = Db.NewCode("E");
            NewEmp(emp, "赵六", "");
            // A payroll record for 2001-02 marks that month as paid, so any special pay dated in
            // it is refused.
            Db.Exec("insert into [人事_工资_发放记录] ([年份],[月份]) values ('2001','2')");
            GX_TP list = new GX_TP();
            list.Show();
            // Opened directly with the list as Owner instead of through 新增; the continuous-save
            // button5 is tested here.
            GX_TPPersonSingle s = new GX_TPPersonSingle();
            s.Owner = list;
            s.Show();
            TextBox txtCode = Ui.Find<TextBox>(s, "txtCode");
            TextBox txtJE = Ui.Find<TextBox>(s, "txtJE");
            TextBox txtSHR = Ui.Find<TextBox>(s, "txtSHR");
            DateTimePicker dtp1 = Ui.Find<DateTimePicker>(s, "dtp1");
            // Uses Ui.Answering directly and joins the boxes into one string, so each check below
            // sees exactly one message or "" for none.
            Func<string> save = () => string.Join("|", Ui.Answering(() => Ui.Click(s, "button5_Click")));

            txtCode.Text = emp;
            // Enter in txtCode looks up the 工号 and fills txtName.
            Ui.Call(s, "txtCode_KeyDown", txtCode, new KeyEventArgs(Keys.Return));
            Assert.Equal("赵六", Ui.Find<TextBox>(s, "txtName").Text);
            // Each save fixes the previous problem, so the checks meet the refusals in this order:
            // amount format, missing approver, paid month, missing punch.
            txtJE.Text = "12元";
            Assert.Equal("金额错误:请输入正确金额格式!", save());
            txtJE.Text = "20";
            Assert.Equal("请输入车间审核人!", save());
            txtSHR.Text = "车间主任";
            dtp1.Value = new DateTime(2001, 2, 5);
            Assert.Equal("2001年2月工资已发放,不允许操作!", save());
            dtp1.Value = new DateTime(2003, 5, 6);
            Assert.Equal("指纹错误:系统不存在该天指纹,请检查!", save());
            // None of the four refused saves wrote a row.
            Assert.Equal("0", Db.Scalar("select count(*) from [人事_工资_特批] where [工号]=@e", P("@e", emp)));

            Db.Exec("insert into [人事_考勤_打卡记录] ([工号],[打卡日期],[打卡时间]) values (@e,'2003-05-06','08:00')", P("@e", emp));
            // With the punch in place the save shows no box. The form then resets for the next
            // entry: amount back to "0" and id empty.
            Assert.Equal("", save());
            Assert.Equal("0", txtJE.Text);
            Assert.Equal("", s.id);
            Assert.Equal("1", Db.Scalar("select count(*) from [人事_工资_特批] where [工号]=@e", P("@e", emp)));
            s.Close();
            list.Close();
        }

        /// <summary>A schedule of 100 for a step's product, 30 already counted, child material picked as given of 10.</summary>
        private static string NewStepWithSchedule(double picked, out string pc)
        {
            // Fresh codes for product, step, child material and picking slip, so each call builds
            // a separate schedule.
            string hp = Db.NewCode("P"), gx = Db.NewCode("GX"), child = Db.NewCode("C"), ll = Db.NewCode("LL");
            pc = Db.NewCode("PC");
            Db.Exec("insert into [生产_工序流程] ([工序编码],[工序名称],[对应货品编码]) values (@g,'缝制',@h)", P("@g", gx), P("@h", hp));
            // The schedule for the step's product is 100 pieces.
            Db.Exec("insert into [人事_工资_排产控制] ([排产计划单号],[货品编码],[数量],[创建日期]) values (@p,@h,100,getdate())", P("@p", pc), P("@h", hp));
            // The schedule needs 10 of the child material in all.
            Db.Exec("insert into [生产_子料用量] ([货品编码],[数量],[计划单号],[类型]) values (@c,10,@p,'排产')", P("@c", child), P("@p", pc));
            // The picking slip is approved (审核状态 1), so its line is expected to count as picked.
            Db.Exec("insert into [库存_领料主表] ([领料单号],[领料类型],[审核状态]) values (@l,'车间领料',1)", P("@l", ll));
            Db.Exec("insert into [库存_领料子表] ([领料单号],[货品编码],[数量],[计划单号]) values (@l,@c,@n,@p)", P("@l", ll), P("@c", child), P("@n", picked), P("@p", pc));
            // 30 pieces already counted on this step for the schedule; the picker compares this
            // with what the picked material covers.
            Db.Exec("insert into [人事_工资_工数] ([工序编码],[排产单号],[数量]) values (@g,@p,30)", P("@g", gx), P("@p", pc));
            return gx;
        }

        [Fact]
        public void WorkCountPlanPickHandsTheScheduleBack()
        {
            string pc;
            // Picking 8 of the 10 needed covers 8/10 × 100 = 80 pieces, the 80 checked in txtLLKC
            // below. That is more than the 30 counted, so the pick is accepted.
            string gx = NewStepWithSchedule(8, out pc);
            GX_GongShuPersonSingle frm = new GX_GongShuPersonSingle();
            frm.Show();
            Ui.Find<TextBox>(frm, "txtGXBM").Text = gx;
            Ui.Find<TextBox>(frm, "txtSL").Text = "50";
            List<string> said = Answering(() => Ui.Click(frm, "button4_Click"), On<frmSelectGSPC>(p =>
            {
                DataGridView gv = Ui.Find<DataGridView>(p, "gv1");
                Assert.Equal(1, gv.Rows.Count);
                gv.CurrentCell = gv.Rows[0].Cells[0];
                // Double-clicking the row picks the schedule and hands it back to the work-count
                // form.
                Ui.Call(p, "gv1_CellDoubleClick", gv, new DataGridViewCellEventArgs(0, 0));
            }));

            Assert.Empty(said);
            Assert.Equal(pc, Ui.Find<TextBox>(frm, "txtPCDH").Text);
            Assert.Equal("80", Ui.Find<TextBox>(frm, "txtLLKC").Text);
            Assert.Equal("30", Ui.Find<TextBox>(frm, "txtGS").Text);
            frm.Close();
        }

        [Fact]
        public void WorkCountPlanPickRefusesAScheduleWhosePickedMaterialCoversLessThanTheCount()
        {
            string pc;
            // Picking 2 of 10 covers only 2/10 × 100 = 20 pieces, fewer than the 30 counted, so
            // the pick must be refused.
            string gx = NewStepWithSchedule(2, out pc);
            GX_GongShuGroupSingle frm = new GX_GongShuGroupSingle();
            frm.Show();
            Ui.Find<TextBox>(frm, "txtGXBM").Text = gx;
            Ui.Find<TextBox>(frm, "txtSL").Text = "50";
            List<string> said = Answering(() => Ui.Click(frm, "button4_Click"), On<frmSelectGSPC>(p =>
            {
                DataGridView gv = Ui.Find<DataGridView>(p, "gv1");
                gv.CurrentCell = gv.Rows[0].Cells[0];
                Ui.Call(p, "gv1_CellDoubleClick", gv, new DataGridViewCellEventArgs(0, 0));
                // The refused pick hands nothing back, so the picker is closed here to let
                // button4_Click return.
                p.Close();
            }));

            Assert.Equal(new[] { "领料可产小于工数,不允许选择,请尽快领料!" }, said);
            // The schedule number stays empty after the refusal.
            Assert.Equal("", Ui.Find<TextBox>(frm, "txtPCDH").Text);
            frm.Close();
        }

        private static string NewSupplier(string name, int approved, string type)
        {
            string code = Db.NewCode("S");
            // approved goes into 审核状态 and type into 供应商类型; the supplier-pick test uses both to
            // filter.
            Db.Exec("insert into [采购_供应商档案] ([供应商编码],[供应商名称],[供应商类型],[审核状态]) values (@c,@n,@t,@a)", P("@c", code), P("@n", name), P("@t", type), P("@a", approved));
            return code;
        }

        /// <summary>An old order of the supplier for the item at the price (dated long ago, so today's order numbers stay the program's).</summary>
        private static void OldOrderLine(string supplier, string item, double price)
        {
            string order = Db.NewCode("OLD");
            // The old order gives the supplier a past price for the item; the order screens read
            // suppliers and prices from these lines.
            Db.Exec("insert into [采购_订单主表] ([订单编号],[供应商编码],[创建日期]) values (@o,@s,'2001-01-01')", P("@o", order), P("@s", supplier));
            Db.Exec("insert into [采购_订单子表] ([订单编号],[货品编码],[采购数量],[单价]) values (@o,@i,1,@p)", P("@o", order), P("@i", item), P("@p", price));
        }

        private static string NewRequestLine(string request, string item, double qty)
        {
            Db.Exec("insert into [采购_请购单子表] ([请购单号],[货品编码],[请购数量],[计划到货日期],[截止到货日期]) values (@r,@i,@q,'2030-01-10','2030-01-20')", P("@r", request), P("@i", item), P("@q", qty));
            // Returns the new line's 编号, the id that order lines carry in 请购编号 and that
            // Buy_RequestToOrder takes in ids.
            return Db.Scalar("select max([编号]) from [采购_请购单子表] where [请购单号]=@r and [货品编码]=@i", P("@r", request), P("@i", item));
        }

        [Fact]
        public void TickedRequisitionLinesBecomeOneOrderPerSupplierWithLinks()
        {
            // Supplier a has old orders for i1 and i3, supplier b for i2, so the three lines
            // should split into two orders.
            string a = NewSupplier(Db.NewCode("甲"), 1, ""), b = NewSupplier(Db.NewCode("乙"), 1, "");
            string i1 = Db.NewCode("I"), i2 = Db.NewCode("I"), i3 = Db.NewCode("I");
            OldOrderLine(a, i1, 5);
            OldOrderLine(b, i2, 6);
            OldOrderLine(a, i3, 7);
            string request = Db.NewCode("QG");
            // An approved requisition with 主生产计划单号 MP01, which every generated order header is
            // expected to carry.
            Db.Exec("insert into [采购_请购单主表] ([请购单号],[主生产计划单号],[单据日期],[审核状态],[最后修改日期]) values (@r,'MP01',getdate(),1,getdate())", P("@r", request));
            string[] lines = { NewRequestLine(request, i1, 10), NewRequestLine(request, i2, 20), NewRequestLine(request, i3, 30) };

            Buy_Request list = new Buy_Request();
            list.Show();
            DataGridView gv1 = Ui.Find<DataGridView>(list, "gv1");
            // Only this test's rows are ticked, so requisition rows left over from other tests
            // stay out of the order.
            foreach (DataGridViewRow r in gv1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["请购单号"].Value.ToString() == request))
            {
                r.Cells["选择"].Value = true;
            }
            List<string> said = Answering(() => Ui.Click(list, "toolToOrder_Click"), On<Buy_RequestToOrder>(o =>
            {
                // The ticked line ids reach the order window comma-joined, in the order the lines
                // were created.
                Assert.Equal(string.Join(",", lines), o.ids);
                Assert.Equal(3, Ui.Find<DataGridView>(o, "gv1").Rows.Count);
                Ui.Click(o, "button2_Click");
            }));

            Assert.Empty(said);
            DataTable got = Db.Query(@"select B.[供应商编码],B.[主生产计划],B.[来源类别],A.[货品编码],A.[采购数量],A.[单价],A.[请购编号]
                from [采购_订单子表] A left join [采购_订单主表] B on A.订单编号=B.订单编号
                where A.[请购编号] in (@l1,@l2,@l3) order by A.[货品编码]", P("@l1", lines[0]), P("@l2", lines[1]), P("@l3", lines[2]));
            Assert.Equal(3, got.Rows.Count);
            Assert.Equal(2, got.Rows.Cast<DataRow>().Select(r => r["供应商编码"].ToString()).Distinct().Count());
            // Two distinct order numbers across the three lines: one order per supplier.
            Assert.Equal("2", Db.Scalar("select count(distinct A.[订单编号]) from [采购_订单子表] A where A.[请购编号] in (@l1,@l2,@l3)", P("@l1", lines[0]), P("@l2", lines[1]), P("@l3", lines[2])));
            string[] supplierOf = { a, b, a };
            double[] priceOf = { 5, 6, 7 };
            for (int k = 0; k < 3; k++)
            {
                // Each line takes the supplier and the price of its item's old order: 5 and 7 from
                // a, 6 from b.
                DataRow r = got.Rows.Cast<DataRow>().Single(x => x["请购编号"].ToString() == lines[k]);
                Assert.Equal(supplierOf[k], r["供应商编码"]);
                Assert.Equal(priceOf[k], Convert.ToDouble(r["单价"]));
                Assert.Equal("MP01", r["主生产计划"]);
                Assert.Equal("请购单", r["来源类别"]);
            }
            // One link row per requisition line in 采购_关系_请购采购.
            Assert.Equal("3", Db.Scalar("select count(*) from [采购_关系_请购采购] where [请购编号] in (@l1,@l2,@l3)", P("@l1", lines[0]), P("@l2", lines[1]), P("@l3", lines[2])));
            // After the save the list marks every row of this requisition 已生成采购 = 是.
            Assert.All(gv1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["请购单号"].Value.ToString() == request), r => Assert.Equal("是", r.Cells["已生成采购"].Value));
            list.Close();
        }

        [Fact]
        public void SupplierPickListsApprovedSuppliersByCategoryAndNameAndHandsOneBack()
        {
            string type = Db.NewCode("T");
            // A supplier category whose 自定义1 is the type code; the picker's cmb1 selects it by
            // that value.
            Db.Exec("insert into [系统_基础类别] ([名称],[对应类别],[自定义1]) values (@n,26,@t)", P("@n", Db.NewCode("类")), P("@t", type));
            string word = Db.NewCode("丙");
            string picked = NewSupplier(word + "五金", 1, type);
            // Same word and category but not approved, so the picker must not list it.
            NewSupplier(word + "未审", 0, type);
            // Approved and matching the word, but in no category, so the category filter drops it.
            NewSupplier(word + "别类", 1, "");
            string other = NewSupplier(Db.NewCode("丁"), 1, "");
            string item = Db.NewCode("I");
            OldOrderLine(picked, item, 9);
            // other sold the same item for 4 against picked's 9; the order window starts on other,
            // as the next assertion checks.
            OldOrderLine(other, item, 4);
            string request = Db.NewCode("QG");
            string line = NewRequestLine(request, item, 5);

            Buy_Request list = new Buy_Request();
            list.Show();
            // Opened directly with one line id instead of through the list's 生成采购.
            Buy_RequestToOrder o = new Buy_RequestToOrder();
            o.ids = line;
            o.Owner = list;
            o.Show();
            DataGridView gv1 = Ui.Find<DataGridView>(o, "gv1");
            Assert.Equal(other, gv1.Rows[0].Cells["供应商编码"].Value);
            gv1.CurrentCell = gv1.Rows[0].Cells["供应商编码"];
            List<string> listed = null;
            List<string> said = Answering(() => Ui.Click(o, "btnShow_Click"), On<frmSuppliersInfo>(p =>
            {
                Ui.Find<ComboBox>(p, "cmb1").SelectedValue = type;
                Ui.Find<TextBox>(p, "txtUserName").Text = word;
                DataGridView gv = Ui.Find<DataGridView>(p, "gv1");
                // The picker rows left after filtering by category and word; only the approved
                // supplier of that category should remain.
                listed = gv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                gv.CurrentCell = gv.Rows[0].Cells[0];
                Ui.Click(p, "button7_Click");
            }));

            Assert.Empty(said);
            Assert.Equal(new[] { picked }, listed);
            // leaving the supplier cell for 备注 keeps the pick, and the order is written with both
            Assert.True(Ui.Type(gv1.Rows[0].Cells["备注"], "加急"));
            Assert.Equal(picked, gv1.Rows[0].Cells["供应商编码"].Value);
            Assert.Equal(word + "五金", gv1.Rows[0].Cells["供应商名称"].Value);
            // The price follows the picked supplier's old order (9), not other's 4.
            Assert.Equal("9", gv1.Rows[0].Cells["单价"].Value);
            Assert.Empty(Ui.Answering(() => Ui.Click(o, "button2_Click")));
            DataTable order = Db.Query("select B.[供应商编码],A.[单价],A.[备注] from [采购_订单子表] A left join [采购_订单主表] B on A.订单编号=B.订单编号 where A.[请购编号]=@l", P("@l", line));
            // The written line has the picked supplier, its price 9 and the 备注 typed after the
            // pick.
            Assert.Equal(new object[] { picked, 9.0, "加急" }, order.Rows[0].ItemArray);
            list.Close();
        }
    }
}
