/*
 * Exercises the sales windows through their list forms. Each test opens a list such as SA_Price,
 * SA_CustManage or SA_Back, presses its add or update button, and takes the newest owned entry
 * form from OwnedForms. Lookup dialogs (frmSelectHP, frmSelectCust, SA_BackSelect, SA_GetPric) are
 * handled inside Ui.Answering callbacks, which act only on the form type they expect and return
 * null for any other form. Whatever message texts the save handlers show come back as the list
 * Ui.Answering returns. Rows are seeded straight into the tables with fresh codes from Db.NewCode,
 * and the results are checked both in the database and in the list grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Sale;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Sales: prices, customers, sales returns, the order price pick and the delivery
    /// warning list, driven through the list windows that own the entry forms.
    /// </summary>
    public class SaleTests
    {
        /// <summary>
        /// Creates a new item with a fresh hp code and 规格 S1, with no price record, so a price test
        /// starts from nothing.
        /// </summary>
        private static string NewItem(string name)
        {
            string code = Db.NewCode("hp");
            Db.Exec("insert into [生产_货品物料] ([货品编码],[货品名称],[规格]) values (@c,@n,'S1')", new SqlParameter("@c", code), new SqlParameter("@n", name));
            return code;
        }

        private static string NewCust()
        {
            string code = Db.NewCode("kh");
            // The customer's 名称 is 客户 plus its code, which the print and warning tests expect back
            // as the customer name.
            Db.Exec("insert into [销售_客户档案] ([客户编码],[名称]) values (@c,@n)", new SqlParameter("@c", code), new SqlParameter("@n", "客户" + code));
            return code;
        }

        /// <summary>A delivery slip of cust with one line: qty of item on sales order xsdh.</summary>
        private static string Ship(string cust, string xsdh, string item, int qty)
        {
            // Writes one delivery header and one line linking item and qty to sales order xsdh.
            // The return tests need no order row, while the warning test passes a real order
            // number.
            string fhdh = Db.NewCode("fh");
            Db.Exec("insert into [销售_发货主表] ([发货单号],[客户编号]) values (@d,@k)", new SqlParameter("@d", fhdh), new SqlParameter("@k", cust));
            Db.Exec("insert into [销售_发货子单] ([发货单号],[销售单号],[存货编码],[发货数量]) values (@d,@x,@h,@n)",
                new SqlParameter("@d", fhdh), new SqlParameter("@x", xsdh), new SqlParameter("@h", item), new SqlParameter("@n", qty));
            return fhdh;
        }

        /// <summary>Selects the row of grid whose column holds value.</summary>
        private static void Select(DataGridView gv, string column, string value)
        {
            // First throws when no row matches. Setting CurrentCell moves the current row, which
            // is the row the list's update button opens.
            DataGridViewRow row = gv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value);
            gv.CurrentCell = row.Cells[column];
        }

        private static List<string> Column(DataGridView gv, string column)
        {
            // Skips the blank entry row, and Convert.ToString turns empty cells into empty
            // strings.
            return gv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>Opens the return slip form for a new slip from the SA_Back list and picks cust.</summary>
        private static SA_BackSingle NewReturn(SA_Back list, string cust)
        {
            // toolAdd opens an owned entry form, so the last owned SA_BackSingle is the one just
            // created.
            Ui.Click(list, "toolAdd_Click");
            SA_BackSingle single = list.OwnedForms.OfType<SA_BackSingle>().Last();
            Ui.Answering(() => Ui.Click(single, "btnGetCust_Click"), f =>
            {
                // Only frmSelectCust is acted on; every other form gets null.
                if (!(f is frmSelectCust)) return null;
                Select(Ui.Find<DataGridView>(f, "gv1"), "客户编码", cust);
                Ui.Click(f, "button2_Click");
                return null;
            });
            return single;
        }

        [Fact]
        public void PriceIsSavedForTheItemPickedAndTheListReloads()
        {
            Db.LoginAdmin();
            string item = NewItem("价目货品");
            using (SA_Price list = new SA_Price())
            {
                list.Show();
                Ui.Click(list, "toolAdd_Click");
                SA_PriceSingle single = list.OwnedForms.OfType<SA_PriceSingle>().Last();
                // btnShow opens frmSelectHP, where the seeded item is selected and confirmed,
                // filling txtName.
                Ui.Answering(() => Ui.Click(single, "btnShow_Click"), f =>
                {
                    if (!(f is frmSelectHP)) return null;
                    Select(Ui.Find<DataGridView>(f, "gv1"), "货品编码", item);
                    Ui.Click(f, "button2_Click");
                    return null;
                });
                Assert.Equal("价目货品", Ui.Find<TextBox>(single, "txtName").Text);
                Ui.Find<TextBox>(single, "txtPrice1").Text = "12.5";
                Ui.Find<TextBox>(single, "txtMaxPrice").Text = "20";
                // No message and a disposed form mean the save succeeded and closed the entry
                // form.
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Assert.True(single.IsDisposed);

                DataTable row = Db.Query("select * from [销售_货品价目] where [存货编码]=@c", new SqlParameter("@c", item));
                Assert.Equal(1, row.Rows.Count);
                Assert.Equal(12.5m, Convert.ToDecimal(row.Rows[0]["预设售价1"]));
                Assert.Equal(20m, Convert.ToDecimal(row.Rows[0]["最高售价"]));
                Assert.Contains(item, Column(Ui.Find<DataGridView>(list, "gv1"), "货品编码"));

                // editing the row from the list updates it in place
                Select(Ui.Find<DataGridView>(list, "gv1"), "货品编码", item);
                Ui.Click(list, "toolUpdate_Click");
                single = list.OwnedForms.OfType<SA_PriceSingle>().Last();
                // Reopening for update shows the stored 预设售价1 12.5 in the text box.
                Assert.Equal(12.5m, Convert.ToDecimal(Ui.Find<TextBox>(single, "txtPrice1").Text));
                Ui.Find<TextBox>(single, "txtPrice1").Text = "13";
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));
                // ToString("0.##") drops the stored decimal scale, so 13.0000 compares as 13.
                Assert.Equal("13", Convert.ToDecimal(Db.Scalar("select [预设售价1] from [销售_货品价目] where [存货编码]=@c", new SqlParameter("@c", item))).ToString("0.##"));
                // The count stays 1 because the edit updated the existing price row instead of
                // inserting another.
                Assert.Equal("1", Db.Scalar("select count(*) from [销售_货品价目] where [存货编码]=@c", new SqlParameter("@c", item)));

                // an item with no price record picked after one with a record gets its own record
                string other = NewItem("价目货品二");
                Ui.Click(list, "toolAdd_Click");
                single = list.OwnedForms.OfType<SA_PriceSingle>().Last();
                // getReturn1 is called directly, first with the priced item and then with the
                // unpriced one. The save must insert a row for other and leave item at 13.
                single.getReturn1(item);
                single.getReturn1(other);
                Ui.Find<TextBox>(single, "txtPrice1").Text = "7";
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Assert.Equal("13", Convert.ToDecimal(Db.Scalar("select [预设售价1] from [销售_货品价目] where [存货编码]=@c", new SqlParameter("@c", item))).ToString("0.##"));
                Assert.Equal("7", Convert.ToDecimal(Db.Scalar("select [预设售价1] from [销售_货品价目] where [存货编码]=@c", new SqlParameter("@c", other))).ToString("0.##"));
            }
        }

        [Fact]
        public void PriceThatIsNoDecimalIsRefusedAndNothingIsSaved()
        {
            Db.LoginAdmin();
            string item = NewItem("价目错误");
            using (SA_Price list = new SA_Price())
            {
                list.Show();
                Ui.Click(list, "toolAdd_Click");
                SA_PriceSingle single = list.OwnedForms.OfType<SA_PriceSingle>().Last();
                single.getReturn1(item);
                // 1.2.3 cannot be read as a decimal. The refusal names 预设售价3, the form stays open
                // and no price row is written.
                Ui.Find<TextBox>(single, "txtPrice3").Text = "1.2.3";
                Assert.Equal(new[] { "预设售价3格式错误!" }, Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Assert.False(single.IsDisposed);
                Assert.Equal("0", Db.Scalar("select count(*) from [销售_货品价目] where [存货编码]=@c", new SqlParameter("@c", item)));
                single.Close();
            }
        }

        [Fact]
        public void CustomerIsSavedAndADuplicateCodeIsRefused()
        {
            Db.LoginAdmin();
            string code = Db.NewCode("kh"), code2 = Db.NewCode("kh");
            // 客户级别 (对应类别 3) and 付款方式 (6): two of each, the second one chosen
            Db.Exec("insert into [系统_基础类别] ([名称],[对应类别]) values ('A级',3),('B级',3),('现金',6),('月结',6)");
            // The highest 编号 of each category is the value the form is set to below.
            int level = Convert.ToInt32(Db.Scalar("select max([编号]) from [系统_基础类别] where [对应类别]=3"));
            int pay = Convert.ToInt32(Db.Scalar("select max([编号]) from [系统_基础类别] where [对应类别]=6"));
            using (SA_CustManage list = new SA_CustManage())
            {
                list.Show();
                Ui.Click(list, "toolAdd_Click");
                SA_CustSingle single = list.OwnedForms.OfType<SA_CustSingle>().Last();
                Ui.Find<TextBox>(single, "txtCustNo").Text = code;
                Ui.Find<TextBox>(single, "txtName").Text = "甲公司";
                // 连续保存: saved, the form stays open and empty for the next one
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button1_Click")));
                Assert.Equal("", Ui.Find<TextBox>(single, "txtCustNo").Text);
                Assert.Equal("甲公司", Db.Scalar("select [名称] from [销售_客户档案] where [客户编码]=@c", new SqlParameter("@c", code)));

                Ui.Find<TextBox>(single, "txtCustNo").Text = code;
                Ui.Find<TextBox>(single, "txtName").Text = "乙公司";
                // Saving with a code that is already in use is refused with one message. The count
                // stays 1 and the form stays open.
                Assert.Equal(new[] { "客户编号错误:该编号已经使用,请重新输入!" }, Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Assert.False(single.IsDisposed);
                Assert.Equal("1", Db.Scalar("select count(*) from [销售_客户档案] where [客户编码]=@c", new SqlParameter("@c", code)));

                // 保存关闭 with a free code, the second level and payment and a tax rate: the list
                // reloads and selects the new customer
                Ui.Find<TextBox>(single, "txtCustNo").Text = code2;
                // SelectedValue is set to the int 编号, so both combo boxes must be bound with the
                // id as the value member.
                Ui.Find<ComboBox>(single, "cmbLevel").SelectedValue = level;
                Ui.Find<ComboBox>(single, "cmbPayType").SelectedValue = pay;
                Ui.Find<TextBox>(single, "txtTax").Text = "13";
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Assert.True(single.IsDisposed);
                DataGridView gv = Ui.Find<DataGridView>(list, "gv1");
                // After 保存关闭 the list reloads and makes the new customer its current row.
                Assert.Equal(code2, gv.CurrentRow.Cells["客户编码"].Value.ToString());

                // editing the saved customer keeps its code, level, payment and tax rate, and
                // saves without a duplicate refusal
                Ui.Click(list, "toolUpdate_Click");
                single = list.OwnedForms.OfType<SA_CustSingle>().Last();
                Assert.Equal(code2, Ui.Find<TextBox>(single, "txtCustNo").Text);
                // The reopened form shows the same int ids in both combo boxes and 税率 as the text
                // 13.
                Assert.Equal(new object[] { level, pay, "13" }, new object[] { Ui.Find<ComboBox>(single, "cmbLevel").SelectedValue, Ui.Find<ComboBox>(single, "cmbPayType").SelectedValue, Ui.Find<TextBox>(single, "txtTax").Text });
                Ui.Find<TextBox>(single, "txtName").Text = "乙公司改";
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));
                DataTable saved = Db.Query("select [名称],[客户级别],[付款方式],[税率] from [销售_客户档案] where [客户编码]=@c", new SqlParameter("@c", code2));
                // The level and payment ids are stored as text, and 税率 as a double, which is why
                // 13.0 is compared.
                Assert.Equal(new object[] { "乙公司改", level.ToString(), pay.ToString(), 13.0 }, saved.Rows[0].ItemArray);

                // an approved customer opens with both saves disabled, and Ctrl+S and Ctrl+N save
                // nothing either
                Db.Exec("update [销售_客户档案] set [审核状态]=1 where [客户编码]=@c", new SqlParameter("@c", code2));
                Select(gv, "客户编码", code2);
                Ui.Click(list, "toolUpdate_Click");
                single = list.OwnedForms.OfType<SA_CustSingle>().Last();
                Ui.Find<TextBox>(single, "txtName").Text = "已审核改";
                Assert.Empty(Ui.Answering(() =>
                {
                    // The form's KeyDown handler is invoked directly with Ctrl+S and then Ctrl+N,
                    // and neither may show a message or save.
                    Ui.Call(single, "SA_CustSingle_KeyDown", single, new KeyEventArgs(Keys.Control | Keys.S));
                    Ui.Call(single, "SA_CustSingle_KeyDown", single, new KeyEventArgs(Keys.Control | Keys.N));
                }));
                Assert.Equal("乙公司改", Db.Scalar("select [名称] from [销售_客户档案] where [客户编码]=@c", new SqlParameter("@c", code2)));
                single.Close();
                // Clearing 审核状态 again lets the next edit save.
                Db.Exec("update [销售_客户档案] set [审核状态]=0 where [客户编码]=@c", new SqlParameter("@c", code2));

                // 连续保存 of an edited customer leaves the form for a new one, which is added
                Select(gv, "客户编码", code2);
                Ui.Click(list, "toolUpdate_Click");
                single = list.OwnedForms.OfType<SA_CustSingle>().Last();
                // 连续保存 on the unchanged edit saves and clears the form. The values typed next then
                // go in as a new customer, while code2 keeps its name.
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button1_Click")));
                string code3 = Db.NewCode("kh");
                Ui.Find<TextBox>(single, "txtCustNo").Text = code3;
                Ui.Find<TextBox>(single, "txtName").Text = "丙公司";
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Assert.Equal("乙公司改", Db.Scalar("select [名称] from [销售_客户档案] where [客户编码]=@c", new SqlParameter("@c", code2)));
                Assert.Equal("丙公司", Db.Scalar("select [名称] from [销售_客户档案] where [客户编码]=@c", new SqlParameter("@c", code3)));
            }
        }

        [Fact]
        public void CustomerNeedsCodeAndName()
        {
            Db.LoginAdmin();
            using (SA_CustManage list = new SA_CustManage())
            {
                list.Show();
                Ui.Click(list, "toolAdd_Click");
                SA_CustSingle single = list.OwnedForms.OfType<SA_CustSingle>().Last();
                Ui.Find<TextBox>(single, "txtName").Text = "无编号";
                // An empty code is checked before the name.
                Assert.Equal(new[] { "请输入客户编码!" }, Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Ui.Find<TextBox>(single, "txtCustNo").Text = Db.NewCode("kh");
                // A single space counts as no name, so the name check trims or ignores blanks.
                Ui.Find<TextBox>(single, "txtName").Text = " ";
                Assert.Equal(new[] { "请输入客户名称!" }, Ui.Answering(() => Ui.Click(single, "button2_Click")));
                Assert.False(single.IsDisposed);
                single.Close();
            }
        }

        [Fact]
        public void ReturnIsSavedFromShippedLinesAndAnOverReturnIsRefused()
        {
            Db.LoginAdmin();
            string cust = NewCust(), item = NewItem("退货货品"), xsdh = Db.NewCode("xs");
            // Ships 5 of the item, against which every return quantity below is checked.
            string fhdh = Ship(cust, xsdh, item, 5);
            using (SA_Back list = new SA_Back())
            {
                list.Show();
                SA_BackSingle single = NewReturn(list, cust);
                Ui.Answering(() => Ui.Click(single, "button1_Click"), f =>
                {
                    if (!(f is SA_BackSelect)) return null;
                    DataGridView sel = Ui.Find<DataGridView>(f, "gv1");
                    DataGridViewRow row = sel.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["出货单号"].Value.ToString() == fhdh);
                    // The picker pre-fills 退货数量 with what is left, here 5 shipped minus 0
                    // returned.
                    Assert.Equal("5", row.Cells["退货数量"].Value);
                    row.Cells["选择"].Value = true;
                    // 6 is more than the 5 shipped, so the save must be refused.
                    row.Cells["退货数量"].Value = "6";
                    row.Cells["备注"].Value = "破损";
                    Ui.Click(f, "button2_Click");
                    return null;
                });
                DataGridView gv = Ui.Find<DataGridView>(single, "gv1");
                Assert.Equal(item, gv.Rows[0].Cells["货品编码"].Value);
                Assert.Equal(xsdh, gv.Rows[0].Cells["销售单号"].Value);

                List<string> said = Ui.Answering(() => Ui.Click(single, "button2_Click_1"));
                // The check runs at save time: 0 already returned plus 6 now would exceed the 5
                // shipped.
                Assert.Equal(new[] { "退货数量输入错误:货品[退货货品],累计退货0,累计发货5,本次退货后将大于累计发货!" }, said);
                Assert.False(single.IsDisposed);
                // The refused save wrote no return line for this shipment.
                Assert.Equal("0", Db.Scalar("select count(*) from [销售_退货子单] where [出货单号]=@d", new SqlParameter("@d", fhdh)));

                // corrected in the cell: more than is left is refused there and reset to 0
                said = Ui.Answering(() => Assert.True(Ui.Type(gv.Rows[0].Cells["数量"], "7")));
                Assert.Equal(new[] { "退货数量输入错误:货品[退货货品],累计退货0,累计发货5,本次退货后将大于累计发货!" }, said);
                Assert.Equal("0", gv.Rows[0].Cells["数量"].Value);
                Assert.True(Ui.Type(gv.Rows[0].Cells["数量"], "3"));
                // The slip number is read before saving because the form is disposed once the save
                // succeeds.
                string thdh = Ui.Find<TextBox>(single, "txtTHDH").Text;
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click_1")));
                Assert.True(single.IsDisposed);
                Assert.Equal(cust, Db.Scalar("select [客户编号] from [销售_退货主表] where [退货单号]=@t", new SqlParameter("@t", thdh)));
                DataTable lines = Db.Query("select * from [销售_退货子单] where [退货单号]=@t", new SqlParameter("@t", thdh));
                Assert.Equal(1, lines.Rows.Count);
                Assert.Equal(3, Convert.ToInt32(lines.Rows[0]["退货数量"]));
                // The 备注 typed in the picker is carried onto the saved line.
                Assert.Equal("破损", lines.Rows[0]["备注"].ToString());
                Assert.Contains(thdh, Column(Ui.Find<DataGridView>(list, "gv1"), "退货单号"));

                // 保存新增 leaves an empty slip, so saving again adds no line twice
                single = NewReturn(list, cust);
                Ui.Answering(() => Ui.Click(single, "button1_Click"), f =>
                {
                    if (!(f is SA_BackSelect)) return null;
                    DataGridViewRow row = Ui.Find<DataGridView>(f, "gv1").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["出货单号"].Value.ToString() == fhdh);
                    row.Cells["选择"].Value = true;
                    row.Cells["退货数量"].Value = "1";
                    Ui.Click(f, "button2_Click");
                    return null;
                });
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "btnSaveAndNew_Click")));
                // An empty lbKHBM shows the customer was cleared along with the lines after 保存新增.
                Assert.Equal("", Ui.Find<Label>(single, "lbKHBM").Text);
                Assert.Equal(new[] { "请选择需退货品!" }, Ui.Answering(() => Ui.Click(single, "button2_Click_1")));
                // There are two lines for the shipment, the first slip's and this one. The later
                // refused save added nothing.
                Assert.Equal("2", Db.Scalar("select count(*) from [销售_退货子单] where [出货单号]=@d", new SqlParameter("@d", fhdh)));
                single.Close();
            }
        }

        [Fact]
        public void ReturnPickerOffersOnlyWhatIsLeftToReturn()
        {
            Db.LoginAdmin();
            string cust = NewCust(), item = NewItem("余量货品"), xsdh = Db.NewCode("xs");
            // part ships 10 and has 4 returned, leaving 6; done ships 2 and has 2 returned,
            // leaving 0. Only part may be offered.
            string part = Ship(cust, xsdh, item, 10), done = Ship(cust, xsdh, item, 2);
            Db.Exec("insert into [销售_退货子单] ([退货单号],[存货编码],[退货数量],[销售单号],[出货单号]) values ('x',@h,4,@x,@d)", new SqlParameter("@h", item), new SqlParameter("@x", xsdh), new SqlParameter("@d", part));
            Db.Exec("insert into [销售_退货子单] ([退货单号],[存货编码],[退货数量],[销售单号],[出货单号]) values ('x',@h,2,@x,@d)", new SqlParameter("@h", item), new SqlParameter("@x", xsdh), new SqlParameter("@d", done));
            using (SA_Back list = new SA_Back())
            {
                list.Show();
                SA_BackSingle single = NewReturn(list, cust);
                List<string> offered = null, left = null;
                Ui.Answering(() => Ui.Click(single, "button1_Click"), f =>
                {
                    if (!(f is SA_BackSelect)) return null;
                    DataGridView sel = Ui.Find<DataGridView>(f, "gv1");
                    offered = Column(sel, "出货单号");
                    left = Column(sel, "退货数量");
                    // button3 is pressed to leave the picker once its grid has been read.
                    Ui.Click(f, "button3_Click");
                    return null;
                });
                Assert.Equal(new[] { part }, offered);
                Assert.Equal(new[] { "6" }, left);
                single.Close();
            }
        }

        [Fact]
        public void ReturnWithoutCustomerOrLinesIsRefused()
        {
            Db.LoginAdmin();
            using (SA_Back list = new SA_Back())
            {
                list.Show();
                Ui.Click(list, "toolAdd_Click");
                SA_BackSingle single = list.OwnedForms.OfType<SA_BackSingle>().Last();
                // Batch picking needs a customer first; the save below then refuses a slip with no
                // lines.
                Assert.Equal(new[] { "请选择客户,然后再批量选择需退的货品!" }, Ui.Answering(() => Ui.Click(single, "button1_Click")));
                Assert.Equal(new[] { "请选择需退货品!" }, Ui.Answering(() => Ui.Click(single, "button2_Click_1")));
                Assert.False(single.IsDisposed);
                single.Close();
            }
        }

        [Fact]
        public void SavedReturnOpensFromTheListIsEditedApprovedAndUnapproved()
        {
            Db.LoginAdmin();
            string cust = NewCust(), item = NewItem("审核货品"), xsdh = Db.NewCode("xs"), thdh = Db.NewCode("th");
            string fhdh = Ship(cust, xsdh, item, 5);
            // 创建日期 of another day, so today's numbering (getOrderCode1) never sees this code
            Db.Exec("insert into [销售_退货主表] ([退货单号],[客户编号],[退货原因],[创建人],[创建日期],[审核状态],[单据日期]) values (@t,@k,'质量','admin','2000-01-01',0,'2000-01-01')",
                new SqlParameter("@t", thdh), new SqlParameter("@k", cust));
            Db.Exec("insert into [销售_退货子单] ([退货单号],[存货编码],[退货数量],[备注],[销售单号],[出货单号]) values (@t,@h,2,'',@x,@d)",
                new SqlParameter("@t", thdh), new SqlParameter("@h", item), new SqlParameter("@x", xsdh), new SqlParameter("@d", fhdh));
            using (SA_Back list = new SA_Back())
            {
                list.Show();
                Select(Ui.Find<DataGridView>(list, "gv1"), "退货单号", thdh);
                Ui.Click(list, "toolUpdate_Click");
                SA_BackSingle single = list.OwnedForms.OfType<SA_BackSingle>().Last();
                Assert.Equal(thdh, Ui.Find<TextBox>(single, "txtTHDH").Text);
                DataGridView gv = Ui.Find<DataGridView>(single, "gv1");
                // Opening from the list loads the stored line, so 数量 shows the seeded 2.
                Assert.Equal("2", gv.Rows[0].Cells["数量"].Value);

                // Approving sets 审核状态 to 1 and disables 保存关闭; btnBackCheck sets it to 0 and
                // enables it again.
                Ui.Click(single, "btnCheck_Click");
                Assert.Equal("1", Db.Scalar("select [审核状态] from [销售_退货主表] where [退货单号]=@t", new SqlParameter("@t", thdh)));
                Assert.False(Ui.Find<Button>(single, "btnSaveAndClose").Enabled);
                Ui.Click(single, "btnBackCheck_Click");
                Assert.Equal("0", Db.Scalar("select [审核状态] from [销售_退货主表] where [退货单号]=@t", new SqlParameter("@t", thdh)));
                Assert.True(Ui.Find<Button>(single, "btnSaveAndClose").Enabled);

                // saving the slip shown updates it (no "单号已经使用" refusal against itself)
                gv.Rows[0].Cells["数量"].Value = "4";
                Assert.Empty(Ui.Answering(() => Ui.Click(single, "button2_Click_1")));
                Assert.True(single.IsDisposed);
                Assert.Equal("4", Db.Scalar("select [退货数量] from [销售_退货子单] where [退货单号]=@t", new SqlParameter("@t", thdh)));
                // Still one header: saving the shown slip updated it instead of adding a copy.
                Assert.Equal("1", Db.Scalar("select count(*) from [销售_退货主表] where [退货单号]=@t", new SqlParameter("@t", thdh)));
            }
        }

        [Fact]
        public void ReturnPrintsItsLinesAsReportRows()
        {
            Db.LoginAdmin();
            string cust = NewCust(), item = NewItem("打印货品"), xsdh = Db.NewCode("xs");
            string fhdh = Ship(cust, xsdh, item, 5);
            using (SA_Back list = new SA_Back())
            {
                list.Show();
                SA_BackSingle single = NewReturn(list, cust);
                Ui.Answering(() => Ui.Click(single, "button1_Click"), f =>
                {
                    if (!(f is SA_BackSelect)) return null;
                    DataGridView sel = Ui.Find<DataGridView>(f, "gv1");
                    sel.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["出货单号"].Value.ToString() == fhdh).Cells["选择"].Value = true;
                    Ui.Click(f, "button2_Click");
                    return null;
                });
                CM_Print1 print = null;
                // Only CM_Print1 is answered OK; every other form gets null.
                Ui.Answering(() => Ui.Click(single, "btnPrint_Click"), f =>
                {
                    print = f as CM_Print1;
                    return print == null ? (DialogResult?)null : DialogResult.OK;
                });
                Assert.NotNull(print);
                Assert.Equal("WindowsFormsApplication1_Report_RP_SA_Back", print.dataSourceName);
                WindowsFormsApplication1.Report.RP_SA_Back[] rows = (WindowsFormsApplication1.Report.RP_SA_Back[])print.myObj;
                Assert.Single(rows);
                Assert.Equal(item, rows[0].货品编码);
                Assert.Equal("打印货品", rows[0].货品名称);
                // 本次退货 is 5, the picker's default for the whole shipment, because no quantity was
                // typed.
                Assert.Equal("5", rows[0].本次退货);
                // myParameters holds names and values in sequence, so the entry after J is the
                // customer's name.
                Assert.Equal("客户" + cust, print.myParameters[print.myParameters.IndexOf("J") + 1]);
                single.Close();
            }
        }

        [Fact]
        public void ListFiltersThroughFrmQueryOnItsLoadedRows()
        {
            Db.LoginAdmin();
            string cust = NewCust();
            using (SA_CustManage list = new SA_CustManage())
            {
                list.Show();
                Ui.Click(list, "toolQuery_Click");
                frmQuery query = list.OwnedForms.OfType<frmQuery>().Last();
                // A condition row is added straight into gvResult: field, operator 等于, value and
                // joiner 并且.
                Ui.Find<DataGridView>(query, "gvResult").Rows.Add("客户编码", "等于", cust, "并且");
                Ui.Click(query, "button2_Click");
                Assert.Contains(cust, list.QueryTJ);
                // The list grid keeps only the one customer matching the condition.
                Assert.Equal(new[] { cust }, Column(Ui.Find<DataGridView>(list, "gv1"), "客户编码"));

                // reopened, the dialog shows the row back; a first row joined with 或者 still filters
                Ui.Click(list, "toolQuery_Click");
                query = list.OwnedForms.OfType<frmQuery>().Last();
                DataGridView result = Ui.Find<DataGridView>(query, "gvResult");
                Assert.Equal(new object[] { "客户编码", "等于", cust, "并且" }, result.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow).Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // The restored row is cleared and replaced with one joined by 或者. As the only row,
                // it must filter exactly as before.
                result.Rows.Clear();
                result.Rows.Add("客户编码", "等于", cust, "或者");
                Ui.Click(query, "button2_Click");
                Assert.Equal(new[] { cust }, Column(Ui.Find<DataGridView>(list, "gv1"), "客户编码"));
            }
        }

        [Fact]
        public void ChosenPriceReachesTheOrderLine()
        {
            Db.LoginAdmin();
            string item = NewItem("选价货品");
            Db.Exec("insert into [销售_货品价目] ([存货编码],[最高售价],[最低售价],[预设售价1],[预设售价2]) values (@c,10,5,7,8.8)", new SqlParameter("@c", item));
            using (frmSaleMain main = new frmSaleMain())
            {
                main.Show();
                Ui.Click(main, "btnOrder_Click");
                // btnOrder keeps the order form in main's frmOrder field, which Ui.Field reads.
                SA_OrderSingle order = (SA_OrderSingle)Ui.Field(main, "frmOrder");
                DataGridView gv = Ui.Find<DataGridView>(order, "gv1");
                // Row 0 is a filler line, so the chosen price must land only on the current row,
                // row 1.
                gv.Rows.Add("x");
                gv.Rows.Add(item);
                gv.CurrentCell = gv.Rows[1].Cells["存货编码"];
                Ui.Answering(() => Ui.Click(order, "btnGetPric_Click"), f =>
                {
                    if (!(f is SA_GetPric)) return null;
                    // rb4 is the choice expected to take 预设售价2, 8.8, rather than 预设售价1 7.
                    Ui.Find<RadioButton>(f, "rb4").Checked = true;
                    Ui.Click(f, "button2_Click");
                    return null;
                });
                Assert.Equal(8.8m, Convert.ToDecimal(gv.Rows[1].Cells["单价"].Value));
                Assert.Null(gv.Rows[0].Cells["单价"].Value);
                order.Close();
            }
        }

        [Fact]
        public void WarningListsDueLinesNotFullyShipped()
        {
            Db.LoginAdmin();
            // Three lines of 10. item is due yesterday with 4 shipped; item2 is due yesterday and
            // fully shipped as 6 + 4; item3 is due in three days. Only item belongs on the warning
            // list.
            string cust = NewCust(), item = NewItem("预警货品"), item2 = NewItem("已发完"), item3 = NewItem("未到期"), ddh = Db.NewCode("dd");
            Db.Exec("insert into [销售_订单主表] ([订单号],[客户编号]) values (@d,@k)", new SqlParameter("@d", ddh), new SqlParameter("@k", cust));
            string line = "insert into [销售_订单子表] ([销售单号],[存货编码],[订货数量],[交货日期]) values (@d,@h,10,@t)";
            Db.Exec(line, new SqlParameter("@d", ddh), new SqlParameter("@h", item), new SqlParameter("@t", DateTime.Today.AddDays(-1)));
            Db.Exec(line, new SqlParameter("@d", ddh), new SqlParameter("@h", item2), new SqlParameter("@t", DateTime.Today.AddDays(-1)));
            Db.Exec(line, new SqlParameter("@d", ddh), new SqlParameter("@h", item3), new SqlParameter("@t", DateTime.Today.AddDays(3)));
            Ship(cust, ddh, item, 4);
            Ship(cust, ddh, item2, 6);
            Ship(cust, ddh, item2, 4);
            using (frmSaleMain main = new frmSaleMain())
            {
                main.Show();
                Ui.Click(main, "btnWarning_Click");
                // btnWarning stores the form in the static frmwarning, and closing it sets the
                // field back to null.
                SA_Warning warning = frmSaleMain.frmwarning;
                Assert.NotNull(warning);
                // QueryTJ narrows the list to this order, and bind reloads gv1 with it.
                warning.QueryTJ = "订单号 = '" + ddh + "'";
                warning.bind();
                DataGridView gv = Ui.Find<DataGridView>(warning, "gv1");
                Assert.Equal("编号", gv.Columns[0].Name);
                Assert.Equal(new[] { item }, Column(gv, "货品编码"));
                // 未发数量 is 10 ordered minus 4 shipped.
                Assert.Equal(6, Convert.ToInt32(gv.Rows[0].Cells["未发数量"].Value));
                Assert.Equal("客户" + cust, gv.Rows[0].Cells["客户名称"].Value.ToString());
                warning.Close();
                Assert.Null(frmSaleMain.frmwarning);
            }
        }
    }
}
