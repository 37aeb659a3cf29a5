/*
 * Drives the purchase-return slip ST_ArrivalBackSingle through its list window ST_Arrival and
 * checks the rows it writes. Arrived seeds a supplier, a warehouse, an item, an approved purchase
 * order and an approved arrival of 10 at price 2.5, plus a stock level. OpenList logs in as admin
 * and shows the list, NewSlip adds a slip, chooses the supplier and picks arrival lines, SaveNew
 * saves it and returns its number, and Edit reopens a saved slip from the list. Stock, Status and
 * Log read back the stock level, the approval status and the stock-movement lines the assertions
 * check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Report;
using WindowsFormsApplication1.Stock;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// 物料退货单 (ST_ArrivalBackSingle) as its list ST_Arrival opens it: lines picked from the
    /// supplier's approved arrivals, save, approve (with and without shortage), un-approve, print.
    /// </summary>
    public class StockArrivalTests
    {
        /// <summary>
        /// The codes of one seeded scenario. OrderLine is the 编号 the database assigned to the order
        /// line, read back after the insert.
        /// </summary>
        private class Data
        {
            public string Supplier, Warehouse, Item, Order, OrderLine;
        }

        private static SqlParameter P(string name, object value)
        {
            // null becomes DBNull.Value, because SqlClient treats a parameter whose Value is null
            // as not supplied. Arrived relies on this to store an empty 仓位.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>A supplier who delivered 10 of an item (order price 2.5) into a warehouse holding `stock` of it.</summary>
        private static Data Arrived(double stock, bool itemHasWarehouse = true)
        {
            Data d = new Data { Supplier = Db.NewCode("GY"), Warehouse = Db.NewCode("CK"), Item = Db.NewCode("HP"), Order = Db.NewCode("CG") };
            string arrival = Db.NewCode("DH");
            Db.Exec("insert into [采购_供应商档案] ([供应商编码],[供应商名称],[审核状态]) values (@s,@n,1)", P("@s", d.Supplier), P("@n", "供应商" + d.Supplier));
            Db.Exec("insert into [系统_仓库资料] ([仓库编码],[仓库名称]) values (@w,@n)", P("@w", d.Warehouse), P("@n", "仓库" + d.Warehouse));
            // With itemHasWarehouse false the item gets a null 仓位. The save test that passes false
            // expects the picked line to have no warehouse, even though the arrival line has one.
            Db.Exec("insert into [生产_货品物料] ([货品编码],[货品名称],[规格],[仓位]) values (@h,'退货料','规格A',@w)", P("@h", d.Item), P("@w", itemHasWarehouse ? d.Warehouse : null));
            Db.Exec("insert into [采购_订单主表] ([订单编号],[供应商编码],[审核状态]) values (@o,@s,1)", P("@o", d.Order), P("@s", d.Supplier));
            Db.Exec("insert into [采购_订单子表] ([订单编号],[货品编码],[采购数量],[单价]) values (@o,@h,10,2.5)", P("@o", d.Order), P("@h", d.Item));
            // The generated order-line key is kept so tests can compare the slip's 采购订单子编码 against
            // it.
            d.OrderLine = Db.Scalar("select [编号] from [采购_订单子表] where [订单编号]=@o", P("@o", d.Order));
            Db.Exec("insert into [库存_到货主表] ([到货单号],[供应商],[审核状态]) values (@a,@s,1)", P("@a", arrival), P("@s", d.Supplier));
            Db.Exec("insert into [库存_到货子表] ([到货单号],[货品编码],[数量],[单价],[采购订单],[采购订单子编码],[仓位]) values (@a,@h,10,2.5,@o,@l,@w)",
                P("@a", arrival), P("@h", d.Item), P("@o", d.Order), P("@l", d.OrderLine), P("@w", d.Warehouse));
            // This is the stock approval deducts from. With 20 a return of 10 fits; with 3 it
            // falls short and triggers the shortage list.
            Db.Exec("insert into [库存_现存量] ([货品编码],[仓库编号],[数量]) values (@h,@w,@q)", P("@h", d.Item), P("@w", d.Warehouse), P("@q", stock));
            return d;
        }

        private static ST_Arrival OpenList()
        {
            Db.LoginAdmin();
            ST_Arrival list = new ST_Arrival();
            list.Show();
            return list;
        }

        private static ST_ArrivalBackSingle Open(ST_Arrival list, string handler)
        {
            Ui.Click(list, handler);
            // The handler opens the slip as a form owned by the list. The newest owned slip that
            // is not disposed is taken as the one just opened.
            return list.OwnedForms.OfType<ST_ArrivalBackSingle>().Last(f => !f.IsDisposed);
        }

        private static void ChooseSupplier(ST_ArrivalBackSingle slip, string supplier)
        {
            // button2_Click_1 opens frmSuppliersInfo. There the code is typed into txtCode and
            // button6_Click runs the search. If gv1 stays empty the dialog is cancelled; otherwise
            // button7_Click confirms the supplier.
            Ui.Answering(() => Ui.Click(slip, "button2_Click_1"), f =>
            {
                if (f is frmSuppliersInfo)
                {
                    Ui.Find<TextBox>(f, "txtCode").Text = supplier;
                    Ui.Click(f, "button6_Click");
                    if (Ui.Find<DataGridView>(f, "gv1").Rows.Count == 0) return DialogResult.Cancel;
                    Ui.Click(f, "button7_Click");
                }
                return null;
            });
        }

        /// <summary>A new slip: supplier through frmSuppliersInfo, every arrival line through ST_ArrivalSelect.</summary>
        private static ST_ArrivalBackSingle NewSlip(ST_Arrival list, Data d, bool pickArrivals = true)
        {
            ST_ArrivalBackSingle slip = Open(list, "toolAdd_Click");
            ChooseSupplier(slip, d.Supplier);
            if (!pickArrivals) return slip;
            // Guards against a second pick: if ST_ArrivalSelect opens again after lines were
            // taken, it is cancelled, as it is when it offers no rows.
            bool picked = false;
            Ui.Answering(() => Ui.Click(slip, "button1_Click"), f =>
            {
                if (f is ST_ArrivalSelect)
                {
                    DataGridView gv = Ui.Find<DataGridView>(f, "gv1");
                    if (gv.Rows.Count == 0 || picked) return DialogResult.Cancel;
                    picked = true;
                    // 全选 with the first tick cell current, as a user's click leaves it; 确定
                    // from the dialog's own loop, so a box it opens is answered
                    gv.CurrentCell = gv.Rows[0].Cells["选择"];
                    Ui.Click(f, "button11_Click");
                    f.BeginInvoke(new Action(() => Ui.Click(f, "button2_Click")));
                }
                return null;
            });
            return slip;
        }

        private static string SaveNew(ST_Arrival list, Data d)
        {
            ST_ArrivalBackSingle slip = NewSlip(list, d);
            // The number is read before saving, because a successful save closes the slip, which
            // the IsDisposed check then confirms.
            string no = Ui.Find<TextBox>(slip, "txtDH").Text;
            Assert.Empty(Ui.Answering(() => Ui.Click(slip, "button2_Click")));
            Assert.True(slip.IsDisposed);
            return no;
        }

        private static ST_ArrivalBackSingle Edit(ST_Arrival list, string no)
        {
            DataGridView gv = Ui.Find<DataGridView>(list, "gv1");
            // Makes the row with this 退货单号 current, so toolUpdate_Click opens that slip for
            // editing.
            gv.CurrentCell = gv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["退货单号"].Value.ToString() == no).Cells["退货单号"];
            return Open(list, "toolUpdate_Click");
        }

        private static double Stock(Data d)
        {
            return Convert.ToDouble(Db.Scalar("select [数量] from [库存_现存量] where [货品编码]=@h and [仓库编号]=@w", P("@h", d.Item), P("@w", d.Warehouse)));
        }

        private static string Status(string no)
        {
            return Db.Scalar("select [审核状态] from [库存_采购退货主表] where [退货单号]=@n", P("@n", no));
        }

        private static DataTable Log(string no)
        {
            return Db.Query("select [货品编码],[数量],[仓位],[出库还是入库] from [库存_出入库子表] where [出入库单号]=@n and [业务类型]='物料退货'", P("@n", no));
        }

        /// <summary>Runs action under the stocktake lock (IsSuoDing reads the first 库存_初始设置 row), then restores the rows.</summary>
        private static T Locked<T>(Func<T> action)
        {
            // Keeps 编号 and 是否盘点 of every row, so each row can be restored to its own value
            // afterwards.
            DataTable before = Db.Query("select [编号],[是否盘点] from [库存_初始设置]");
            Db.Exec("update [库存_初始设置] set [是否盘点]='是'");
            // On an empty table the update changes nothing, so one row is inserted to set the
            // lock; finally deletes it again.
            if (before.Rows.Count == 0) Db.Exec("insert into [库存_初始设置] ([是否盘点]) values ('是')");
            try
            {
                return action();
            }
            finally
            {
                if (before.Rows.Count == 0) Db.Exec("delete from [库存_初始设置]");
                foreach (DataRow r in before.Rows)
                {
                    // Restoring row by row keeps rows that had differing 是否盘点 values.
                    Db.Exec("update [库存_初始设置] set [是否盘点]=@v where [编号]=@id", P("@v", r["是否盘点"]), P("@id", r["编号"]));
                }
            }
        }

        /// <summary>Picks the warehouse of a line in 选择仓位 (it acts on a change of the box, so it is cleared on the empty new row first).</summary>
        private static void ChooseWarehouse(ST_ArrivalBackSingle slip, int row, string warehouse)
        {
            DataGridView gv = Ui.Find<DataGridView>(slip, "gv1");
            ComboBox cmbCW = Ui.Find<ComboBox>(slip, "cmbCW");
            gv.CurrentCell = gv.Rows[gv.Rows.Count - 1].Cells["数量"];
            cmbCW.SelectedIndex = -1;
            // Returning to the target row before setting SelectedValue makes the choice apply to
            // that line.
            gv.CurrentCell = gv.Rows[row].Cells["数量"];
            cmbCW.SelectedValue = warehouse;
        }

        /// <summary>Clicks the "..." of the current line and picks `item` in frmGoodsInfo; returns the items it offered.</summary>
        private static string[] PickGoods(ST_ArrivalBackSingle slip, string item)
        {
            string[] offered = null;
            Ui.Answering(() => Ui.Click(slip, "btnShow_Click"), f =>
            {
                if (!(f is frmGoodsInfo)) return null;
                DataGridView goods = Ui.Find<DataGridView>(f, "gv1");
                // Records every code the picker lists, in grid order, for the tests to compare
                // against.
                offered = goods.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["货品编码"].Value.ToString()).ToArray();
                // If the wanted item is not offered, the picker is cancelled and the line stays
                // unchanged.
                if (!offered.Contains(item)) return DialogResult.Cancel;
                goods.CurrentCell = goods.Rows[Array.IndexOf(offered, item)].Cells["货品编码"];
                Ui.Click(f, "btnOK_Click");
                return null;
            });
            return offered;
        }

        [Fact]
        public void SaveWritesTheSlipWithTheLinesPickedFromTheSuppliersArrivals()
        {
            Data d = Arrived(20);
            ST_Arrival list = OpenList();
            try
            {
                string no = SaveNew(list, d);
                Assert.Matches("^[0-9]{9}$", no);
                DataTable head = Db.Query("select [供应商],[创建人],[审核状态] from [库存_采购退货主表] where [退货单号]=@n", P("@n", no));
                // 审核状态 0 is the unapproved state, and 创建人 is the logged-in admin.
                Assert.Equal(new object[] { d.Supplier, "admin", 0 }, head.Rows[0].ItemArray);
                DataTable lines = Db.Query("select [货品编码],[数量],[采购订单],[采购订单子编码],[仓位] from [库存_采购退货子表] where [退货单号]=@n", P("@n", no));
                Assert.Single(lines.Rows);
                // The quantity defaults to the full 10 arrived and reads back as decimal. The
                // order and order-line keys are carried over from the arrival line.
                Assert.Equal(new object[] { d.Item, 10m, d.Order, d.OrderLine, d.Warehouse }, lines.Rows[0].ItemArray);

                // frmQuery's condition filters the list
                list.QueryTJ = "退货单号 = '" + no + "'";
                list.bind();
                Assert.Equal(1, Ui.Find<DataGridView>(list, "gv1").Rows.Count);
                // editing the slip reloads the line, and the picker no longer offers it
                ST_ArrivalBackSingle slip = Edit(list, no);
                DataGridViewRow line = Ui.Find<DataGridView>(slip, "gv1").Rows[0];
                // The amount 25 is 2.5 × 10; 采购子编号 keeps the order-line key.
                Assert.Equal(new[] { d.Item, "2.5", "25", d.OrderLine }, new[] { "货品编码", "单价", "金额", "采购子编号" }.Select(c => Convert.ToString(line.Cells[c].Value)).ToArray());
                int offered = -1;
                Ui.Answering(() => Ui.Click(slip, "button1_Click"), f =>
                {
                    if (!(f is ST_ArrivalSelect)) return null;
                    offered = Ui.Find<DataGridView>(f, "gv1").Rows.Count;
                    return DialogResult.Cancel;
                });
                Assert.Equal(0, offered);
                // 现存量 of the line per warehouse
                object[] onHand = null;
                Ui.Answering(() => Ui.Click(slip, "lblXCL_Click"), f =>
                {
                    if (!(f is frmSelectXCL)) return null;
                    onHand = Ui.Find<DataGridView>(f, "gv1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["仓库编码"].Value + ":" + Convert.ToDouble(r.Cells["现存量"].Value)).ToArray();
                    return DialogResult.OK;
                });
                // Only the seeded warehouse holds the item, with the 20 put in by Arrived.
                Assert.Equal(new object[] { d.Warehouse + ":20" }, onHand);
                // another supplier clears the lines
                ChooseSupplier(slip, d.Supplier);
                // Choosing a supplier again, here the same one, leaves only the grid's empty new
                // row, so the picked line is gone.
                Assert.Equal(1, Ui.Find<DataGridView>(slip, "gv1").Rows.Count);
                slip.Close();
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void ApproveTakesTheTypedQuantityOutOfStockAndLogsIt()
        {
            Data d = Arrived(20);
            ST_Arrival list = OpenList();
            try
            {
                // 4 of the 10 arrived, typed into the line; the empty new line's 数量 stays locked
                ST_ArrivalBackSingle slip = NewSlip(list, d);
                DataGridView gv = Ui.Find<DataGridView>(slip, "gv1");
                Assert.False(Ui.Type(gv.Rows[gv.Rows.Count - 1].Cells["数量"], "1"));
                Assert.True(Ui.Type(gv.Rows[0].Cells["数量"], "4"));
                Assert.True(Ui.Type(gv.Rows[0].Cells["备注"], "部分退"));
                string no = Ui.Find<TextBox>(slip, "txtDH").Text;
                Assert.Empty(Ui.Answering(() => Ui.Click(slip, "button2_Click")));
                Assert.Equal(new object[] { 4m, "部分退" }, Db.Query("select [数量],[备注] from [库存_采购退货子表] where [退货单号]=@n", P("@n", no)).Rows[0].ItemArray);
                slip = Edit(list, no);
                Assert.Empty(Ui.Answering(() => Ui.Click(slip, "btnCheck_Click")));
                Assert.Equal("1", Status(no));
                // 20 in stock minus the 4 returned leaves 16, not 10: approval takes the typed
                // quantity, not the arrived one.
                Assert.Equal(16, Stock(d));
                DataTable log = Log(no);
                Assert.Single(log.Rows);
                // The log holds one 出库 line with the quantity as the double 4.0 and the line's
                // warehouse.
                Assert.Equal(new object[] { d.Item, 4.0, d.Warehouse, "出库" }, log.Rows[0].ItemArray);
                slip.Close();
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void ApproveWithTooLittleStockListsTheShortageAndTakesNothing()
        {
            // Only 3 in stock against a return of the full 10 arrived.
            Data d = Arrived(3);
            ST_Arrival list = OpenList();
            try
            {
                string no = SaveNew(list, d);
                ST_ArrivalBackSingle slip = Edit(list, no);
                int shown = -1;
                Ui.Answering(() => Ui.Click(slip, "btnCheck_Click"), f =>
                {
                    if (!(f is frmKCBZInfo)) return null;
                    shown = Ui.Find<DataGridView>(f, "gv1").Rows.Count;
                    return DialogResult.OK;
                });
                Assert.True(shown > 0);
                DataTable shortage = Db.Query("select [仓位],[需求数量],[当前仓现存量],[全厂数量] from [temp_临时库存不足] where [创建人]='admin' and [货品编码]=@h", P("@h", d.Item));
                // The shortage row holds the needed 10, the 3 in this warehouse and 3 across all
                // warehouses, filed under the approving admin.
                Assert.Equal(new object[] { d.Warehouse, 10.0, 3.0, 3.0 }, shortage.Rows[0].ItemArray);
                // Nothing is applied: the slip stays unapproved, stock stays 3 and no log line is
                // written.
                Assert.Equal("0", Status(no));
                Assert.Equal(3, Stock(d));
                Assert.Empty(Log(no).Rows);
                slip.Close();
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void UnapprovePutsTheStockBackAndRemovesTheLog()
        {
            Data d = Arrived(20);
            ST_Arrival list = OpenList();
            try
            {
                string no = SaveNew(list, d);
                ST_ArrivalBackSingle slip = Edit(list, no);
                // Approval takes 10 of the 20. Un-approval must bring stock back to 20 and delete
                // the log lines.
                Ui.Answering(() => Ui.Click(slip, "btnCheck_Click"));
                Assert.Empty(Ui.Answering(() => Ui.Click(slip, "btnBackCheck_Click")));
                Assert.Equal("0", Status(no));
                Assert.Equal(20, Stock(d));
                Assert.Empty(Log(no).Rows);
                slip.Close();
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void PrintShowsTheLinesAndTheHeaderValues()
        {
            Data d = Arrived(20);
            ST_Arrival list = OpenList();
            try
            {
                string no = SaveNew(list, d);
                ST_ArrivalBackSingle slip = Edit(list, no);
                ReportViewer viewer = null;
                Ui.Answering(() => Ui.Click(slip, "btnPrint_Click"), f =>
                {
                    if (!(f is CM_Print1)) return null;
                    viewer = (ReportViewer)Ui.Field(f, "reportViewer1");
                    return DialogResult.OK;
                });
                // The report gets exactly one data source, an array of RP_Stock_All with one
                // element per slip line.
                ReportDataSource source = viewer.LocalReport.DataSources.Single();
                Assert.Equal("WindowsFormsApplication1_Report_RP_Stock_All", source.Name);
                RP_Stock_All row = ((RP_Stock_All[])source.Value).Single();
                // 数量1 carries the quantity with four decimals and 数量2 the warehouse name; 金额 is
                // 2.5 × 10 = 25.
                Assert.Equal(new[] { d.Item, "退货料", "规格A", "10.0000", "仓库" + d.Warehouse, "2.5", "25" }, new[] { row.货品编码, row.货品名称, row.规格, row.数量1, row.数量2, row.单价, row.金额 });
                Dictionary<string, string> pars = viewer.LocalReport.Parameters.ToDictionary(p => p.Name, p => p.Value);
                Assert.Equal(9, pars.Count);
                Assert.Equal(no, pars["B"]);
                Assert.Equal("管理员", pars["C"]);
                Assert.Equal("供应商" + d.Supplier, pars["G"]);
                Assert.Equal("演示公司", pars["I"]);
                Assert.Equal(1, viewer.DataGrid.Rows.Count);
                Assert.Contains(no, viewer.ParameterText.Text);
                slip.Close();
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void SaveRefusesNoWarehouseAZeroQuantityAndATakenNumber()
        {
            // false leaves the item without a warehouse, so the first save stops on the empty 仓位.
            Data d = Arrived(20, false);
            string taken = Db.NewCode("TH");
            // An existing unapproved slip already holds this number, so the duplicate-number check
            // can be reached.
            Db.Exec("insert into [库存_采购退货主表] ([退货单号],[审核状态]) values (@n,0)", P("@n", taken));
            ST_Arrival list = OpenList();
            try
            {
                ST_ArrivalBackSingle slip = NewSlip(list, d);
                DataGridView gv = Ui.Find<DataGridView>(slip, "gv1");
                Assert.Equal(new[] { "仓位不允许为空!" }, Ui.Answering(() => Ui.Click(slip, "button2_Click")));
                ChooseWarehouse(slip, 0, d.Warehouse);
                // The quantity is set through the cell's Value to reach the quantity check, which
                // comes after the warehouse check.
                gv.Rows[0].Cells["数量"].Value = "0";
                Assert.Equal(new[] { "退货数量错误:数量必须大于0!" }, Ui.Answering(() => Ui.Click(slip, "button2_Click")));
                gv.Rows[0].Cells["数量"].Value = "4";
                TextBox txtDH = Ui.Find<TextBox>(slip, "txtDH");
                string no = txtDH.Text;
                txtDH.Text = taken;
                Assert.Equal(new[] { "退货单号错误:该单号已经使用,请重新输入!" }, Ui.Answering(() => Ui.Click(slip, "button2_Click")));
                txtDH.Text = no;
                // With the generated number restored, the save goes through and stores 4 with the
                // chosen warehouse.
                Assert.Empty(Ui.Answering(() => Ui.Click(slip, "button2_Click")));
                Assert.Equal(new object[] { 4m, d.Warehouse }, Db.Query("select [数量],[仓位] from [库存_采购退货子表] where [退货单号]=@n", P("@n", no)).Rows[0].ItemArray);
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void SaveTakesLinesPickedThroughTheGoodsPickerOrTypedWithTheChosenWarehouse()
        {
            Data d = Arrived(20);
            string second = Db.NewCode("HP"), typed = Db.NewCode("HP");
            Db.Exec("insert into [生产_货品物料] ([货品编码],[货品名称]) values (@a,'第二料'),(@b,'手输料')", P("@a", second), P("@b", typed));
            // Adds a second item with 5 units to the same arrival, with no order or warehouse, so
            // the goods picker has two arrived items to offer.
            Db.Exec("insert into [库存_到货子表] ([到货单号],[货品编码],[数量]) select [到货单号],@h,5 from [库存_到货子表] where [货品编码]=@i", P("@h", second), P("@i", d.Item));
            ST_Arrival list = OpenList();
            try
            {
                // false skips ST_ArrivalSelect, so the lines come from the goods picker and from
                // typing instead.
                ST_ArrivalBackSingle slip = NewSlip(list, d, false);
                DataGridView gv = Ui.Find<DataGridView>(slip, "gv1");
                gv.CurrentCell = gv.Rows[0].Cells["货品编码"];
                // btnShow is expected to be visible while a 货品编码 cell is current.
                Assert.True(Ui.Find<Button>(slip, "btnShow").Visible);
                // The first picker offers both arrived items, sorted by code.
                Assert.Equal(new[] { d.Item, second }.OrderBy(x => x), PickGoods(slip, d.Item));
                gv.CurrentCell = gv.Rows[1].Cells["货品编码"];
                // On the second line only `second` is offered, with d.Item already on the first
                // line.
                Assert.Equal(new[] { second }, PickGoods(slip, second));
                // typing another code over the second line looks it up
                gv.Rows[1].Cells["货品编码"].Value = typed;
                // The end-edit handler is called directly for column 0, row 1, because setting
                // Value in code does not raise CellEndEdit.
                Ui.Call(slip, "gv1_CellEndEdit", gv, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal("手输料", gv.Rows[1].Cells["货品名称"].Value);
                ChooseWarehouse(slip, 0, d.Warehouse);
                ChooseWarehouse(slip, 1, d.Warehouse);
                string no = Ui.Find<TextBox>(slip, "txtDH").Text;
                Assert.Empty(Ui.Answering(() => Ui.Click(slip, "button2_Click")));
                DataTable lines = Db.Query("select [货品编码],[数量],[仓位],[采购订单] from [库存_采购退货子表] where [退货单号]=@n order by [编号]", P("@n", no));
                // Lines entered this way save with quantity 1 and an empty 采购订单; the typed line
                // replaced `second`.
                Assert.Equal(new object[] { d.Item, 1m, d.Warehouse, "" }, lines.Rows[0].ItemArray);
                Assert.Equal(new object[] { typed, 1m, d.Warehouse, "" }, lines.Rows[1].ItemArray);
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void ApprovalRulesRefuseTheLockARepeatAMissingCreatorAndEditsOfAnApprovedSlip()
        {
            Data d = Arrived(20);
            ST_Arrival list = OpenList();
            try
            {
                string no = SaveNew(list, d);
                ST_ArrivalBackSingle slip = Edit(list, no);
                // A fresh slip is unapproved, so un-approval is refused before anything else.
                Assert.Equal(new[] { "该单状态为未审核,无需反审!" }, Ui.Answering(() => Ui.Click(slip, "btnBackCheck_Click")));
                Control txtCJR = Ui.Find<Control>(slip, "txtCJR");
                string creator = txtCJR.Text;
                txtCJR.Text = "";
                // An empty creator blocks approval; the value is put back afterwards.
                Assert.Equal(new[] { "创建人为空,不允许审核!" }, Ui.Answering(() => Ui.Click(slip, "btnCheck_Click")));
                txtCJR.Text = creator;
                // Under the stocktake lock approval is refused, and the status check after it
                // shows nothing was approved.
                Assert.Equal(new[] { "目前处于盘点锁定状态,暂不能操作!" }, Locked(() => Ui.Answering(() => Ui.Click(slip, "btnCheck_Click"))));
                Assert.Equal("0", Status(no));
                Assert.Empty(Ui.Answering(() => Ui.Click(slip, "btnCheck_Click")));
                Assert.Equal(new[] { "该单状态为已审核,无需重复审核!" }, Ui.Answering(() => Ui.Click(slip, "btnCheck_Click")));
                // Once approved, a second approval and a save are both refused. Stock shows the
                // single deduction: 20 − 10 = 10.
                Assert.Equal(new[] { "该单已经审核,不允许操作!" }, Ui.Answering(() => Ui.Click(slip, "button2_Click")));
                Assert.Equal(10, Stock(d));
                slip.Close();
            }
            finally
            {
                list.Close();
            }
        }
    }
}
