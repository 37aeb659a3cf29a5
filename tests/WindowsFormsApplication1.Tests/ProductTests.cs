using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Product;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Production: schedules (SC_PaiChan and its entry / batch windows), component lists
    /// (SC_WWSonList, SC_WWSonList2) and outsourcing orders (SC_MRPCreate, SC_WWToOrder).
    /// </summary>
    public class ProductTests
    {
        /// <summary>
        /// Shorthand for a named parameter; this SqlParameter constructor infers the database type
        /// from the value passed.
        /// </summary>
        private static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value);
        }

        /// <summary>
        /// A production workshop, a warehouse and item P whose BOM holds C1 (2 per 1) and the
        /// phantom V (1 per 1), whose own child C2 is used 3 per 2.
        /// </summary>
        private class Bom
        {
            /// <summary>
            /// Codes of the rows MakeBom writes; Dept is the 编号 the database gave the department,
            /// read back as text, and DeptName is the name the grids show.
            /// </summary>
            public string Dept, DeptName, Wh, P, C1, V, C2;
        }

        private static Bom MakeBom()
        {
            Bom b = new Bom();
            // A fresh name is needed because the department's 编号 is read back by name; a name from
            // an earlier run would make Scalar return that run's row.
            b.DeptName = Db.NewCode("车间");
            Db.Exec("insert into [系统_部门机构] ([部门名称],[机构类别],[是否生产部门]) values (@n,'部门','是')", P("@n", b.DeptName));
            b.Dept = Db.Scalar("select 编号 from [系统_部门机构] where 部门名称=@n", P("@n", b.DeptName));
            b.Wh = Db.NewCode("WH");
            // The warehouse code serves as its name too, and the warehouse is tied to the new
            // workshop.
            Db.Exec("insert into [系统_仓库资料] ([仓库编码],[仓库名称],[对应部门]) values (@c,@c,@d)", P("@c", b.Wh), P("@d", b.Dept));
            // P and C1 get 入库倒冲 as 供应方式, V gets 虚拟件 as 领料方式, which makes it the phantom, and C2
            // gets 领用.
            b.P = Item("P", "", "入库倒冲", b);
            b.C1 = Item("C", "", "入库倒冲", b);
            b.V = Item("V", "虚拟件", "", b);
            b.C2 = Item("C", "", "领用", b);
            // The arguments are quantity, base quantity and order: 10 of P needs 10 × 2 / 1 = 20
            // of C1 and 10 × 1 of V, whose 3 per 2 give 10 × 3 / 2 = 15 of C2.
            Relation(b.P, b.C1, 2, 1, 1);
            Relation(b.P, b.V, 1, 1, 2);
            Relation(b.V, b.C2, 3, 2, 1);
            return b;
        }

        /// <summary>
        /// Writes an in-house item (是否自制 is '是') kept in the BOM's warehouse and workshop; llfs
        /// goes to 领料方式 and gyfs to 供应方式.
        /// </summary>
        private static string Item(string prefix, string llfs, string gyfs, Bom b)
        {
            string code = Db.NewCode(prefix);
            Db.Exec("insert into [生产_货品物料] ([货品编码],[货品名称],[规格],[领料方式],[供应方式],[仓位],[生产车间],[是否自制]) values (@c,@n,'规格',@l,@g,@w,@d,'是')",
                P("@c", code), P("@n", "货品" + code), P("@l", llfs), P("@g", gyfs), P("@w", b.Wh), P("@d", b.Dept));
            return code;
        }

        /// <summary>
        /// One BOM line: num of child per baseNum of parent, at position order among the parent's
        /// children.
        /// </summary>
        private static void Relation(string parent, string child, double num, double baseNum, int order)
        {
            Db.Exec("insert into [生产_货品关系] ([父货品编码],[子货品编码],[数量],[基础数量],[顺序]) values (@p,@c,@n,@b,@o)",
                P("@p", parent), P("@c", child), P("@n", num), P("@b", baseNum), P("@o", order));
        }

        private static string MainPlan()
        {
            string plan = Db.NewCode("MP");
            // The plan is written approved (审核状态 1), not virtual and dated today; a test marks it
            // virtual afterwards where it needs one.
            Db.Exec("insert into [生产_主生产计划] ([主生产计划单号],[是否虚拟],[单据日期],[审核状态]) values (@c,'否',@d,1)", P("@c", plan), P("@d", DateTime.Today));
            return plan;
        }

        /// <summary>A schedule written directly, with its 排产 component rows.</summary>
        private static string Schedule(Bom b, string plan, double num, int sh)
        {
            string pc = Db.NewCode("PC");
            // sh becomes 审核状态: the edit tests pass 0, while the batch tests pass 1 and expect
            // these quantities to count as already processed.
            Db.Exec(@"insert into [人事_工资_排产控制] ([排产计划单号],[主生产计划],[货品编码],[数量],[开工日期],[完工日期],[部门],[入库仓位],[供应方式],[审核状态])
                      values (@pc,@plan,@hp,@n,@d,@d,@dept,@wh,'入库倒冲',@sh)",
                P("@pc", pc), P("@plan", plan), P("@hp", b.P), P("@n", num), P("@d", DateTime.Today), P("@dept", b.Dept), P("@wh", b.Wh), P("@sh", sh));
            // The component rows hold what the BOM gives for num, with the phantom already
            // resolved: 2 per unit of C1 and 1.5 per unit of C2, both with P as parent.
            Db.Exec("insert into [生产_子料用量] ([货品编码],[货品名称],[数量],[计划单号],[类型],[父货品编码]) values (@c,'',@n,@pc,'排产',@p)",
                P("@c", b.C1), P("@n", num * 2), P("@pc", pc), P("@p", b.P));
            Db.Exec("insert into [生产_子料用量] ([货品编码],[货品名称],[数量],[计划单号],[类型],[父货品编码]) values (@c,'',@n,@pc,'排产',@p)",
                P("@c", b.C2), P("@n", num * 1.5), P("@pc", pc), P("@p", b.P));
            return pc;
        }

        private static Dictionary<string, double> Components(string type, string plan)
        {
            // Sums by item, so several rows of one item become one entry and ToDictionary cannot
            // meet a duplicate key; an item with no rows is absent, which lets tests compare the
            // exact set.
            return Db.Query("select 货品编码, sum(数量) as 数量 from [生产_子料用量] where 类型=@t and 计划单号=@pc group by 货品编码", P("@t", type), P("@pc", plan))
                .Rows.Cast<DataRow>().ToDictionary(r => r["货品编码"].ToString(), r => Convert.ToDouble(r["数量"]));
        }

        private static SC_PaiChan OpenList()
        {
            // Logs in before the form is constructed, even when the test has made no Db call yet.
            Db.LoginAdmin();
            SC_PaiChan list = new SC_PaiChan();
            list.Show();
            return list;
        }

        /// <summary>
        /// Ui.Answering, with onBox's own failures kept from the timer (where they would leave the
        /// dialog open) and thrown afterwards.
        /// </summary>
        private static List<string> Answer(Action action, Func<Form, DialogResult?> onBox)
        {
            // Only the first failure is kept; later dialogs in the same action still get Cancel.
            Exception failed = null;
            List<string> said = Ui.Answering(action, f =>
            {
                try
                {
                    return onBox(f);
                }
                catch (Exception ex)
                {
                    failed = failed ?? ex;
                    // Cancel lets the action go on; the kept exception is rethrown below once
                    // Ui.Answering has returned.
                    return DialogResult.Cancel;
                }
            });
            // The exception from onBox stays reachable as the inner exception.
            if (failed != null) throw new InvalidOperationException("answering a dialog failed", failed);
            return said;
        }

        /// <summary>Answers frmSelectMainPlan by choosing plan, as a user double-clicking it would.</summary>
        private static DialogResult? ChoosePlan(Form f, string plan)
        {
            // Every other form gets null from here.
            if (f is frmSelectMainPlan)
            {
                DataGridView g = Ui.Find<DataGridView>(f, "gv1");
                // First throws when the plan is not listed, and Answer turns that into a test
                // failure.
                DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["主生产计划单号"].Value.ToString() == plan);
                // The choice is made by the dialog's own confirm handler with this row current,
                // not through the returned result.
                g.CurrentCell = row.Cells[0];
                Ui.Click(f, "button1_Click");
            }
            return null;
        }

        /// <summary>
        /// Ticks the rows whose column holds value. The current cell moves off the check box
        /// first: with EditOnEnter a check box being edited would write its old value back on save.
        /// </summary>
        private static void Tick(DataGridView g, string column, string value)
        {
            foreach (DataGridViewRow r in g.Rows)
            {
                // A null value ticks every row; otherwise rows with other text in the column are
                // skipped. ToString throws on an empty cell, so the column must be filled in every
                // row.
                if (value != null && r.Cells[column].Value.ToString() != value) continue;
                g.CurrentCell = r.Cells[column];
                r.Cells["选择"].Value = true;
            }
        }

        [Fact]
        public void NewScheduleExplodesItsBomThroughPhantoms()
        {
            Bom b = MakeBom();
            // virtualPlan is marked 是否虚拟 and has no 物料需求计划 rows; plan has P made in house (自制 10)
            // and C1 with 自制 0.
            string plan = MainPlan(), virtualPlan = MainPlan();
            Db.Exec("update [生产_主生产计划] set [是否虚拟]='是' where [主生产计划单号]=@m", P("@m", virtualPlan));
            Db.Exec("insert into [生产_物料需求计划] ([主生产计划],[货品编码],[顺序],[需求数量],[自制]) values (@m,@p,1,10,10),(@m,@c,2,20,0)", P("@m", plan), P("@p", b.P), P("@c", b.C1));
            SC_PaiChan list = OpenList();
            Ui.Click(list, "toolAdd_Click");
            // The entry window opens as a form owned by the list; Single fails if none or several
            // were opened.
            SC_PaiChanSingle single = list.OwnedForms.OfType<SC_PaiChanSingle>().Single();
            // the item pick offers every item on a virtual plan, only its in-house items on another
            string[] offered = null;
            // Records every code the item pick offers, then chooses P each time.
            Func<Form, DialogResult?> pick = f =>
            {
                if (!(f is frmGoodsInfo)) return null;
                DataGridView g = Ui.Find<DataGridView>(f, "gv1");
                offered = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["货品编码"].Value.ToString()).ToArray();
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["货品编码"].Value.ToString() == b.P).Cells[0];
                Ui.Click(f, "btnOK_Click");
                return null;
            };
            Answer(() => Ui.Click(single, "button3_Click_2"), f => ChoosePlan(f, virtualPlan));
            Answer(() => Ui.Click(single, "button3_Click_3"), pick);
            Assert.Contains(b.C1, offered);
            // On the ordinary plan the pick narrows to P alone, since C1's 自制 there is 0.
            Answer(() => Ui.Click(single, "button3_Click_2"), f => ChoosePlan(f, plan));
            Assert.Equal(plan, Ui.Find<TextBox>(single, "txtMainPlan").Text);
            Answer(() => Ui.Click(single, "button3_Click_3"), pick);
            Assert.Equal(new[] { b.P }, offered);
            // Choosing P fills its name from 货品名称.
            Assert.Equal("货品" + b.P, Ui.Find<TextBox>(single, "txtName").Text);
            Ui.Find<TextBox>(single, "txtNum").Text = "10";
            // workshop and warehouse picked from the keyboard, each confirmed with Enter
            ComboBox dept = Ui.Find<ComboBox>(single, "cmbDept"), wh = Ui.Find<ComboBox>(single, "txtRKCW");
            // the picked item brings its own warehouse
            Assert.Equal(b.Wh, wh.SelectedValue);
            // The workshop combo's values are ints, so the text 编号 is converted; the warehouse
            // combo takes the code string.
            dept.SelectedValue = Convert.ToInt32(b.Dept);
            Ui.PressEnter(dept);
            wh.SelectedValue = b.Wh;
            Ui.PressEnter(wh);
            // No message box is expected; the saved entry window is then disposed.
            Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));

            Assert.True(single.IsDisposed);
            DataTable pc = Db.Query("select 排产计划单号, 数量, 审核状态, 部门, 入库仓位 from [人事_工资_排产控制] where 货品编码=@p and 主生产计划=@plan", P("@p", b.P), P("@plan", plan));
            Assert.Equal(1, pc.Rows.Count);
            Assert.Equal(10.0, Convert.ToDouble(pc.Rows[0]["数量"]));
            // 部门 is read as text to match Dept, while 入库仓位 is compared as the raw value against
            // the code string.
            Assert.Equal(new object[] { b.Dept, b.Wh }, new[] { pc.Rows[0]["部门"].ToString(), pc.Rows[0]["入库仓位"] });
            Dictionary<string, double> son = Components("排产", pc.Rows[0]["排产计划单号"].ToString());
            // 10 of P gives 20 of C1 and, through V, 15 of C2; V itself gets no row.
            Assert.Equal(new Dictionary<string, double> { { b.C1, 20 }, { b.C2, 15 } }, son);
            // Scalar returns the first value; distinct makes it the only one when every component
            // row names P as parent.
            Assert.Equal(b.P, Db.Scalar("select distinct 父货品编码 from [生产_子料用量] where 计划单号=@pc", P("@pc", pc.Rows[0]["排产计划单号"].ToString())));
            list.Close();
        }

        [Fact]
        public void EditIsRefusedWhenWorkshopIssuesExceedTheRescaledNeed()
        {
            Bom b = MakeBom();
            // An unapproved schedule of 10, whose rows ask for 20 of C1 and 15 of C2.
            string pc = Schedule(b, MainPlan(), 10, 0);
            string ll = Db.NewCode("LL");
            // An approved 车间领料 issue of 15 of C1 booked against the schedule.
            Db.Exec("insert into [库存_领料主表] ([领料单号],[领料类型],[审核状态]) values (@l,'车间领料',1)", P("@l", ll));
            Db.Exec("insert into [库存_领料子表] ([领料单号],[货品编码],[数量],[计划单号]) values (@l,@c,15,@pc)", P("@l", ll), P("@c", b.C1), P("@pc", pc));
            SC_PaiChan list = OpenList();
            // The schedule number is handed to the list before toolEdit_Click opens the entry
            // window on P.
            list.returnBind2(pc);
            Ui.Click(list, "toolEdit_Click");
            SC_PaiChanSingle single = list.OwnedForms.OfType<SC_PaiChanSingle>().Single();
            Assert.Equal(b.P, Ui.Find<TextBox>(single, "txtCode").Text);

            // 5 rescales C1's need to 5 × 2 = 10, below the 15 issued, so the save is refused and
            // the shortfall grid appears.
            Ui.Find<TextBox>(single, "txtNum").Text = "5";
            string title = null;
            DataTable shown = null;
            Answer(() => Ui.Click(single, "button2_Click"), f =>
            {
                if (!(f is frmCommonGV)) return null;
                title = f.Text;
                shown = (DataTable)Ui.Find<DataGridView>(f, "gv1").DataSource;
                return DialogResult.OK;
            });
            Assert.Equal("已领物料大于调整后需领物料", title);
            Assert.Equal(b.C1, shown.Rows.Cast<DataRow>().Single()["货品编码"].ToString());
            Assert.Equal(10.0, Convert.ToDouble(shown.Rows[0]["调整后需领数量"]));
            Assert.False(single.IsDisposed);
            // The refused save changed neither the quantity nor the component rows.
            Assert.Equal("10", Db.Scalar("select 数量 from [人事_工资_排产控制] where 排产计划单号=@pc", P("@pc", pc)));
            Assert.Equal(20.0, Components("排产", pc)[b.C1]);

            // 8 needs 16 of C1, more than the 15 issued: saved, components rescaled
            Ui.Find<TextBox>(single, "txtNum").Text = "8";
            Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));
            Assert.True(single.IsDisposed);
            Assert.Equal("8", Db.Scalar("select 数量 from [人事_工资_排产控制] where 排产计划单号=@pc", P("@pc", pc)));
            // C2 is rescaled too: 8 × 1.5 = 12.
            Assert.Equal(new Dictionary<string, double> { { b.C1, 16 }, { b.C2, 12 } }, Components("排产", pc));
            list.Close();
        }

        [Fact]
        public void BatchFromMasterPlanSchedulesWhatIsLeftOfEachTickedItem()
        {
            Bom b = MakeBom();
            string plan = MainPlan();
            // A need of 100 for P; the approved schedule of 30 below leaves 70 to schedule.
            Db.Exec("insert into [生产_物料需求计划] ([主生产计划],[货品编码],[顺序],[需求数量],[自制]) values (@m,@p,1,100,100)", P("@m", plan), P("@p", b.P));
            Schedule(b, plan, 30, 1);
            SC_PaiChan list = OpenList();
            Ui.Click(list, "toolPlan_Click");
            // toolPlan_Click keeps its batch window in frmProductMain.sc_MainPlan, and the
            // toolSale_Click after it leaves that same window in place.
            SC_PaiChanAllSingle batch = Assert.IsType<SC_PaiChanAllSingle>(frmProductMain.sc_MainPlan);
            Ui.Click(list, "toolSale_Click");
            Assert.Same(batch, frmProductMain.sc_MainPlan);

            Answer(() => Ui.Click(batch, "button1_Click"), f => ChoosePlan(f, plan));
            DataGridView gv = Ui.Find<DataGridView>(batch, "gv1");
            DataGridViewRow row = gv.Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(b.DeptName, row.Cells["生产车间"].Value);
            // 已处理 shows, as text, the 30 already scheduled.
            Assert.Equal("30", row.Cells["已处理"].Value);
            // 全选 with the tick cell current (EditOnEnter has it in edit), as a user's click leaves it
            gv.CurrentCell = row.Cells["选择"];
            Ui.Click(batch, "button18_Click");
            // toolExcel_Click opens a BOM window; listing P there shows its direct children in 顺序
            // order, with V not exploded.
            Ui.Click(batch, "toolExcel_Click");
            SC_BOM bom = Application.OpenForms.OfType<SC_BOM>().Last();
            Ui.Find<TextBox>(bom, "txtCode").Text = b.P;
            Ui.Click(bom, "button1_Click");
            Assert.Equal(new[] { b.C1, b.V }, Ui.Find<DataGridView>(bom, "gv1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["子货品编码"].Value.ToString()));
            bom.Close();
            // Saving with no message disposes the batch window and clears sc_MainPlan.
            Assert.Empty(Ui.Answering(() => Ui.Click(batch, "toolSave_Click")));

            Assert.True(batch.IsDisposed);
            Assert.Null(frmProductMain.sc_MainPlan);
            // The new schedule is told apart from the directly written one by its quantity, 70.
            DataTable pc = Db.Query("select 排产计划单号, 数量, 部门, 审核状态 from [人事_工资_排产控制] where 主生产计划=@m and 数量=70", P("@m", plan));
            Assert.Equal(1, pc.Rows.Count);
            Assert.Equal(b.Dept, pc.Rows[0]["部门"].ToString());
            // 70 × 2 = 140 of C1 and 70 × 1.5 = 105 of C2.
            Assert.Equal(new Dictionary<string, double> { { b.C1, 140 }, { b.C2, 105 } }, Components("排产", pc.Rows[0]["排产计划单号"].ToString()));
            list.Close();
        }

        [Fact]
        public void BatchFromSalesOrdersSchedulesApprovedStartedLines()
        {
            Bom b = MakeBom();
            string so = Db.NewCode("SO");
            Db.Exec("insert into [销售_订单主表] ([订单号],[审核状态]) values (@o,1)", P("@o", so));
            // Three lines on an approved order: P for 40, started and with a 备注, C1 for 7 not
            // started, and C2 for 5 started.
            Db.Exec("insert into [销售_订单子表] ([销售单号],[存货编码],[订货数量],[交货日期],[启动状态],[备注]) values (@o,@p,40,@d,'启动','急')", P("@o", so), P("@p", b.P), P("@d", DateTime.Today));
            Db.Exec("insert into [销售_订单子表] ([销售单号],[存货编码],[订货数量],[交货日期],[启动状态]) values (@o,@p,7,@d,'未启动')", P("@o", so), P("@p", b.C1), P("@d", DateTime.Today));
            Db.Exec("insert into [销售_订单子表] ([销售单号],[存货编码],[订货数量],[交货日期],[启动状态]) values (@o,@p,5,@d,'启动')", P("@o", so), P("@p", b.C2), P("@d", DateTime.Today));
            // The P line's 编号 is matched later against 来源编号 of the schedule made from it.
            string line = Db.Scalar("select 编号 from [销售_订单子表] where 销售单号=@o and 存货编码=@p", P("@o", so), P("@p", b.P));
            SC_PaiChan list = OpenList();
            Ui.Click(list, "toolSale_Click");
            SC_PaiChanAllSingle2 batch = Assert.IsType<SC_PaiChanAllSingle2>(frmProductMain.sc_MainPlan);
            Ui.Find<TextBox>(batch, "txtXXDH").Text = so;
            Ui.Click(batch, "button1_Click_1");
            DataGridView gv = Ui.Find<DataGridView>(batch, "gv1");
            // Only started lines are listed; both sides are sorted, so the grid's order does not
            // matter.
            Assert.Equal(new[] { b.P, b.C2 }.OrderBy(x => x), gv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["货品编码"].Value.ToString()).OrderBy(x => x));
            // 全选 with the first tick cell current (EditOnEnter has it in edit): both are scheduled
            gv.CurrentCell = gv.Rows[0].Cells["选择"];
            Ui.Click(batch, "button18_Click");
            Assert.Empty(Ui.Answering(() => Ui.Click(batch, "toolSave_Click")));
            // One schedule per ticked line, each carrying the order number.
            Assert.Equal("2", Db.Scalar("select count(*) from [人事_工资_排产控制] where 销售订单=@o", P("@o", so)));

            Assert.True(batch.IsDisposed);
            Assert.Null(frmProductMain.sc_MainPlan);
            DataTable pc = Db.Query("select 排产计划单号, 数量, 销售订单, 销售订单备注, 入库仓位 from [人事_工资_排产控制] where 来源编号=@l", P("@l", line));
            Assert.Equal(1, pc.Rows.Count);
            // The line's 40 carries over, the item's warehouse becomes 入库仓位, and 40 of P gives 80
            // of C1 and 60 of C2.
            Assert.Equal(40.0, Convert.ToDouble(pc.Rows[0]["数量"]));
            Assert.Equal(so, pc.Rows[0]["销售订单"]);
            Assert.Equal(b.Wh, pc.Rows[0]["入库仓位"]);
            Assert.Equal(new Dictionary<string, double> { { b.C1, 80 }, { b.C2, 60 } }, Components("排产", pc.Rows[0]["排产计划单号"].ToString()));

            // the scheduled line is no longer offered
            list.Close();
            list = OpenList();
            Ui.Click(list, "toolSale_Click");
            batch = (SC_PaiChanAllSingle2)frmProductMain.sc_MainPlan;
            Ui.Find<TextBox>(batch, "txtXXDH").Text = so;
            Ui.Click(batch, "button1_Click_1");
            Assert.Equal(0, Ui.Find<DataGridView>(batch, "gv1").Rows.Count);
            batch.Close();
            list.Close();
        }

        [Fact]
        public void ComponentListOfAScheduleIsEditedAndSaved()
        {
            Bom b = MakeBom();
            string c3 = Item("C", "", "领用", b);
            string pc = Db.NewCode("PC");
            // A schedule written without component rows, so its list starts from the BOM and
            // reports it was never saved.
            Db.Exec(@"insert into [人事_工资_排产控制] ([排产计划单号],[主生产计划],[货品编码],[数量],[开工日期],[完工日期],[部门],[审核状态]) values (@pc,'',@p,10,@d,@d,@dept,1)",
                P("@pc", pc), P("@p", b.P), P("@d", DateTime.Today), P("@dept", b.Dept));
            SC_PaiChan list = OpenList();
            list.returnBind2(pc);
            Ui.Click(list, "toolSon_Click");
            SC_WWSonList son = list.OwnedForms.OfType<SC_WWSonList>().Single();
            Assert.Equal("保存状态:从未保存", Ui.Find<Label>(son, "lblZB").Text);
            Assert.True(Ui.Find<Button>(son, "btnSave").Enabled);
            DataGridView gv = Ui.Find<DataGridView>(son, "gv1");
            Func<string, DataGridViewRow> rowOf = code => gv.Rows.Cast<DataGridViewRow>().Single(r => code.Equals(r.Cells["货品编码"].Value));
            // Needs are shown as text: 10 × 2 for C1 and 10 × 1.5 for C2.
            Assert.Equal("20", rowOf(b.C1).Cells["需领"].Value);
            Assert.Equal("15", rowOf(b.C2).Cells["需领"].Value);

            Report.RP_Stock_All[] printed = null;
            // button2_Click prints; the CM_Print1 dialog is caught to read the rows handed to it.
            Answer(() => Ui.Click(son, "button2_Click"), f =>
            {
                if (!(f is CM_Print1)) return null;
                printed = (Report.RP_Stock_All[])((CM_Print1)f).myObj;
                return DialogResult.OK;
            });
            // Only C1 reaches the print, with 20, 0 and 20 as 数量1, 数量2 and 金额.
            Assert.Equal(new[] { b.C1 + " 20 0 20" }, printed.Select(x => x.货品编码 + " " + x.数量1 + " " + x.数量2 + " " + x.金额));

            DataGridViewRow r2 = rowOf(b.C2);
            // Ui.Type returns true when the edit went through; a base use of 6 on a schedule of 10
            // gives 60, shown with two decimals.
            Assert.True(Ui.Type(r2.Cells["基本用量"], "6"));
            Assert.Equal("60.00", r2.Cells["需领"].Value);
            DataGridViewRow r1 = rowOf(b.C1);
            // Typing c3 over C1's code replaces the item in that row: its name is looked up and
            // its need becomes 10, the schedule's quantity.
            Assert.True(Ui.Type(r1.Cells["货品编码"], c3));
            Assert.Equal("货品" + c3, r1.Cells["货品名称"].Value);
            Assert.Equal("10", r1.Cells["需领"].Value);

            List<string> said = Ui.Answering(() => Ui.Click(son, "button1_Click"));
            Assert.Equal(new[] { "保存成功!" }, said);
            // After the save C1 is gone, and c3 and C2 hold the edited needs.
            Assert.Equal(new Dictionary<string, double> { { c3, 10 }, { b.C2, 60 } }, Components("排产", pc));
            // c3's row takes the item's own 仓位, the BOM warehouse.
            Assert.Equal(b.Wh, Db.Scalar("select 仓位 from [生产_子料用量] where 计划单号=@pc and 货品编码=@c", P("@pc", pc), P("@c", c3)));
            son.Close();
            list.Close();
        }

        [Fact]
        public void OutsourcingOrdersAreMadeOnePerSupplier()
        {
            Bom b = MakeBom();
            // A second item for outsourcing, using C1 at 1 per 1.
            string w2 = Item("W", "", "", b);
            Relation(w2, b.C1, 1, 1, 1);
            // a fractional use with no 基础数量, read as 1 per unit
            Db.Exec("insert into [生产_货品关系] ([父货品编码],[子货品编码],[数量],[基础数量],[顺序]) values (@p,@c,0.4,null,2)", P("@p", w2), P("@c", b.C2));
            string s1 = Supplier(), s2 = Supplier();
            string plan = MainPlan();
            // 委外 needs of 10 for P and 4 for w2 on the same plan.
            Db.Exec("insert into [生产_物料需求计划] ([主生产计划],[货品编码],[顺序],[需求数量],[委外]) values (@m,@p,1,10,10)", P("@m", plan), P("@p", b.P));
            Db.Exec("insert into [生产_物料需求计划] ([主生产计划],[货品编码],[顺序],[需求数量],[委外]) values (@m,@p,2,4,4)", P("@m", plan), P("@p", w2));
            Db.LoginAdmin();
            SC_MRPCreate mrp = new SC_MRPCreate();
            mrp.Show();
            Ui.Find<ComboBox>(mrp, "cmbMainPlan").SelectedValue = plan;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted, which fires
            // only on user action, so its handler is called directly.
            Ui.Click(mrp, "cmbMainPlan_SelectionChangeCommitted");
            DataGridView gv = Ui.Find<DataGridView>(mrp, "gv1");
            Assert.Equal(2, gv.Rows.Count);
            // A null value ticks both rows.
            Tick(gv, "货品编码", null);
            Ui.Click(mrp, "toolWW_Click");
            SC_WWToOrder ww = mrp.OwnedForms.OfType<SC_WWToOrder>().Single();
            DataGridView wg = Ui.Find<DataGridView>(ww, "gv1");
            Assert.Equal(new[] { b.P, w2 }, wg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["货品编码"].Value.ToString()));
            // The first supplier is chosen through the supplier dialog.
            PickSupplier(ww, wg, 0, s1);
            // the second supplier typed into its cell
            Assert.True(Ui.Type(wg.Rows[1].Cells["供应商编码"], s2));
            Assert.Empty(Ui.Answering(() => Ui.Click(ww, "button2_Click")));

            Assert.True(ww.IsDisposed);
            // One 委外 order is expected per supplier on the plan.
            DataTable orders = Db.Query("select 订单编号, 供应商编码 from [采购_订单主表] where 主生产计划=@m and 订单类型='委外' order by 供应商编码", P("@m", plan));
            Assert.Equal(new[] { s1, s2 }.OrderBy(x => x), orders.Rows.Cast<DataRow>().Select(r => r["供应商编码"].ToString()));
            string o1 = orders.Rows.Cast<DataRow>().Single(r => r["供应商编码"].ToString() == s1)["订单编号"].ToString();
            string o2 = orders.Rows.Cast<DataRow>().Single(r => r["供应商编码"].ToString() == s2)["订单编号"].ToString();
            Assert.Equal(b.P, Db.Scalar("select 货品编码 from [采购_订单子表] where 订单编号=@o", P("@o", o1)));
            // w2's 4 go to the second supplier's order.
            Assert.Equal("4", Db.Scalar("select 采购数量 from [采购_订单子表] where 订单编号=@o and 货品编码=@p", P("@o", o2), P("@p", w2)));
            // o1 takes P's 10: 20 of C1 and, through the phantom, 15 of C2.
            Assert.Equal(new Dictionary<string, double> { { b.C1, 20 }, { b.C2, 15 } }, Components("委外", o1));
            // o2 takes w2's 4: 4 of C1 and 4 × 0.4 = 1.6 of C2, the missing base quantity counting
            // as 1.
            Assert.Equal(new Dictionary<string, double> { { b.C1, 4 }, { b.C2, 1.6 } }, Components("委外", o2));

            // the order's component list opens from the plan's orders
            DataGridView orderGrid = Ui.Find<DataGridView>(mrp, "gv2");
            Assert.Equal(2, orderGrid.Rows.Count);
            orderGrid.CurrentCell = orderGrid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["订单编号"].Value.ToString() == o1).Cells[0];
            Ui.Click(mrp, "toolSon_Click");
            SC_WWSonList2 son = mrp.OwnedForms.OfType<SC_WWSonList2>().Single();
            DataGridView sg = Ui.Find<DataGridView>(son, "gv1");
            // Rows with no code are skipped, and C1's row is sorted first, so the grid's order
            // does not matter.
            Assert.Equal(new[] { b.C1 + "=20", b.C2 + "=15" }, sg.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["货品编码"].Value != null)
                .Select(r => r.Cells["货品编码"].Value + "=" + r.Cells["需领"].Value).OrderBy(x => x == b.C1 + "=20" ? 0 : 1));
            DataGridViewRow c1 = sg.Rows.Cast<DataGridViewRow>().Single(r => b.C1.Equals(r.Cells["货品编码"].Value));
            // A base use of 3 on o1's 10 gives 30.00.
            Assert.True(Ui.Type(c1.Cells["基本用量"], "3"));
            Assert.Equal("30.00", c1.Cells["需领"].Value);
            son.Close();
            mrp.Close();
        }

        private static string Supplier()
        {
            string code = Db.NewCode("S");
            // An approved supplier with a fresh code; its name is 供应商 plus the code.
            Db.Exec("insert into [采购_供应商档案] ([供应商编码],[供应商名称],[审核状态]) values (@c,@n,1)", P("@c", code), P("@n", "供应商" + code));
            return code;
        }

        private static void PickSupplier(SC_WWToOrder ww, DataGridView wg, int row, string supplier)
        {
            // Making the supplier cell of the given row current decides where the dialog's pick
            // lands, as the assertion below checks.
            wg.CurrentCell = wg.Rows[row].Cells["供应商编码"];
            Answer(() => Ui.Click(ww, "btnShow_Click"), f =>
            {
                if (f is frmSuppliersInfo)
                {
                    DataGridView g = Ui.Find<DataGridView>(f, "gv1");
                    // The supplier code is looked up in the first column of the dialog's grid.
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == supplier).Cells[0];
                    Ui.Click(f, "button7_Click");
                }
                return null;
            });
            Assert.Equal(supplier, wg.Rows[row].Cells["供应商编码"].Value);
        }

        [Fact]
        public void BatchRefusesNothingTickedAndQuantitiesAlreadyScheduled()
        {
            Bom b = MakeBom();
            string plan = MainPlan();
            // A need of 30, all of it covered by the approved schedule of 30.
            Db.Exec("insert into [生产_物料需求计划] ([主生产计划],[货品编码],[顺序],[需求数量],[自制]) values (@m,@p,1,30,30)", P("@m", plan), P("@p", b.P));
            Schedule(b, plan, 30, 1);
            SC_PaiChan list = OpenList();
            Ui.Click(list, "toolPlan_Click");
            SC_PaiChanAllSingle batch = (SC_PaiChanAllSingle)frmProductMain.sc_MainPlan;
            // getReturnMyPlan loads the plan's rows into the batch grid without going through the
            // plan dialog.
            batch.getReturnMyPlan(plan);
            // With nothing ticked, the save is refused before the quantity check.
            Assert.Equal(new[] { "请选择记录!" }, Ui.Answering(() => Ui.Click(batch, "toolSave_Click")));
            Tick(Ui.Find<DataGridView>(batch, "gv1"), "货品编码", b.P);
            // Once P is ticked, 30 scheduled out of 30 needed leaves nothing, so the save is
            // refused again.
            Assert.Equal(new[] { "货品[货品" + b.P + "]排产数量小于或等于已处理数量,不允许操作!" }, Ui.Answering(() => Ui.Click(batch, "toolSave_Click")));
            Assert.False(batch.IsDisposed);
            // Only the schedule written above exists for the plan.
            Assert.Equal("1", Db.Scalar("select count(*) from [人事_工资_排产控制] where 主生产计划=@m", P("@m", plan)));
            batch.Close();
            // Closing the batch window also clears sc_MainPlan.
            Assert.Null(frmProductMain.sc_MainPlan);
            list.Close();
        }

        [Fact]
        public void EditIsRefusedWhenMoreWasTransferredThanTheNewQuantity()
        {
            Bom b = MakeBom();
            string pc = Schedule(b, MainPlan(), 10, 0);
            string db = Db.NewCode("DB");
            Db.Exec("insert into [库存_调拨主表] ([调拨单号],[审核状态]) values (@d,1)", P("@d", db));
            // An approved transfer of 6 of P booked against the schedule.
            Db.Exec("insert into [库存_调拨子表] ([调拨单号],[货品编码],[数量],[排产计划单号]) values (@d,@p,6,@pc)", P("@d", db), P("@p", b.P), P("@pc", pc));
            SC_PaiChan list = OpenList();
            list.returnBind2(pc);
            Ui.Click(list, "toolEdit_Click");
            SC_PaiChanSingle single = list.OwnedForms.OfType<SC_PaiChanSingle>().Single();
            Ui.Find<TextBox>(single, "txtNum").Text = "5";
            // 5 is below the 6 transferred, so the save is refused with both figures in the
            // message.
            Assert.Equal(new[] { "移交数量[6,已审],当前数量[5],不允许保存!" }, Ui.Answering(() => Ui.Click(single, "button2_Click")));
            Assert.Equal("10", Db.Scalar("select 数量 from [人事_工资_排产控制] where 排产计划单号=@pc", P("@pc", pc)));
            Ui.Find<TextBox>(single, "txtNum").Text = "0";
            // A quantity of zero is refused by its own check.
            Assert.Equal(new[] { "请输入排产数量!" }, Ui.Answering(() => Ui.Click(single, "button2_Click")));
            single.Close();
            list.Close();
        }

        [Fact]
        public void OutsourcingOrderIsRefusedWhileALineHasNoSupplier()
        {
            Bom b = MakeBom();
            string plan = MainPlan();
            Db.LoginAdmin();
            SC_MRPCreate mrp = new SC_MRPCreate();
            mrp.Show();
            // SC_WWToOrder is given the item, quantity and plan directly and is owned by the MRP
            // window, without going through toolWW_Click.
            SC_WWToOrder ww = new SC_WWToOrder();
            ww.hps = b.P;
            ww.nums = "3";
            ww.mainPlan = plan;
            ww.Owner = mrp;
            ww.Show();
            // Its only line has no supplier, so the save is refused.
            Assert.Equal(new[] { "请输入供应商!" }, Ui.Answering(() => Ui.Click(ww, "button2_Click")));
            Assert.False(ww.IsDisposed);
            // No order was written for the plan.
            Assert.Equal("0", Db.Scalar("select count(*) from [采购_订单主表] where 主生产计划=@m", P("@m", plan)));
            ww.Close();
            mrp.Close();
        }
    }
}
