/*
 * Drives the report, payroll, filter dialog, Excel export and bar code code end to end against the
 * application database and a second SQL Server database. The second database's connection string
 * is stored in 人事_工资_初始设置. U8 runs each seeding statement there on its own connection taken from
 * U8Connection, and U8Order builds one purchase order header and its single line with fresh codes
 * from Db.NewCode. Each test opens a form, presses handlers by name through Ui.Click, answers
 * modal forms and message boxes through Ui.Answering, and then checks the grids, the saved rows,
 * an exported .xls or the bar code bitmaps. The frmQuery dialog is always taken as the last open
 * frmQuery, so each query test needs the dialog its own click just opened to be the newest one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Report;
using WindowsFormsApplication1.Stock;
using WindowsFormsApplication1.YC;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// The purchase report read from the U8 database (RP_CG_SaleInfo), the factory-audit payroll
    /// (YC_Info), the filter dialog frmQuery, the Excel export and the bar codes.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Shorthand for a named parameter. The SQL type is inferred from the value's runtime type,
        /// so 10.5m is sent as a decimal and a DateTime as a date.
        /// </summary>
        static SqlParameter P(string name, object value) { return new SqlParameter(name, value); }

        /// <summary>
        /// Supplies the POID of each purchase order header. Next(1, int.MaxValue) gives a positive
        /// key from 1 to int.MaxValue - 1, and U8Order never reads the existing keys.
        /// </summary>
        static readonly Random Ids = new Random();

        /// <summary>
        /// The U8 connection string of 人事_工资_初始设置 names 127.0.0.1 without a port; with
        /// ERP_SQL_PORT set the test run points it at that port (test-only step).
        /// </summary>
        static string U8Connection()
        {
            // The login runs first because the Db.Scalar below reads the application database.
            Db.LoginAdmin();
            string con = Db.Scalar("select top 1 [用友采集连接信息] from [人事_工资_初始设置]");
            string port = Environment.GetEnvironmentVariable("ERP_SQL_PORT");
            if (!string.IsNullOrEmpty(port) && con.Contains("Data Source=127.0.0.1;"))
            {
                string moved = con.Replace("Data Source=127.0.0.1;", "Data Source=127.0.0.1," + port + ";");
                // The new string is written back, matched on the old text, so every later read of
                // the column sees the port too, not only this method's return value.
                Db.Exec("update [人事_工资_初始设置] set [用友采集连接信息]=@n where [用友采集连接信息]=@o", P("@n", moved), P("@o", con));
                con = moved;
            }
            return con;
        }

        static void U8(string sql, params SqlParameter[] args)
        {
            // Each statement opens and disposes its own connection, with no transaction. Rows
            // inserted by earlier calls stay even if a later call throws.
            using (SqlConnection con = new SqlConnection(U8Connection()))
            {
                con.Open();
                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddRange(args);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A U8 purchase order with one line; vendor, department, buyer and item rows only when named.</summary>
        static string U8Order(string vendorName, string itemName, object quantity, object arrived, object arriveDate)
        {
            // The order, vendor, department, user and item codes all come from Db.NewCode, so no
            // two calls share master rows.
            string code = Db.NewCode("PO");
            int poid = Ids.Next(1, int.MaxValue);
            string ven = Db.NewCode("V"), dep = Db.NewCode("D"), user = Db.NewCode("U"), inv = Db.NewCode("I");
            // With vendorName null, no vendor, department or user rows are inserted. The header
            // still carries the generated codes, which then match nothing, and the report must
            // show the line anyway.
            if (vendorName != null)
            {
                U8("insert into [Vendor] ([cVenCode],[cVenName]) values (@c,@n)", P("@c", ven), P("@n", vendorName));
                U8("insert into [Department] ([cDepCode],[cDepName]) values (@c,'采购部')", P("@c", dep));
                U8("insert into [ua_user] ([cUser_Id],[cUser_Name]) values (@c,'张采购')", P("@c", user));
            }
            // With itemName null, the line's cInvCode names no Inventory row, so the name and spec
            // come out empty.
            if (itemName != null)
            {
                U8("insert into [Inventory] ([cInvCode],[cInvName],[cInvStd]) values (@c,@n,'10*20')", P("@c", inv), P("@n", itemName));
            }
            // POID ties the header to its one detail row. cMaker is fixed to demo, which the
            // report shows as 制单人.
            U8("insert into [PO_Pomain] ([POID],[cPOID],[cVenCode],[cDepCode],[cPersonCode],[cMaker]) values (@id,@c,@v,@d,@u,'demo')",
                P("@id", poid), P("@c", code), P("@v", ven), P("@d", dep), P("@u", user));
            // arriveDate may be DBNull.Value to leave the planned arrival date empty, as the
            // export test does.
            U8("insert into [PO_Podetails] ([POID],[cInvCode],[iQuantity],[iArrQTY],[dArriveDate]) values (@id,@i,@q,@a,@t)",
                P("@id", poid), P("@i", inv), P("@q", quantity), P("@a", arrived), P("@t", arriveDate));
            return code;
        }

        static DataGridView Grid(Form f, string name) { return Ui.Find<DataGridView>(f, name); }

        static List<DataGridViewRow> RowsOf(DataGridView gv, string column, string value)
        {
            // IsNewRow skips the grid's blank entry row. Convert.ToString turns a null or DBNull
            // cell into an empty string, so the comparison never throws.
            return gv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && Convert.ToString(r.Cells[column].Value) == value).ToList();
        }

        /// <summary>Picks field in frmQuery's field list, as a click on it does.</summary>
        static void SelectField(frmQuery query, string field)
        {
            DataGridView gvField = Grid(query, "gvField");
            // Single throws when the field is missing from gvField or listed twice. The
            // CurrentCell is put on column 0 of the matching row.
            gvField.CurrentCell = gvField.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == field).Cells[0];
        }

        static List<string> ResultRows(frmQuery query)
        {
            // Each result row becomes its cell values joined by |, for example 领料单号|包含|value|并且,
            // so whole conditions can be compared as strings.
            return Grid(query, "gvResult").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }

        [Fact]
        public void PurchaseReportShowsTheU8OrdersAndTheFilterNarrowsThem()
        {
            // This line orders 10.5 and has 4 arrived. Convert.ToInt32 rounds to even, so the
            // asserts read 订单数量 10.5 as 10 and 未回数量 6.5 as 6.
            string code = U8Order("宏达五金", "螺丝", 10.5m, 4m, new DateTime(2016, 3, 1));
            string other = U8Order("宏达五金", "螺母", 5m, 0m, new DateTime(2016, 3, 2));
            // a line whose header names no vendor, department, buyer or item still appears
            string bare = U8Order(null, null, 3m, 1m, DBNull.Value);
            // Show fills gv1 from the orders inserted above, with no condition applied yet.
            RP_CG_SaleInfo report = new RP_CG_SaleInfo();
            report.Show();
            DataGridView gv1 = Grid(report, "gv1");
            DataGridViewRow row = RowsOf(gv1, "订单号", code).Single();
            Assert.Equal("螺丝", row.Cells["名称"].Value);
            Assert.Equal("10*20", row.Cells["规格"].Value);
            Assert.Equal(10, Convert.ToInt32(row.Cells["订单数量"].Value));
            Assert.Equal(4, Convert.ToInt32(row.Cells["到货数量"].Value));
            Assert.Equal(6, Convert.ToInt32(row.Cells["未回数量"].Value));
            Assert.Equal("宏达五金", row.Cells["供应商"].Value);
            Assert.Equal("采购部", row.Cells["制单部门"].Value);
            Assert.Equal("张采购", row.Cells["采购员"].Value);
            Assert.Equal("demo", row.Cells["制单人"].Value);
            Assert.False(gv1.Columns["POID"].Visible);
            // 3 ordered minus 1 arrived gives 2, even though none of this order's codes match a
            // vendor or item row.
            Assert.Equal(2, Convert.ToInt32(RowsOf(gv1, "订单号", bare).Single().Cells["未回数量"].Value));
            Assert.Single(RowsOf(gv1, "订单号", other));

            // The query button opens frmQuery. Last takes the most recently opened instance.
            Ui.Click(report, "toolQuery_Click");
            frmQuery query = Application.OpenForms.OfType<frmQuery>().Last();
            SelectField(query, "订单号");
            // rb2 with a typed value is what the expected QueryTJ below turns into the = operator.
            Ui.Find<RadioButton>(query, "rb2").Checked = true;
            Ui.Find<TextBox>(query, "tbValue").Text = code;
            // button4 adds the typed condition to the dialog's result list, and button2 applies
            // the list to the report.
            Ui.Click(query, "button4_Click");
            Ui.Click(query, "button2_Click");
            // QueryTJ begins with 1=1, so every condition joins with AND. The expected text keeps
            // the dialog's exact spacing.
            Assert.Equal(" 1=1  AND 订单号 = '" + code + "'", report.QueryTJ);
            Assert.Equal(code, Grid(report, "gv1").Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow).Cells["订单号"].Value);
            report.Close();
        }

        [Fact]
        public void AuditPayrollIsGeneratedForOneEmployeeAndMonth()
        {
            Db.LoginAdmin();
            // A year five years back keeps this month clear of current payroll. The settings row
            // for that March is inserted only when absent, so repeated runs reuse it.
            int year = DateTime.Now.Year - 5;
            DateTime month = new DateTime(year, 3, 1);
            if (Db.Scalar("select count(*) from [验厂_初始设置] where [年份]=@y and [月份]='3'", P("@y", year.ToString())) == "0")
            {
                // 时薪 10 and 提成系数 1.44 are the rates every amount asserted below is derived from.
                Db.Exec("insert into [验厂_初始设置] ([年份],[月份],[时薪],[提成系数],[提成系数2]) values (@y,'3',10,1.44,1.25)", P("@y", year.ToString()));
            }
            string gh = Db.NewCode("YC"), name = Db.NewCode("验厂"), deptName = Db.NewCode("部门");
            Db.Exec("insert into [系统_部门机构] ([部门名称],[机构类别]) values (@n,'部门')", P("@n", deptName));
            string dept = Db.Scalar("select [编号] from [系统_部门机构] where [部门名称]=@n", P("@n", deptName));
            // 当前月薪 3000 is the base the performance score is measured against: 5000 / 3000 / 1.44
            // * 100.
            Db.Exec("insert into [人事_员工信息] ([工号],[姓名],[部门],[是否需验厂],[当前月薪],[员工类别]) values (@g,@n,@d,'是',3000,'1')", P("@g", gh), P("@n", name), P("@d", dept));
            Db.Exec(@"insert into [人事_工资_工资统计] ([工号],[日期],[应发工资],[缺勤扣款],[特批扣款],[迟到扣款],[早退扣款],[深夜伙食],[社保],[个税],[伙食],[借款],[实发工资])
                values (@g,@d,5000,0,0,0,0,0,200,0,100,0,4700)", P("@g", gh), P("@d", month));
            // Each of the two days has 8 attendance hours and 2 ordinary overtime hours. That
            // gives 出勤时数 16, 出勤工资 16 * 10 = 160, and 平时加班工资 60 for 4 overtime hours, which is 15
            // an hour, or 1.5 times 时薪.
            foreach (int day in new[] { 2, 3 })
            {
                Db.Exec(@"insert into [验厂_考勤明细] ([工号],[日期],[上班1],[下班1],[上班2],[下班2],[加班上班1],[加班下班1],[加班上班2],[加班下班2],[普通加班时],[节假日加班时],[法定假日加班时],[出勤时数],[备注])
                    values (@g,@d,'08:00','12:00','13:00','17:00','18:00','20:00','','',2,0,0,8,'')", P("@g", gh), P("@d", month.AddDays(day - 1)));
            }
            // an employee who no longer needs the audit copy loses this month's rows
            string off = Db.NewCode("YC");
            // This employee has 是否需验厂 set to 否 and has March and February rows. Generating March
            // must delete the March pay and review rows and leave February.
            Db.Exec("insert into [人事_员工信息] ([工号],[姓名],[是否需验厂]) values (@g,'不验厂','否')", P("@g", off));
            Db.Exec("insert into [验厂_工资表] ([工号],[日期],[应发合计]) values (@g,@d,1)", P("@g", off), P("@d", month));
            Db.Exec("insert into [验厂_考核表] ([工号],[年份],[月份]) values (@g,@y,'3'),(@g,@y,'2')", P("@g", off), P("@y", year.ToString()));

            YC_Info yc = new YC_Info();
            yc.Show();
            Ui.Find<ComboBox>(yc, "cmbSelectYear").Text = year.ToString();
            Ui.Find<ComboBox>(yc, "cmbSelectMonth").Text = "3";
            // Ui.Answering returns the texts of the message boxes shown during the click; exactly
            // one completion message is expected.
            List<string> said = Ui.Answering(() => Ui.Click(yc, "btnCreate_Click"));
            Assert.Equal(new[] { "生成完成!" }, said);

            DataTable gz = Db.Query("select * from [验厂_工资表] where [工号]=@g", P("@g", gh));
            Assert.Equal(1, gz.Rows.Count);
            DataRow r = gz.Rows[0];
            Assert.Equal(10.0, Convert.ToDouble(r["时薪"]));
            Assert.Equal(16.0, Convert.ToDouble(r["出勤时数"]));
            Assert.Equal(160.0, Convert.ToDouble(r["出勤工资"]));
            Assert.Equal(60.0, Convert.ToDouble(r["平时加班工资"]));
            // 5000 / 3000 / 1.44 * 100 = 115.74 shown as 69 + 29 + 16 = 114: the 1.74 over the
            // shown score is taken off as 3000 * 1.74 * 1.44 / 100
            double jixiao = 3000 * (5000.0 / 3000 / 1.44 * 100 - 114) * 1.44 / 100;
            Assert.Equal(5000 - jixiao, Convert.ToDouble(r["应发合计"]), 3);
            // 绩效奖金 takes a further 220 off, which equals 出勤工资 160 plus 平时加班工资 60.
            Assert.Equal(5000 - 220 - jixiao, Convert.ToDouble(r["绩效奖金"]), 3);
            // 实发工资 subtracts 社保 200, 伙食 100 and the computed 个税, so the tax is read back from the
            // row rather than fixed.
            Assert.Equal(Convert.ToDouble(r["应发合计"]) - 200 - Convert.ToDouble(r["个税"]) - 100, Convert.ToDouble(r["实发工资"]), 3);
            Assert.Equal("114", Db.Scalar("select [总得分] from [验厂_考核表] where [工号]=@g", P("@g", gh)));
            Assert.Equal("0", Db.Scalar("select count(*) from [验厂_工资表] where [工号]=@g", P("@g", off)));
            // of the other months, none is touched
            Assert.Equal("2", Db.Scalar("select [月份] from [验厂_考核表] where [工号]=@g", P("@g", off)));

            // 人事_员工信息 stores the department's 编号, but the grid must show the 部门名称 from 系统_部门机构.
            DataGridViewRow shown = RowsOf(Grid(yc, "gv1"), "工号", gh).Single();
            Assert.Equal(name, shown.Cells["姓名"].Value);
            Assert.Equal(deptName, shown.Cells["部门"].Value);
            yc.Close();
        }

        [Fact]
        public void FilterDialogBuildsTheConditionAndReadsItBackOnStPick()
        {
            Db.LoginAdmin();
            string hp = Db.NewCode("HP");
            Db.Exec("insert into [生产_货品物料] ([货品编码],[货品名称],[规格]) values (@c,'筛选货品','')", P("@c", hp));
            string dh = Db.NewCode("LL");
            Db.Exec("insert into [库存_领料主表] ([领料单号],[领料类型],[单据日期],[创建人],[创建日期],[审核状态]) values (@d,'车间领料','2001-05-10','admin','2001-05-10',0)", P("@d", dh));
            Db.Exec("insert into [库存_领料子表] ([领料单号],[货品编码],[数量],[仓位]) values (@d,@h,3,'')", P("@d", dh), P("@h", hp));
            ST_Pick pick = new ST_Pick();
            pick.Show();

            Ui.Click(pick, "toolQuery_Click");
            frmQuery query = Application.OpenForms.OfType<frmQuery>().Last();
            SelectField(query, "领料单号");
            Assert.True(Ui.Find<Panel>(query, "panel1").Visible);
            Ui.Find<TextBox>(query, "tbValue").Text = dh.Substring(2);
            Ui.Click(query, "button4_Click");
            SelectField(query, "领料日期");
            Assert.True(Ui.Find<Panel>(query, "panel3").Visible);
            Ui.Find<DateTimePicker>(query, "dtp1").Value = new DateTime(2001, 5, 1);
            Ui.Find<DateTimePicker>(query, "dtp2").Value = new DateTime(2001, 5, 31);
            Ui.Click(query, "button4_Click");
            Ui.Click(query, "button2_Click");
            Assert.Equal(" 1=1  AND 领料单号 like '%" + dh.Substring(2) + "%' AND 领料日期 >= '2001-05-01' AND 领料日期 <= '2001-05-31 23:59:59'", pick.QueryTJ);
            Assert.Equal(dh, Grid(pick, "gv1").Rows.Cast<DataGridViewRow>().Single().Cells["领料单号"].Value);

            Ui.Click(pick, "toolQuery_Click");
            query = Application.OpenForms.OfType<frmQuery>().Last();
            Assert.Equal(new[] { "领料单号|包含|" + dh.Substring(2) + "|并且", "领料日期|从|2001-05-01|并且", "领料日期|到|2001-05-31 23:59:59|并且" }, ResultRows(query));
            SelectField(query, "数量");
            Assert.True(Ui.Find<Panel>(query, "panel2").Visible);
            Ui.Click(query, "btnClose_Click");
            pick.Close();
        }

        [Fact]
        public void ExportWritesTheReportGridToAnXlsFileReadableWithNpoi()
        {
            // the line has no planned arrival date: the empty cell must not stop the export
            string code = U8Order("导出供应商", "垫片", 8m, 2m, DBNull.Value);
            RP_CG_SaleInfo report = new RP_CG_SaleInfo();
            report.Show();
            // QueryTJ is set directly without the 1=1 prefix, and toolRefresh then reloads gv1
            // with only this order.
            report.QueryTJ = "订单号 = '" + code + "'";
            Ui.Click(report, "toolRefresh_Click");
            // A fresh code in the temp file name keeps runs from overwriting or reading an older
            // export.
            string file = Path.Combine(Path.GetTempPath(), Db.NewCode("export") + ".xls");
            bool typed = false;
            // The callback sees each modal form in turn. Message boxes are answered Yes, and the
            // first save dialog form gets the file name typed into it.
            List<string> said = Ui.Answering(() => Ui.Click(report, "toolExcel_Click"), f =>
            {
                if (Ui.MessageText(f) != null) return DialogResult.Yes;
                // typed makes the name go in only once, even if the dialog form is shown again.
                if (typed || !(f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")) return null;
                // Mono's SaveFileDialog runs in this form: type the name and press its save button.
                typed = true;
                // NonPublic reflection reaches the FileDialog that owns this form, then its
                // fileNameComboBox field and its OnClickOpenSaveButton method.
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                // BeginInvoke posts the save click, so it runs after this callback returns and the
                // dialog's message loop is running.
                f.BeginInvoke((Action)(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                return null;
            });
            report.Close();
            // the create prompt of the dialog, then the success message (Process.Start of the file may fail after it)
            Assert.Equal("数据已经成功导出!", said[1]);
            using (FileStream fs = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                List<string> header = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
                // POID is exported even though it is hidden in gv1, so the sheet holds every grid
                // column in grid order.
                Assert.Equal(new[] { "POID", "订单号", "物料编码", "名称", "规格", "订单数量", "到货数量", "未回数量", "计划回货日期", "供应商", "制单部门", "采购员", "制单人" }, header);
                // LastRowNum is zero-based, so 1 means the header plus exactly one data row.
                Assert.Equal(1, sheet.LastRowNum);
                IRow row = sheet.GetRow(1);
                Assert.Equal(code, row.GetCell(1).StringCellValue);
                Assert.Equal("垫片", row.GetCell(3).StringCellValue);
                // Cells are written as text: 8 ordered minus 2 arrived is read back as the string
                // 6.
                Assert.Equal("6", row.GetCell(7).StringCellValue);
                // The DBNull arrival date becomes an empty string cell rather than a missing or
                // failing cell.
                Assert.Equal("", row.GetCell(8).StringCellValue);
                Assert.Equal("导出供应商", row.GetCell(9).StringCellValue);
            }
        }

        static Bitmap Load(string path)
        {
            // The bytes are read into memory first. A Bitmap opened on the path would keep the
            // file locked while it is in use.
            return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
        }

        /// <summary>
        /// Returns true when any pixel in the half-open box [x0,x1) by [y0,y1), clipped to the
        /// image, has brightness below 0.5. An empty or fully outside box gives false.
        /// </summary>
        static bool Dark(Bitmap image, int x0, int y0, int x1, int y1)
        {
            for (int x = x0; x < x1 && x < image.Width; x++)
                for (int y = y0; y < y1 && y < image.Height; y++)
                    if (image.GetPixel(x, y).GetBrightness() < 0.5f) return true;
            return false;
        }

        [Fact]
        public void BarCodesAreDrawnIntoTheImageFileTheyReturn()
        {
            BarCode barCode = new BarCode();
            // get39 returns the path of the image it wrote, which Load then reads.
            using (Bitmap code39 = Load(barCode.get39("ab12")))
            {
                // '*' starts with a bar; bars run 40 pixels down, the captions sit under them
                Assert.True(Dark(code39, 1, 2, 2, 40));
                Assert.False(Dark(code39, 2, 2, 3, 40));
                Assert.True(Dark(code39, 0, 43, 98, 56));
            }
            using (Bitmap bad = Load(barCode.get39("a#")))
            {
                // With # in the text, no dark pixel is expected in the top 45 rows; only the
                // caption below them is drawn.
                Assert.False(Dark(bad, 0, 0, 200, 45));
                Assert.True(Dark(bad, 0, 48, 200, 60));
            }
            using (Bitmap code25 = Load(barCode.get25("1234")))
            {
                // start pattern: bar, space, bar, space; the digits are written under the bars
                Assert.True(Dark(code25, 0, 2, 1, 40));
                Assert.False(Dark(code25, 1, 2, 2, 40));
                Assert.True(Dark(code25, 2, 2, 3, 40));
                Assert.True(Dark(code25, 0, 43, 200, 60));
            }
            // Three digits are an odd count, and both the start bar and the caption are still
            // expected.
            using (Bitmap odd = Load(barCode.get25("123")))
            {
                // an odd count of digits is drawn too
                Assert.True(Dark(odd, 0, 2, 1, 40));
                Assert.True(Dark(odd, 0, 43, 200, 60));
            }
        }
    }
}
