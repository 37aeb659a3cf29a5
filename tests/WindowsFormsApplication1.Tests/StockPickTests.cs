/*
 * Runs the ST_Pick stock form and its entry forms end to end against the database. Each test seeds
 * its own item, warehouse, department, supplier order or slips through the static helpers, using
 * codes from Db.NewCode. It then opens ST_Pick on one of its four tabs with QueryTJ narrowing the
 * list, and clicks handlers by name through Ui. Dialogs and child forms raised during a click are
 * handled in callbacks passed to Ui.Answering, whose returned list of message texts is compared
 * with the expected prompts. Results are checked in grid cells and by querying the tables, and
 * tests that change frmLogin fields or the stocktake lock restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Stock;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// ST_Pick (车间/委外 领料单 and 退料单) and its entry forms, pickers and the shortage list.
    /// Each test makes its own item, warehouse and slips, and narrows the list to them through QueryTJ.
    /// </summary>
    public class StockPickTests
    {
        /// <summary>
        /// Builds a named SqlParameter; every Db.Exec, Db.Scalar and Db.Query call in this file
        /// passes its values this way rather than joining them into the SQL text.
        /// </summary>
        static SqlParameter P(string name, object value) { return new SqlParameter(name, value); }

        /// <summary>
        /// Inserts an item under a fresh code; its name 领料测试货品 is what the entry-form test later
        /// reads back from the grid's 货品名称 cell.
        /// </summary>
        static string NewItem()
        {
            string hp = Db.NewCode("HP");
            Db.Exec("insert into [生产_货品物料] ([货品编码],[货品名称],[规格]) values (@c,'领料测试货品','规格A')", P("@c", hp));
            return hp;
        }

        /// <summary>
        /// Creates a warehouse whose code is also its name. dept fills 对应部门: tests pass an empty
        /// string when department rules don't matter, or a department number to tie the warehouse
        /// to that department.
        /// </summary>
        static string NewWarehouse(string dept)
        {
            string cw = Db.NewCode("CW");
            Db.Exec("insert into [系统_仓库资料] ([仓库编码],[仓库名称],[对应部门]) values (@c,@c,@d)", P("@c", cw), P("@d", dept));
            return cw;
        }

        /// <summary>
        /// Inserts a department and reads its 编号 back by name, because the insert leaves 编号 to the
        /// database. The name is unique per call since it comes from Db.NewCode.
        /// </summary>
        static string NewDept()
        {
            string name = Db.NewCode("部门");
            Db.Exec("insert into [系统_部门机构] ([部门名称],[机构类别]) values (@n,'部门')", P("@n", name));
            return Db.Scalar("select [编号] from [系统_部门机构] where [部门名称]=@n", P("@n", name));
        }

        /// <summary>
        /// Always inserts and never updates, so calling it twice for the same item and warehouse
        /// leaves two rows; StockOf then reads their sum.
        /// </summary>
        static void Stock(string hp, string cw, double qty)
        {
            Db.Exec("insert into [库存_现存量] ([货品编码],[仓库编号],[数量]) values (@h,@c,@q)", P("@h", hp), P("@c", cw), P("@q", qty));
        }

        static double StockOf(string hp, string cw)
        {
            // Sums every on-hand row for the item and warehouse pair, so the approval tests see
            // the net effect on stock whether approval changed an existing row or added one.
            return Convert.ToDouble(Db.Scalar("select sum([数量]) from [库存_现存量] where [货品编码]=@h and [仓库编号]=@c", P("@h", hp), P("@c", cw)));
        }

        /// <summary>An issue slip written straight into the tables (dated 2000, so it never meets getOrderCode1's numbering).</summary>
        static string IssueSlip(string type, string dept, string creator, int status, string cw, params object[] itemsAndQty)
        {
            // The slip number comes from Db.NewCode with the LL prefix, not from the form's own
            // numbering. A null creator is stored as DBNull, which the approve test uses to reach
            // the empty-creator refusal.
            string dh = Db.NewCode("LL");
            Db.Exec("insert into [库存_领料主表] ([领料单号],[领料类型],[申请部门],[创建人],[创建日期],[审核状态]) values (@d,@t,@dept,@u,'2000-01-01',@s)",
                P("@d", dh), P("@t", type), P("@dept", dept), P("@u", (object)creator ?? DBNull.Value), P("@s", status));
            // itemsAndQty alternates item code and quantity and must have even length, so (hp, 1,
            // hp, 2) writes two lines for one item. Every line gets cw as its 仓位.
            for (int i = 0; i < itemsAndQty.Length; i += 2)
            {
                Db.Exec("insert into [库存_领料子表] ([领料单号],[货品编码],[数量],[仓位]) values (@d,@h,@q,@c)", P("@d", dh), P("@h", itemsAndQty[i]), P("@q", itemsAndQty[i + 1]), P("@c", cw));
            }
            return dh;
        }

        /// <summary>
        /// Writes a return slip with exactly one line. orderNo goes into 订单编号, which below holds an
        /// issue line's 编号 for a workshop return and an outsourced order code for an outsourced
        /// return.
        /// </summary>
        static string ReturnSlip(string type, int status, string cw, string hp, double qty, string orderNo)
        {
            string dh = Db.NewCode("TL");
            Db.Exec("insert into [库存_车间退料主表] ([退料单号],[退料类型],[创建人],[创建日期],[审核状态]) values (@d,@t,'admin','2000-01-01',@s)", P("@d", dh), P("@t", type), P("@s", status));
            Db.Exec("insert into [库存_车间退料子表] ([退料单号],[货品编码],[数量],[订单编号],[仓位]) values (@d,@h,@q,@o,@c)", P("@d", dh), P("@h", hp), P("@q", qty), P("@o", orderNo), P("@c", cw));
            return dh;
        }

        /// <summary>Opens ST_Pick on a tab with its list narrowed to QueryTJ.</summary>
        static ST_Pick OpenPick(int tab, string queryTJ)
        {
            // Logs in as admin before the form is built, so the list and the creator and approver
            // checks see admin unless a test swaps the frmLogin fields afterwards.
            Db.LoginAdmin();
            ST_Pick pick = new ST_Pick();
            pick.Show();
            // The tab is chosen before QueryTJ is set, because changing tab clears QueryTJ
            // (FilterNarrowsTheListThroughFrmQuery checks this). The refresh that follows reloads
            // the list with the filter.
            Ui.Find<TabControl>(pick, "tabControl1").SelectedIndex = tab;
            pick.QueryTJ = queryTJ;
            Ui.Click(pick, "toolRefresh_Click");
            return pick;
        }

        static DataGridView Grid(Form f, string name) { return Ui.Find<DataGridView>(f, name); }

        /// <summary>Picks item hp in the frmGoodsInfo that btnAddHP opens.</summary>
        static void AddItem(Form single, string hp)
        {
            // The callback receives each form raised during the click and leaves any form other
            // than frmGoodsInfo alone by returning null. The picker is narrowed to the one item,
            // reloaded with bindGrid after QueryTJ is set, and confirmed with btnOK, so the item
            // lands in the entry form's gv1.
            Ui.Answering(() => Ui.Click(single, "btnAddHP_Click"), f =>
            {
                frmGoodsInfo goods = f as frmGoodsInfo;
                if (goods == null) return null;
                goods.QueryTJ = "货品编码 = '" + hp + "'";
                goods.bindGrid();
                Ui.Click(goods, "btnOK_Click");
                return null;
            });
        }

        static void PickSupplier(Form single, string supplierName)
        {
            // Only frmSuppliersInfo is answered: cmb1 and the name box are filled, and button7
            // confirms the choice. The entry form is then expected to show the supplier name and
            // select that supplier's outsourced order in cmbOrder.
            Ui.Answering(() => Ui.Click(single, "btnSupplier_Click"), f =>
            {
                if (f.GetType() != typeof(frmSuppliersInfo)) return null;
                Ui.Find<ComboBox>(f, "cmb1").SelectedValue = "0";
                Ui.Find<TextBox>(f, "txtUserName").Text = supplierName;
                Ui.Click(f, "button7_Click");
                return null;
            });
        }

        /// <summary>
        /// Creates an approved supplier and an approved 委外 purchase order for it. The supplier name
        /// comes out through the out parameter because the picker searches by name; the order code
        /// is returned so tests can check what cmbOrder selects.
        /// </summary>
        static string NewWWOrder(out string supplierName)
        {
            string gys = Db.NewCode("GYS"), order = Db.NewCode("WW");
            supplierName = Db.NewCode("供应商");
            Db.Exec("insert into [采购_供应商档案] ([供应商编码],[供应商名称],[审核状态]) values (@c,@n,1)", P("@c", gys), P("@n", supplierName));
            Db.Exec("insert into [采购_订单主表] ([订单编号],[订单类型],[供应商编码],[审核状态]) values (@o,'委外',@c,1)", P("@o", order), P("@c", gys));
            return order;
        }

        /// <summary>
        /// Pages three slips, holding 1.5, 2 and 4, at two per page. It checks the total and
        /// page-count labels, the page contents and the per-page sum, stepping past either end, and
        /// that switching to the return tab restarts at page 1.
        /// </summary>
        [Fact]
        public void ListPagesTheSlipsAndReloadsOnTabChange()
        {
            string hp = NewItem(), cw = NewWarehouse("");
            string a = IssueSlip("车间领料", "", "admin", 0, cw, hp, 1.5);
            string b = IssueSlip("车间领料", "", "admin", 0, cw, hp, 2);
            string c = IssueSlip("车间领料", "", "admin", 1, cw, hp, 4);
            ST_Pick pick = OpenPick(0, " 领料单号 in ('" + a + "','" + b + "','" + c + "') ");
            // txt1 is the page size. With 2 per page and 3 slips, lb2 shows 3 and lb3 shows 2,
            // i.e. 3 divided by 2 rounded up.
            Ui.Find<TextBox>(pick, "txt1").Text = "2";
            Ui.Click(pick, "toolRefresh_Click");
            DataGridView gv1 = Grid(pick, "gv1");
            Assert.Equal("3", Ui.Find<Label>(pick, "lb2").Text);
            Assert.Equal("2", Ui.Find<Label>(pick, "lb3").Text);
            Assert.Equal(new[] { c, b }, gv1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["领料单号"].Value.ToString()));
            Assert.Equal("已审核", gv1.Rows[0].Cells["审核状态"].Value);
            // The total covers only the rows on the current page: c and b carry 4 and 2, giving 6,
            // while a's 1.5 shows up alone on page two.
            Assert.Equal("合计:数量[6]", Ui.Find<Label>(pick, "lblHJ").Text);

            Ui.Click(pick, "btnNext_Click");
            Assert.Equal("2", Ui.Find<TextBox>(pick, "txt2").Text);
            Assert.Equal(new[] { a }, gv1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["领料单号"].Value.ToString()));
            Assert.Equal("合计:数量[1.5]", Ui.Find<Label>(pick, "lblHJ").Text);
            // Next on the last page stays on page 2 instead of moving past the end.
            Ui.Click(pick, "btnNext_Click");
            Assert.Equal("2", Ui.Find<TextBox>(pick, "txt2").Text);
            Ui.Click(pick, "btnUp_Click");
            Assert.Equal(2, gv1.Rows.Count);
            // button2 jumps to the last page, which holds only a, and button1 goes back to page 1,
            // as txt2 reads afterwards.
            Ui.Click(pick, "button2_Click");
            Assert.Single(gv1.Rows.Cast<DataGridViewRow>());
            Ui.Click(pick, "button1_Click");
            Assert.Equal("1", Ui.Find<TextBox>(pick, "txt2").Text);

            // A return slip is added while page 1 is shown, and Next moves to page 2 before the
            // tab changes. txt2 reading 1 on the 退料 tab shows the tab switch starts again from the
            // first page.
            string back = ReturnSlip("车间退料", 0, cw, hp, 1, "");
            Ui.Click(pick, "btnNext_Click");
            Ui.Find<TabControl>(pick, "tabControl1").SelectedIndex = 1;
            Assert.Equal("1", Ui.Find<TextBox>(pick, "txt2").Text);
            pick.QueryTJ = " 退料单号 = '" + back + "' ";
            Ui.Click(pick, "toolRefresh_Click");
            Assert.Equal(back, Grid(pick, "gv2").Rows.Cast<DataGridViewRow>().Single().Cells["退料单号1"].Value);
            pick.Close();
        }

        /// <summary>
        /// Admin sees every slip for the item. A user who is not admin, placed in deptA, sees only
        /// slips tied to deptA, so other (applied for by deptB and drawn from cwB) drops out.
        /// </summary>
        [Fact]
        public void WorkshopListShowsOtherUsersOnlyTheirDepartmentsSlips()
        {
            string deptA = NewDept(), deptB = NewDept(), hp = NewItem();
            string cwA = NewWarehouse(deptA), cwB = NewWarehouse(deptB);
            string own = IssueSlip("车间领料", deptA, "admin", 0, cwB, hp, 1);
            string ownWarehouse = IssueSlip("车间领料", deptB, "admin", 0, cwA, hp, 1);
            string other = IssueSlip("车间领料", deptB, "admin", 0, cwB, hp, 1);
            ST_Pick pick = OpenPick(0, " 货品编码 = '" + hp + "' ");
            Assert.Equal(3, Grid(pick, "gv1").Rows.Count);
            string user = frmLogin.loginCardNo, dept = frmLogin.loginDeptId;
            // A new card number logs in as someone other than admin. Both frmLogin fields are
            // restored in finally so later tests don't run as this user or department.
            frmLogin.loginCardNo = Db.NewCode("emp");
            frmLogin.loginDeptId = deptA;
            try
            {
                Ui.Click(pick, "toolRefresh_Click");
                // Each remaining slip matches by a different route: own through its applying
                // department deptA, and ownWarehouse through cwA, whose 对应部门 is deptA.
                Assert.Equal(new[] { ownWarehouse, own }, Grid(pick, "gv1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["领料单号"].Value.ToString()));
            }
            finally
            {
                frmLogin.loginCardNo = user;
                frmLogin.loginDeptId = dept;
            }
            pick.Close();
        }

        /// <summary>
        /// Save refuses an empty grid and then a zero quantity. A valid save closes the entry form
        /// and writes a 车间领料 slip with status 0 and creator admin. The chosen warehouse becomes the
        /// line's 仓位, and 排产计划 is stored as 计划单号.
        /// </summary>
        [Fact]
        public void WorkshopIssueSlipIsAddedAndEditedThroughItsEntryForm()
        {
            string hp = NewItem(), cw = NewWarehouse("");
            ST_Pick pick = OpenPick(0, " 货品编码 = '" + hp + "' ");
            Ui.Click(pick, "toolAdd_Click");
            ST_PickSingle single = Application.OpenForms.OfType<ST_PickSingle>().Last();
            // This first save runs before any item is added, so the only message shown is the
            // missing-item prompt.
            Assert.Equal(new[] { "请选择货品!" }, Ui.Answering(() => Ui.Click(single, "btnSave_Click")));
            Ui.Find<ComboBox>(single, "cmbCW").SelectedValue = cw;
            AddItem(single, hp);
            DataGridView gv = Grid(single, "gv1");
            Assert.Equal("领料测试货品", gv.Rows[0].Cells["货品名称"].Value);
            gv.Rows[0].Cells["数量"].Value = "0";
            Assert.Equal(new[] { "领料数量错误:数量必须大于0!" }, Ui.Answering(() => Ui.Click(single, "btnSave_Click")));
            gv.Rows[0].Cells["数量"].Value = "3";
            gv.Rows[0].Cells["排产计划"].Value = "PC1";
            Ui.Click(single, "btnSave_Click");
            Assert.True(single.IsDisposed);

            DataTable head = Db.Query("select a.*,b.[编号] as 子编号,b.[数量],b.[仓位],b.[计划单号] from [库存_领料主表] a join [库存_领料子表] b on a.[领料单号]=b.[领料单号] where b.[货品编码]=@h", P("@h", hp));
            Assert.Single(head.Rows.Cast<DataRow>());
            DataRow r = head.Rows[0];
            Assert.Equal("车间领料", r["领料类型"]);
            Assert.Equal("0", r["审核状态"].ToString());
            Assert.Equal("admin", r["创建人"]);
            Assert.Equal(cw, r["仓位"]);
            Assert.Equal("PC1", r["计划单号"]);
            Assert.Equal(3.0, Convert.ToDouble(r["数量"]));
            // A slip saved through the form is numbered as today's yyMMdd followed by three
            // digits, unlike the LL codes IssueSlip writes.
            Assert.Matches("^" + DateTime.Now.ToString("yyMMdd") + "\\d{3}$", r["领料单号"].ToString());
            DataGridView gv1 = Grid(pick, "gv1");
            // After the save, the list's current row is the new line, matched through the detail
            // row's 编号.
            Assert.Equal(r["子编号"].ToString(), gv1.CurrentRow.Cells["编号"].Value.ToString());

            // Edit reopens the slip in a new ST_PickSingle carrying the same number. Saving the
            // changed quantity updates the existing line rather than adding one, records admin as
            // 修改人, and refreshes the list cell to 5.
            Ui.Click(pick, "toolUpdate_Click");
            single = Application.OpenForms.OfType<ST_PickSingle>().Last();
            Assert.Equal(r["领料单号"], Ui.Find<TextBox>(single, "txtDH").Text);
            Grid(single, "gv1").Rows[0].Cells["数量"].Value = "5";
            Ui.Click(single, "btnSave_Click");
            DataTable lines = Db.Query("select [数量],[领料单号] from [库存_领料子表] where [货品编码]=@h", P("@h", hp));
            Assert.Equal(5.0, Convert.ToDouble(lines.Rows.Cast<DataRow>().Single()["数量"]));
            Assert.Equal("admin", Db.Scalar("select [修改人] from [库存_领料主表] where [领料单号]=@d", P("@d", r["领料单号"])));
            Assert.Equal("5", gv1.Rows.Cast<DataGridViewRow>().Single().Cells["数量"].Value.ToString());
            pick.Close();
        }

        /// <summary>
        /// On the 委外领料 tab (index 2), saving before a supplier is picked is refused. Picking the
        /// supplier fills its name and selects its one approved 委外 order, which the slip stores in
        /// the line's 计划单号.
        /// </summary>
        [Fact]
        public void OutsourcedIssueSlipTakesItsSupplierAndOrder()
        {
            string hp = NewItem(), cw = NewWarehouse(""), supplier;
            string order = NewWWOrder(out supplier);
            ST_Pick pick = OpenPick(2, " 货品编码 = '" + hp + "' ");
            Ui.Click(pick, "toolAdd_Click");
            ST_PickWWSingle single = Application.OpenForms.OfType<ST_PickWWSingle>().Last();
            Ui.Find<ComboBox>(single, "cmbCW").SelectedValue = cw;
            AddItem(single, hp);
            Assert.Equal(new[] { "请选择委外订单!" }, Ui.Answering(() => Ui.Click(single, "btnSave_Click")));
            PickSupplier(single, supplier);
            Assert.Equal(supplier, Ui.Find<TextBox>(single, "txtSupplier").Text);
            Assert.Equal(order, Ui.Find<ComboBox>(single, "cmbOrder").SelectedValue);
            Ui.Click(single, "btnSave_Click");

            DataRow r = Db.Query("select a.[领料类型],a.[审核状态],b.[计划单号] from [库存_领料主表] a join [库存_领料子表] b on a.[领料单号]=b.[领料单号] where b.[货品编码]=@h", P("@h", hp)).Rows[0];
            Assert.Equal("委外领料", r["领料类型"]);
            Assert.Equal("0", r["审核状态"].ToString());
            Assert.Equal(order, r["计划单号"]);
            // The list row for the new slip shows the supplier and the order in gv3's 供应商3 and
            // 委外单号3 columns.
            DataGridViewRow row = Grid(pick, "gv3").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(supplier, row.Cells["供应商3"].Value);
            Assert.Equal(order, row.Cells["委外单号3"].Value);

            // Reopening for edit must restore supplier, order and warehouse from the saved slip;
            // the form is then closed without saving.
            Ui.Click(pick, "toolUpdate_Click");
            single = Application.OpenForms.OfType<ST_PickWWSingle>().Last();
            Assert.Equal(supplier, Ui.Find<TextBox>(single, "txtSupplier").Text);
            Assert.Equal(order, Ui.Find<ComboBox>(single, "cmbOrder").SelectedValue);
            Assert.Equal(cw, Ui.Find<ComboBox>(single, "cmbCW").SelectedValue);
            single.Close();
            pick.Close();
        }

        /// <summary>
        /// On the 委外退料 tab (index 3), the return entry form saves the picked supplier's order into
        /// the line's 订单编号. Editing the quantity to 1.5 later keeps that order on the same line.
        /// </summary>
        [Fact]
        public void OutsourcedReturnSlipKeepsSupplierAndOrder()
        {
            string hp = NewItem(), cw = NewWarehouse(""), supplier;
            string order = NewWWOrder(out supplier);
            ST_Pick pick = OpenPick(3, " 货品编码 = '" + hp + "' ");
            Ui.Click(pick, "toolAdd_Click");
            ST_PickBackWWSingle single = Application.OpenForms.OfType<ST_PickBackWWSingle>().Last();
            Ui.Find<ComboBox>(single, "cmbCW").SelectedValue = cw;
            PickSupplier(single, supplier);
            AddItem(single, hp);
            Grid(single, "gv1").Rows[0].Cells["数量"].Value = "2";
            Ui.Click(single, "btnSave_Click");

            DataRow r = Db.Query("select a.[退料类型],a.[审核状态],a.[供应商],a.[创建人],b.[订单编号],b.[数量] from [库存_车间退料主表] a join [库存_车间退料子表] b on a.[退料单号]=b.[退料单号] where b.[货品编码]=@h", P("@h", hp)).Rows[0];
            Assert.Equal("委外退料", r["退料类型"]);
            Assert.Equal("0", r["审核状态"].ToString());
            Assert.Equal("admin", r["创建人"]);
            Assert.Equal(order, r["订单编号"]);
            Assert.Equal(2.0, Convert.ToDouble(r["数量"]));
            DataGridViewRow row = Grid(pick, "gv4").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(supplier, row.Cells["供应商4"].Value);
            Assert.Equal(order, row.Cells["委外订单4"].Value);

            Ui.Click(pick, "toolUpdate_Click");
            single = Application.OpenForms.OfType<ST_PickBackWWSingle>().Last();
            Assert.Equal(supplier, Ui.Find<TextBox>(single, "txtSupplier").Text);
            Assert.Equal(order, Ui.Find<ComboBox>(single, "cmbOrder").SelectedValue);
            Grid(single, "gv1").Rows[0].Cells["数量"].Value = "1.5";
            Ui.Click(single, "btnSave_Click");
            // Single() shows the edit replaced the existing line instead of adding a second one.
            DataRow line = Db.Query("select [数量],[订单编号] from [库存_车间退料子表] where [货品编码]=@h", P("@h", hp)).Rows.Cast<DataRow>().Single();
            Assert.Equal(1.5, Convert.ToDouble(line["数量"]));
            Assert.Equal(order, line["订单编号"]);
            pick.Close();
        }

        /// <summary>
        /// ST_PickSelect offers an approved issue line with only its returnable amount: 10 issued
        /// minus 4 on an approved return gives 6.00. Saving 7 is refused as above that amount and 5
        /// is accepted. The new line stores the issue line's 编号 in 订单编号, with its warehouse, item
        /// and the login department.
        /// </summary>
        [Fact]
        public void WorkshopReturnSlipTakesApprovedIssueLinesThroughPickSelect()
        {
            string dept = NewDept(), hp = NewItem(), cw = NewWarehouse(dept);
            string issue = IssueSlip("车间领料", dept, "admin", 1, cw, hp, 10);
            // The issue line's 编号 is what a workshop return stores in 订单编号, so passing it to
            // ReturnSlip books 4 as already returned against this line.
            string line = Db.Scalar("select [编号] from [库存_领料子表] where [领料单号]=@d", P("@d", issue));
            ReturnSlip("车间退料", 1, cw, hp, 4, line);
            string deptBefore = frmLogin.loginDeptId;
            // The login department is set to dept because the saved return takes it as 申请部门, as
            // checked below; finally puts the previous value back.
            frmLogin.loginDeptId = dept;
            try
            {
                ST_Pick pick = OpenPick(1, " 领料单号 = '" + issue + "' and 审核状态 = '未审核' ");
                Ui.Click(pick, "toolAdd_Click");
                ST_PickBackSingle single = Application.OpenForms.OfType<ST_PickBackSingle>().Last();
                List<string> listed = new List<string>();
                List<string> said = Ui.Answering(() => Ui.Click(single, "btnSelect_Click"), f =>
                {
                    // Only ST_PickSelect is answered: txtCGDD gets the issue number, button3
                    // searches, and the rows are recorded as number|returnable. button11 and
                    // button2 then bring the line into the return form.
                    if (f.GetType() != typeof(ST_PickSelect)) return null;
                    Ui.Find<TextBox>(f, "txtCGDD").Text = issue;
                    Ui.Click(f, "button3_Click");
                    DataGridView sel = Grid(f, "gv1");
                    listed.AddRange(sel.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["领料单号"].Value + "|" + x.Cells["可退数量"].Value));
                    Ui.Click(f, "button11_Click");
                    Ui.Click(f, "button2_Click");
                    return null;
                });
                // An empty list means no message box appeared while the line was selected.
                Assert.Empty(said);
                Assert.Equal(new[] { issue + "|6.00" }, listed);
                DataGridView gv = Grid(single, "gv1");
                Assert.Equal(line, gv.Rows[0].Cells["领料子编号"].Value);
                Assert.Equal("6.00", gv.Rows[0].Cells["数量"].Value);
                gv.Rows[0].Cells["数量"].Value = "7";
                Assert.Equal(new[] { "退料数量不能大于可退数量!" }, Ui.Answering(() => Ui.Click(single, "btnSave_Click")));
                gv.Rows[0].Cells["数量"].Value = "5";
                Ui.Click(single, "btnSave_Click");

                // The status 0 condition skips the approved return slip made above, which shares
                // the same 订单编号.
                DataRow r = Db.Query("select a.[退料类型],a.[审核状态],a.[申请部门],b.[数量],b.[仓位],b.[货品编码] from [库存_车间退料主表] a join [库存_车间退料子表] b on a.[退料单号]=b.[退料单号] where b.[订单编号]=@l and a.[审核状态]=0", P("@l", line)).Rows[0];
                Assert.Equal("车间退料", r["退料类型"]);
                Assert.Equal(dept, r["申请部门"]);
                Assert.Equal(5.0, Convert.ToDouble(r["数量"]));
                Assert.Equal(cw, r["仓位"]);
                Assert.Equal(hp, r["货品编码"]);
                Assert.Equal(issue, Grid(pick, "gv2").Rows.Cast<DataGridViewRow>().Single().Cells["领料单号1"].Value);

                Ui.Click(pick, "toolUpdate_Click");
                single = Application.OpenForms.OfType<ST_PickBackSingle>().Last();
                DataGridViewRow again = Grid(single, "gv1").Rows.Cast<DataGridViewRow>().Single();
                // On edit the returnable amount still reads 6, so this slip's own pending 5 is not
                // deducted from it, while the approved 4 still is.
                Assert.Equal("6|5|" + cw, again.Cells["可退数量"].Value + "|" + again.Cells["数量"].Value + "|" + again.Cells["仓位编码"].Value);
                single.Close();
                pick.Close();
            }
            finally
            {
                frmLogin.loginDeptId = deptBefore;
            }
        }

        /// <summary>
        /// Delete asks for confirmation first. For an approved slip a refusal follows and the
        /// header stays. For a pending slip every detail line and the header are removed, and the
        /// list ends empty.
        /// </summary>
        [Fact]
        public void DeleteRemovesAPendingSlipAndRefusesAnApprovedOne()
        {
            string hp = NewItem(), cw = NewWarehouse("");
            // The pending slip has two lines for the same item, so the count of 0 shows delete
            // removes every detail row and not just one.
            string pending = IssueSlip("车间领料", "", "admin", 0, cw, hp, 1, hp, 2);
            string approved = IssueSlip("车间领料", "", "admin", 1, cw, hp, 3);
            ST_Pick pick = OpenPick(0, " 领料单号 = '" + approved + "' ");
            DataGridView gv1 = Grid(pick, "gv1");
            // A cell of row 0 is made current before each delete, since delete works on the
            // selected slip in gv1.
            gv1.CurrentCell = gv1.Rows[0].Cells[1];
            Assert.Equal(new[] { "您确定要删除该数据吗?", "该单已审核,不允许删除!" }, Ui.Answering(() => Ui.Click(pick, "toolDel_Click")));
            Assert.Equal("1", Db.Scalar("select count(*) from [库存_领料主表] where [领料单号]=@d", P("@d", approved)));

            pick.QueryTJ = " 领料单号 = '" + pending + "' ";
            Ui.Click(pick, "toolRefresh_Click");
            gv1.CurrentCell = gv1.Rows[0].Cells[1];
            Assert.Equal(new[] { "您确定要删除该数据吗?" }, Ui.Answering(() => Ui.Click(pick, "toolDel_Click")));
            Assert.Equal("0", Db.Scalar("select count(*) from [库存_领料子表] where [领料单号]=@d", P("@d", pending)));
            Assert.Equal("0", Db.Scalar("select count(*) from [库存_领料主表] where [领料单号]=@d", P("@d", pending)));
            Assert.Equal(0, gv1.Rows.Count);
            pick.Close();
        }

        /// <summary>
        /// Stock of 7.5 against lines of 3 and 4.5 is exactly enough. Approval sets status 1 and
        /// 审核人 admin, brings stock to 0 and logs one 出库 row per line. A second approval is refused
        /// and leaves stock at 0.
        /// </summary>
        [Fact]
        public void ApproveIssueTakesStockOutAndLogsEachLine()
        {
            string hp = NewItem(), cw = NewWarehouse("");
            Stock(hp, cw, 7.5);
            string dh = IssueSlip("车间领料", "", "admin", 0, cw, hp, 3, hp, 4.5);
            ST_Pick pick = OpenPick(0, " 领料单号 = '" + dh + "' ");
            DataGridView gv1 = Grid(pick, "gv1");
            // Row 1 is current, yet every row ends up 已审核, showing approval covers the whole slip
            // and not just the selected line.
            gv1.CurrentCell = gv1.Rows[1].Cells[1];
            // exactly enough stock passes (a shortage list, were it shown, is closed and fails below)
            List<string> opened = new List<string>();
            // The callback records the name of any form raised and cancels it, so an empty message
            // list plus an empty opened list means no shortage form and no prompt appeared.
            Assert.Empty(Ui.Answering(() => Ui.Click(pick, "toolCheck_Click"), f => { opened.Add(f.Name); return DialogResult.Cancel; }));
            Assert.Empty(opened);
            Assert.Equal(0.0, StockOf(hp, cw));
            Assert.Equal("1", Db.Scalar("select [审核状态] from [库存_领料主表] where [领料单号]=@d", P("@d", dh)));
            Assert.Equal("admin", Db.Scalar("select [审核人] from [库存_领料主表] where [领料单号]=@d", P("@d", dh)));
            // Ordering by quantity makes the two log rows come back as 3 then 4.5, whatever order
            // they were written in.
            DataTable log = Db.Query("select [数量],[业务类型],[出库还是入库],[仓位] from [库存_出入库子表] where [出入库单号]=@d order by [数量]", P("@d", dh));
            Assert.Equal(new[] { "3|车间领料|出库|" + cw, "4.5|车间领料|出库|" + cw },
                log.Rows.Cast<DataRow>().Select(x => Convert.ToDouble(x["数量"]) + "|" + x["业务类型"] + "|" + x["出库还是入库"] + "|" + x["仓位"]));
            Assert.All(gv1.Rows.Cast<DataGridViewRow>(), x => Assert.Equal("已审核", x.Cells["审核状态"].Value));

            Assert.Equal(new[] { "该单状态为已审核,无需重复审核!" }, Ui.Answering(() => Ui.Click(pick, "toolCheck_Click")));
            Assert.Equal(0.0, StockOf(hp, cw));
            pick.Close();
        }

        /// <summary>
        /// Lines of 3 and 4 need 7 from cw, which holds only 5, so approval opens frmKCBZInfo. Its
        /// row shows need 7, current warehouse 5, and whole-plant 5 + 20 = 25. Nothing is approved,
        /// cw stays at 5 and no log row is written.
        /// </summary>
        [Fact]
        public void ApproveIssueWithAShortageListsItAndApprovesNothing()
        {
            string hp = NewItem(), cw = NewWarehouse(""), other = NewWarehouse("");
            Stock(hp, cw, 5);
            Stock(hp, other, 20);
            string dh = IssueSlip("委外领料", "", "admin", 0, cw, hp, 3, hp, 4);
            ST_Pick pick = OpenPick(2, " 领料单号 = '" + dh + "' ");
            DataGridView gv3 = Grid(pick, "gv3");
            gv3.CurrentCell = gv3.Rows[0].Cells[1];
            List<string> shown = new List<string>();
            Ui.Answering(() => Ui.Click(pick, "toolCheck_Click"), f =>
            {
                if (f.GetType() != typeof(frmKCBZInfo)) return null;
                // Single() shows the two lines for the same item and warehouse are merged into one
                // shortage row with their combined need.
                DataGridViewRow row = Grid(f, "gv1").Rows.Cast<DataGridViewRow>().Single();
                shown.Add(row.Cells["货品编码"].Value + "|" + row.Cells["仓位编码"].Value + "|" + Convert.ToDouble(row.Cells["需求数量"].Value)
                    + "|" + Convert.ToDouble(row.Cells["当前仓现存量"].Value) + "|" + Convert.ToDouble(row.Cells["全厂数量"].Value));
                Ui.Click(f, "btnClose_Click");
                return null;
            });
            Assert.Equal(new[] { hp + "|" + cw + "|7|5|25" }, shown);
            Assert.Equal("0", Db.Scalar("select [审核状态] from [库存_领料主表] where [领料单号]=@d", P("@d", dh)));
            Assert.Equal(5.0, StockOf(hp, cw));
            Assert.Equal("0", Db.Scalar("select count(*) from [库存_出入库子表] where [出入库单号]=@d", P("@d", dh)));
            pick.Close();
        }

        /// <summary>
        /// Approving a 委外退料 slip when no stock row exists adds a 库存_现存量 row of 2.5 for the item and
        /// warehouse. It logs a 入库 row under the slip's type and marks gv4's row 已审核.
        /// </summary>
        [Fact]
        public void ApproveReturnPutsStockBackInANewRow()
        {
            string hp = NewItem(), cw = NewWarehouse("");
            string dh = ReturnSlip("委外退料", 0, cw, hp, 2.5, "WW1");
            ST_Pick pick = OpenPick(3, " 退料单号 = '" + dh + "' ");
            DataGridView gv4 = Grid(pick, "gv4");
            gv4.CurrentCell = gv4.Rows[0].Cells[1];
            Assert.Empty(Ui.Answering(() => Ui.Click(pick, "toolCheck_Click")));
            // A count of exactly 1 proves the approval created the row, because nothing was
            // stocked here beforehand.
            Assert.Equal("1", Db.Scalar("select count(*) from [库存_现存量] where [货品编码]=@h and [仓库编号]=@c", P("@h", hp), P("@c", cw)));
            Assert.Equal(2.5, StockOf(hp, cw));
            Assert.Equal("委外退料|入库", string.Join("|", Db.Query("select [业务类型],[出库还是入库] from [库存_出入库子表] where [出入库单号]=@d", P("@d", dh)).Rows[0].ItemArray));
            Assert.Equal("已审核", gv4.Rows[0].Cells["审核状态4"].Value);
            pick.Close();
        }

        /// <summary>
        /// Three refusals are checked in turn: a slip with no creator; any approval while 是否盘点 is
        /// 是; and a user who is not admin approving a slip whose warehouse belongs to another
        /// department. Afterwards neither slip is approved and stock is still 10.
        /// </summary>
        [Fact]
        public void ApproveIsRefusedUnderTheStocktakeLockWithoutCreatorAndAcrossDepartments()
        {
            string deptA = NewDept(), deptB = NewDept(), hp = NewItem(), cw = NewWarehouse(deptB);
            Stock(hp, cw, 10);
            string noCreator = IssueSlip("车间领料", deptA, null, 0, cw, hp, 1);
            string otherDept = IssueSlip("车间领料", deptA, "admin", 0, cw, hp, 1);
            ST_Pick pick = OpenPick(0, " 领料单号 = '" + noCreator + "' ");
            DataGridView gv1 = Grid(pick, "gv1");
            gv1.CurrentCell = gv1.Rows[0].Cells[1];
            Assert.Equal(new[] { "创建人为空,不允许审核!" }, Ui.Answering(() => Ui.Click(pick, "toolCheck_Click")));

            // The lock rows are saved before the lock is forced on. Every row is set to 是, or one
            // row is inserted if the table is empty. finally either deletes that inserted row or
            // writes each saved value back by 编号.
            DataTable lockBefore = Db.Query("select [编号],[是否盘点] from [库存_初始设置]");
            Db.Exec("update [库存_初始设置] set [是否盘点]='是'");
            if (lockBefore.Rows.Count == 0) Db.Exec("insert into [库存_初始设置] ([是否盘点]) values ('是')");
            try
            {
                // The no-creator slip is still current, yet only the lock message appears, so the
                // lock is checked before the creator.
                Assert.Equal(new[] { "目前处于盘点锁定状态,暂不能操作!" }, Ui.Answering(() => Ui.Click(pick, "toolCheck_Click")));
            }
            finally
            {
                if (lockBefore.Rows.Count == 0) Db.Exec("delete from [库存_初始设置]");
                foreach (DataRow x in lockBefore.Rows)
                {
                    Db.Exec("update [库存_初始设置] set [是否盘点]=@v where [编号]=@id", P("@v", x["是否盘点"]), P("@id", x["编号"]));
                }
            }

            string user = frmLogin.loginCardNo, dept = frmLogin.loginDeptId;
            frmLogin.loginCardNo = Db.NewCode("emp");
            // The user is in deptA, which applied for the slip, but cw belongs to deptB. The
            // refusal shows approval rights follow the warehouse's department, not the applying
            // one.
            frmLogin.loginDeptId = deptA;
            try
            {
                pick.QueryTJ = " 领料单号 = '" + otherDept + "' ";
                Ui.Click(pick, "toolRefresh_Click");
                gv1.CurrentCell = gv1.Rows[0].Cells[1];
                Assert.Equal(new[] { "只允许审核与自己相关仓位的单!" }, Ui.Answering(() => Ui.Click(pick, "toolCheck_Click")));
            }
            finally
            {
                frmLogin.loginCardNo = user;
                frmLogin.loginDeptId = dept;
            }
            Assert.Equal("0", Db.Scalar("select count(*) from [库存_领料主表] where [领料单号] in (@a,@b) and [审核状态]=1", P("@a", noCreator), P("@b", otherDept)));
            Assert.Equal(10.0, StockOf(hp, cw));
            pick.Close();
        }

        /// <summary>
        /// One frmQuery condition, 领料单号 equal to b, is turned into a QueryTJ of 1=1 AND that
        /// comparison and narrows the list to b.
        /// </summary>
        [Fact]
        public void FilterNarrowsTheListThroughFrmQuery()
        {
            string hp = NewItem(), cw = NewWarehouse("");
            string a = IssueSlip("车间领料", "", "admin", 0, cw, hp, 1);
            string b = IssueSlip("车间领料", "", "admin", 0, cw, hp, 2);
            ST_Pick pick = OpenPick(0, " 货品编码 = '" + hp + "' ");
            Assert.Equal(2, Grid(pick, "gv1").Rows.Count);
            Ui.Click(pick, "toolQuery_Click");
            frmQuery query = Application.OpenForms.OfType<frmQuery>().Last();
            // The result row gives field, operator, value and joiner in that order: 领料单号, 等于, b
            // and 并且.
            Grid(query, "gvResult").Rows.Add("领料单号", "等于", b, "并且");
            Ui.Click(query, "button2_Click");
            Assert.Equal(" 1=1  AND 领料单号 = '" + b + "'", pick.QueryTJ);
            Assert.Equal(b, Grid(pick, "gv1").Rows.Cast<DataGridViewRow>().Single().Cells["领料单号"].Value);

            // another tab drops the filter: 委外退料单 (no 领料单号 there) lists its slips, and 筛选 opens
            ReturnSlip("委外退料", 0, cw, hp, 1, "");
            // Moving to tab 3 empties QueryTJ, so the 领料单号 condition is not carried into the
            // return list; its slips still show and the filter dialog still opens.
            Ui.Find<TabControl>(pick, "tabControl1").SelectedIndex = 3;
            Assert.Equal("", pick.QueryTJ);
            Assert.NotEmpty(Grid(pick, "gv4").Rows.Cast<DataGridViewRow>());
            Ui.Click(pick, "toolQuery_Click");
            Application.OpenForms.OfType<frmQuery>().Last().Close();
            pick.Close();
        }

        /// <summary>
        /// Export raises message boxes, answered Yes, and a save dialog. The dialog is filled
        /// through FileDialog's private members and its save handler is invoked, with any box
        /// raised there also answered Yes. The run passes when the success message appears and the
        /// written file is not empty; the file is deleted afterwards.
        /// </summary>
        [Fact]
        public void ExportWritesTheCurrentGridToAnXlsFile()
        {
            string hp = NewItem(), cw = NewWarehouse("");
            string dh = IssueSlip("车间领料", "", "admin", 0, cw, hp, 1);
            ST_Pick pick = OpenPick(0, " 领料单号 = '" + dh + "' ");
            // A Db.NewCode name in the temp folder keeps the export from landing on an existing
            // file.
            string file = Path.Combine(Path.GetTempPath(), Db.NewCode("pick") + ".xls");
            List<string> said = Ui.Answering(() => Ui.Click(pick, "toolExcel_Click"), f =>
            {
                // Any form for which Ui.MessageText returns text is treated as a message box and
                // answered Yes; other forms except the dialog form are left alone.
                if (Ui.MessageText(f) != null) return DialogResult.Yes;
                if (!(f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")) return null;
                // Mono's SaveFileDialog runs in this form: type the name and press 保存 as a user would.
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                // The save-button handler is invoked directly on the dialog object with a null
                // sender, inside its own Ui.Answering so boxes raised while saving are answered
                // too.
                Ui.Answering(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty }),
                    box => DialogResult.Yes);
                return null;
            });
            Assert.Contains("数据已经成功导出!", said);
            Assert.True(new FileInfo(file).Length > 0);
            File.Delete(file);
            pick.Close();
        }
    }
}
