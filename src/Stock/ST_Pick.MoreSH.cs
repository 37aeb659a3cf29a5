/*
 * Approves one stock slip from the grid on the selected tab and posts its lines to inventory. Tab
 * 0 handles workshop picking, tab 1 workshop returns, tab 2 outsourced picking and tab 3
 * outsourced returns. Every tab first refuses while the stock-count lock holds, while the slip
 * header is already approved, or while the row's creator is empty. The picking tabs then compare
 * each item's demand per warehouse with 库存_现存量; any shortfall is written to a temp table for the
 * current login and opens frmKCBZInfo instead of approving. Otherwise the header is set to
 * approved, and only if that update touched a row are the lines posted: picks subtract stock,
 * returns add it, and each line gets a 出入库子表 log row. EscapeSql quotes the text values that go
 * into the SQL.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Stock
{
    public partial class ST_Pick : Form
    {
        /// <summary>
        /// Takes no arguments: the target slip comes from the grid on the selected tab, and the
        /// approver comes from frmLogin.loginCardNo.
        /// </summary>
        private void MoreSH()
        {
            // no holds the slip number and num holds the grid row's 编号 for whichever tab runs; num
            // is handed to returnBind after posting.
            String no = "";
            String num = "";

            // The lock is checked before any tab is looked at, so nothing is read or written while
            // IsSuoDing returns true.
            if (DbHelperSQL.IsSuoDing())
            {
                MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            if (tabControl1.SelectedIndex == 0)
            {
                // itemnn collects the ticked slip numbers, comma-separated, so a slip with several
                // ticked rows is added once; numnn and pickRow are set only from the first ticked
                // row.
                String itemnn = "";
                String numnn = "";
                DataGridViewRow pickRow = null;
                for (int i = 0; i < gv1.Rows.Count; i++)
                {
                    // Convert.ToBoolean returns false for a null cell value, so a checkbox cell
                    // that was never set reads as unticked.
                    Boolean b = Convert.ToBoolean(gv1.Rows[i].Cells["选择"].Value);
                    if (b)
                    {
                        // Example: ticked rows for slips P1, P1 and P2 give itemnn "P1,P2," with
                        // numnn and pickRow taken from the first P1 row.
                        if (itemnn.IndexOf(gv1.Rows[i].Cells["领料单号"].Value.ToString()) == -1)
                        {
                            itemnn = itemnn + gv1.Rows[i].Cells["领料单号"].Value.ToString() + ",";
                            if (numnn == "")
                            {
                                numnn = gv1.Rows[i].Cells["编号"].Value.ToString();
                                pickRow = gv1.Rows[i];
                            }
                        }
                    }
                }


                // If no row is ticked, nothing is approved. The slip actually approved below is
                // the first ticked one.
                if (numnn == "")
                {
                    MessageBox.Show("请选择货品!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                // pickRow is non-null here because it is set in the same step as numnn, which was
                // just checked to be non-empty.
                no = pickRow.Cells["领料单号"].Value.ToString();
                num = pickRow.Cells["编号"].Value.ToString();

                // Only a status that reads exactly "1" blocks approval; any other scalar result
                // lets the checks continue.
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_领料主表] where  [领料单号] ='" + EscapeSql(no) + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // Null and empty creators are tested separately; a DBNull value gives an empty
                // string from ToString, so the second test catches it.
                if (pickRow.Cells["创建人"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (pickRow.Cells["创建人"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // Any login other than admin must have a loginDeptId equal to the 对应部门 of the
                // warehouse on the slip line chosen by top 1; the two are compared as strings.
                if (frmLogin.loginCardNo != "admin")
                {
                    if (DbHelperSQL.ExecuteScalar(@"SELECT top 1 [对应部门] FROM [系统_仓库资料]
                        where 仓库编码 in (SELECT top 1 [仓位] FROM [库存_领料子表] where 领料单号='" + EscapeSql(no) + "') ") != frmLogin.loginDeptId)
                    {
                        MessageBox.Show("只允许审核与自己相关仓位的单!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Deletes only this login's earlier shortage rows, so the table then holds just
                // what this run finds, and rows of other logins stay untouched.
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时库存不足] where [创建人]='" + EscapeSql(frmLogin.loginCardNo) + "'");

                // Once set to true, _kcbzflag stays true; the loop still checks every group, so
                // each shortage is recorded before the dialog opens.
                Boolean _kcbzflag = false;

                // Lines are grouped by item and warehouse, so repeated lines of one item at one
                // warehouse are checked against stock as a single total.
                DataTable kcbzdt = DbHelperSQL.ExecuteDataSet(@"SELECT [货品编码]  ,sum([数量]) as 数量  , 仓位  FROM [库存_领料子表] where [领料单号]='" + EscapeSql(no) + "' group by [货品编码],仓位 ").Tables[0];
                for (int kcbz_i = 0; kcbz_i < kcbzdt.Rows.Count; kcbz_i++)
                {
                    // isnull turns a missing stock row into 0, so any positive demand at a
                    // warehouse with no stock row counts as short.
                    double _kcbz_item_xc = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量

                              FROM  [库存_现存量] where 货品编码='" + EscapeSql(kcbzdt.Rows[kcbz_i]["货品编码"].ToString()) + "' and 仓库编号='" + EscapeSql(kcbzdt.Rows[kcbz_i]["仓位"].ToString()) + "' "));
                    double _kcbz_item_xs = Convert.ToDouble(kcbzdt.Rows[kcbz_i]["数量"].ToString());

                    String ck = DbHelperSQL.ExecuteScalar(@"SELECT [仓库名称] FROM [系统_仓库资料] where [仓库编码]='" + EscapeSql(kcbzdt.Rows[kcbz_i]["仓位"].ToString()) + "' ");
                    // kc_qc sums the item across every warehouse and is only stored in the
                    // shortage row.
                    double kc_qc = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量  FROM  [库存_现存量] where 货品编码='" + EscapeSql(kcbzdt.Rows[kcbz_i]["货品编码"].ToString()) + "' "));

                    // The comparison is strict, so stock equal to demand passes. Example: lines of
                    // 3 and 4 for one item at one warehouse sum to 7, and stock there of 5 is
                    // short, so a row is written with demand 7, warehouse stock 5 and kc_qc (say
                    // 12).
                    if (_kcbz_item_xc < _kcbz_item_xs)
                    {
                        DbHelperSQL.ExecuteNonQuery(@" insert into [temp_临时库存不足] ([货品编码]
                          ,[仓位]
                          ,[需求数量]
                          ,[当前仓现存量]
                          ,[全厂数量]
                          ,[创建人]) values ('" + EscapeSql(kcbzdt.Rows[kcbz_i]["货品编码"].ToString()) + "','" + EscapeSql(kcbzdt.Rows[kcbz_i]["仓位"].ToString()) + "','" + _kcbz_item_xs + "','" + _kcbz_item_xc + "','" + kc_qc + "','" + EscapeSql(frmLogin.loginCardNo.ToString()) + "') ");

                        _kcbzflag = true;
                    }
                }
                kcbzdt.Dispose();

                // With any shortage the dialog opens modally and the method returns before the
                // header is touched, so the slip stays unapproved.
                if (_kcbzflag)
                {
                    frmKCBZInfo kcbzfrm = new frmKCBZInfo();
                    kcbzfrm.ShowDialog(this);
                    return;
                }

                // Stock moves only if the header update touched a row, so a slip number with no
                // header row changes nothing. The header update and all line postings run in one
                // transaction, so if any statement fails none of them take effect.
                String sql_head = " update [库存_领料主表] set [审核状态]=1,审核人='" + EscapeSql(frmLogin.loginCardNo) + "',审核日期=getdate() where [领料单号]='" + EscapeSql(no) + "' ";
                {
                    // sql_all starts empty, so a slip with no lines sends a batch that holds only
                    // the header update.
                    DataTable dt;
                    String sql_item;
                    String sql_all = "";


                    // Reads the slip's raw lines, not grouped, so each line is posted and logged
                    // on its own.
                    sql_item = " SELECT a.[编号]"
                              + "  ,a.[领料单号]"
                              + "  ,a.[货品编码]"
                                  + "  ,a.[数量] "
                              + "  ,a.[备注],a.[仓位]"
                          + "  FROM [库存_领料子表] a "

                          + " where a.[领料单号]='" + EscapeSql(no) + "' ";

                    dt = DbHelperSQL.ExecuteDataSet(sql_item).Tables[0];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The quantity goes into the arithmetic unquoted, so the cell text must be
                        // a plain number. Every stock row that matches both item and warehouse is
                        // changed, and its 备注 is overwritten with the line's remark.
                        sql_item = " update [库存_现存量] set [数量]=[数量] - " + dt.Rows[i]["数量"].ToString()
                                      + "\r\n                                      ,[备注]='" + EscapeSql(dt.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "' and [仓库编号]='"+ EscapeSql(dt.Rows[i]["仓位"].ToString())+
                            "' ";

                        // The quantity is parsed to double and written back as text into the log;
                        // non-numeric text throws here, before the header update has been sent.
                        Double dou_num = Convert.ToDouble(dt.Rows[i]["数量"].ToString());


                        // Each line gets one log row with the slip number as 出入库单号, a blank
                        // remark, type 车间领料, direction 出库 and the login as operator.
                        sql_item = sql_item + @" insert into [库存_出入库子表] ([出入库单号]
                                  ,[货品编码]
                                  ,[数量]
                                  ,[备注]
                                  ,[业务类型]
                                  ,[操作日期] 
                                  ,[出库还是入库]
                                  ,[操作人],[仓位] ) values ('" + EscapeSql(no) + "','" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "','" + dou_num.ToString() + "','','车间领料',getdate(),'出库','" + EscapeSql(frmLogin.loginCardNo) + "','" + EscapeSql(dt.Rows[i]["仓位"].ToString()) + "' )";

                        // Example: a slip of 3 lines adds 3 updates and 3 inserts, joined by
                        // spaces into the batch that follows the header update.
                        sql_all = sql_all + sql_item + " ";
                    }
                    dt.Dispose();

                    // XACT_ABORT ON makes a runtime error in any statement roll back the whole
                    // transaction. @@ROWCOUNT must come directly after sql_head, because a
                    // statement placed in between would change what it reports. returnBind runs
                    // only when ExecuteNonQuery reports more than 0.
                    if (DbHelperSQL.ExecuteNonQuery(" SET XACT_ABORT ON BEGIN TRAN " + sql_head + " IF @@ROWCOUNT = 0 ROLLBACK TRAN ELSE BEGIN " + sql_all + " COMMIT TRAN END SET XACT_ABORT OFF ") > 0)
                    {
                        this.returnBind(num);
                    }
                }
            }

            // Workshop returns use gv2's current row rather than checkboxes. They have no shortage
            // or department check, because stock only rises here.
            if (tabControl1.SelectedIndex == 1)
            {
                // A null CurrentCell means no row is focused, and the method returns without a
                // message.
                if (gv2.CurrentCell == null)
                {
                    return;
                }

                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Cell names in gv2 carry the suffix 1, in gv3 the suffix 3 and in gv4 the suffix
                // 4.
                no = gv2.CurrentRow.Cells["退料单号1"].Value.ToString();
                num = gv2.CurrentRow.Cells["编号1"].Value.ToString();

                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_车间退料主表] where  [退料单号] ='" + EscapeSql(no) + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (gv2.CurrentRow.Cells["创建人1"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (gv2.CurrentRow.Cells["创建人1"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // The header update runs alone, with no BEGIN TRAN around it or the lines; lines
                // are posted only when it reports a changed row.
                if (DbHelperSQL.ExecuteNonQuery(" update [库存_车间退料主表] set [审核状态]=1,审核人='" + EscapeSql(frmLogin.loginCardNo) + "',审核日期=getdate() where [退料单号]='" + EscapeSql(no) + "' ")>0)
                {
                    DataTable dt;
                    String sql_item;


                    sql_item = " SELECT a.[编号]"
                              + "  ,a.[退料单号]"
                              + "  ,a.[货品编码]"
                                  + "  ,a.[数量] "
                              + "  ,a.[备注],a.仓位"
                          + "  FROM [库存_车间退料子表] a "

                          + " where a.[退料单号]='" + EscapeSql(no) + "' ";

                    // Reads the raw return lines, and each one is sent to the database by its own
                    // ExecuteNonQuery call.
                    dt = DbHelperSQL.ExecuteDataSet(sql_item).Tables[0];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sql_item = "";
                        // When ifBaoHanHp returns true for the item and warehouse, a new stock row
                        // is inserted with the line's quantity; otherwise the matching rows are
                        // increased. Example: returning 2 where stock is 5 gives 7 through the
                        // update branch.
                        if (DbHelperSQL.ifBaoHanHp(dt.Rows[i]["货品编码"].ToString(), dt.Rows[i]["仓位"].ToString()))
                        {

                            sql_item = " insert into  [库存_现存量] ([货品编码]"
                                  + "  ,[数量]"
                                      + "  ,[备注],[仓库编号])  values ('" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "','" + dt.Rows[i]["数量"].ToString() + "','" + EscapeSql(dt.Rows[i]["备注"].ToString()) + "','" + EscapeSql(dt.Rows[i]["仓位"].ToString()) + "' ) ";
                        }
                        else
                        {
                            sql_item = " update [库存_现存量] set [数量]=[数量] + " + dt.Rows[i]["数量"].ToString()
                                          + "\r\n                                      ,[备注]='" + EscapeSql(dt.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "' and  仓库编号='" + EscapeSql(dt.Rows[i]["仓位"].ToString())+"' ";
                        }

                        Double dou_num = Convert.ToDouble(dt.Rows[i]["数量"].ToString());


                        // The return's log row uses type 车间退料 and direction 入库.
                        sql_item = sql_item + @" insert into [库存_出入库子表] ([出入库单号]
                          ,[货品编码]
                          ,[数量]
                          ,[备注]
                          ,[业务类型]
                          ,[操作日期] 
                          ,[出库还是入库]
                          ,[操作人],仓位 ) values ('" + EscapeSql(no) + "','" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "','" + dou_num.ToString() + "','','车间退料',getdate(),'入库','" + EscapeSql(frmLogin.loginCardNo) + "','" + EscapeSql(dt.Rows[i]["仓位"].ToString()) + "')";

                        DbHelperSQL.ExecuteNonQuery(sql_item);
                    }
                    dt.Dispose();

                    // returnBind gets the 编号 of the approved row once all lines have been sent.
                    this.returnBind(num);
                }
            }


            // Outsourced picking uses the same header table, shortage check and stock subtraction
            // as tab 0, but is driven by gv3's current row, has no department check and posts each
            // line by its own call.
            if (tabControl1.SelectedIndex == 2)
            {
                // No current row means nothing is selected, and the method returns without a
                // message.
                if (gv3.CurrentRow == null)
                {
                    return;
                }

                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                no = gv3.CurrentRow.Cells["领料单号3"].Value.ToString();
                num = gv3.CurrentRow.Cells["编号3"].Value.ToString();



                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_领料主表] where  [领料单号] ='" + EscapeSql(no) + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (gv3.CurrentRow.Cells["创建人3"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (gv3.CurrentRow.Cells["创建人3"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // This is the same per-login reset and grouped shortage check as tab 0, run before
                // the header is touched.
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时库存不足] where [创建人]='" + EscapeSql(frmLogin.loginCardNo) + "'");

                Boolean _kcbzflag = false;

                DataTable kcbzdt = DbHelperSQL.ExecuteDataSet(@"SELECT [货品编码]  ,sum([数量]) as 数量  ,仓位  FROM [库存_领料子表] where [领料单号]='" + EscapeSql(no) + "' group by [货品编码],仓位 ").Tables[0];
                for (int kcbz_i = 0; kcbz_i < kcbzdt.Rows.Count; kcbz_i++)
                {
                    double _kcbz_item_xc = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量

                              FROM  [库存_现存量] where 货品编码='" + EscapeSql(kcbzdt.Rows[kcbz_i]["货品编码"].ToString()) + "' and 仓库编号='" + EscapeSql(kcbzdt.Rows[kcbz_i]["仓位"].ToString()) + "' "));
                    double _kcbz_item_xs = Convert.ToDouble(kcbzdt.Rows[kcbz_i]["数量"].ToString());

                    String ck = DbHelperSQL.ExecuteScalar(@"SELECT [仓库名称] FROM [系统_仓库资料] where [仓库编码]='" + EscapeSql(kcbzdt.Rows[kcbz_i]["仓位"].ToString()) + "' ");
                    double kc_qc = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量  FROM  [库存_现存量] where 货品编码='" + EscapeSql(kcbzdt.Rows[kcbz_i]["货品编码"].ToString()) + "' "));

                    if (_kcbz_item_xc < _kcbz_item_xs)
                    {
                        DbHelperSQL.ExecuteNonQuery(@" insert into [temp_临时库存不足] ([货品编码]
                          ,[仓位]
                          ,[需求数量]
                          ,[当前仓现存量]
                          ,[全厂数量]
                          ,[创建人]) values ('" + EscapeSql(kcbzdt.Rows[kcbz_i]["货品编码"].ToString()) + "','" + EscapeSql(kcbzdt.Rows[kcbz_i]["仓位"].ToString()) + "','" + _kcbz_item_xs + "','" + _kcbz_item_xc + "','" + kc_qc + "','" + EscapeSql(frmLogin.loginCardNo.ToString()) + "') ");

                        _kcbzflag = true;
                    }
                }
                kcbzdt.Dispose();

                // Any shortage opens the dialog and stops here, so the header below stays
                // unapproved.
                if (_kcbzflag)
                {
                    frmKCBZInfo kcbzfrm = new frmKCBZInfo();
                    kcbzfrm.ShowDialog(this);
                    return;
                }

                // The header update runs first and alone; lines are subtracted only when it
                // reports a changed row.
                if (DbHelperSQL.ExecuteNonQuery(" update [库存_领料主表] set [审核状态]=1,审核人='" + EscapeSql(frmLogin.loginCardNo) + "',审核日期=getdate() where [领料单号]='" + EscapeSql(no) + "' ")>0)
                {

                    DataTable dt;
                    String sql_item;


                    sql_item = " SELECT a.[编号]"
                              + "  ,a.[领料单号]"
                              + "  ,a.[货品编码]"
                                  + "  ,a.[数量] "
                              + "  ,a.[备注],A.[仓位]"
                          + "  FROM [库存_领料子表] a "

                          + " where a.[领料单号]='" + EscapeSql(no) + "' ";

                    dt = DbHelperSQL.ExecuteDataSet(sql_item).Tables[0];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // As in tab 0, the quantity goes into the arithmetic unquoted, and every
                        // matching stock row has its 备注 replaced by the line's remark.
                        sql_item = " update [库存_现存量] set [数量]=[数量] - " + dt.Rows[i]["数量"].ToString()
                                      + "\r\n                                      ,[备注]='" + EscapeSql(dt.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "' and [仓库编号]='" + EscapeSql(dt.Rows[i]["仓位"].ToString())+
                            "' ";

                        Double dou_num = Convert.ToDouble(dt.Rows[i]["数量"].ToString());


                        // The outsourced pick's log row uses type 委外领料 and direction 出库.
                        sql_item = sql_item + @" insert into [库存_出入库子表] ([出入库单号]
                              ,[货品编码]
                              ,[数量]
                              ,[备注]
                              ,[业务类型]
                              ,[操作日期] 
                              ,[出库还是入库]
                              ,[操作人],[仓位] ) values ('" + EscapeSql(no) + "','" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "','" + dou_num.ToString() + "','','委外领料',getdate(),'出库','" + EscapeSql(frmLogin.loginCardNo) + "','" + EscapeSql(dt.Rows[i]["仓位"].ToString()) + "')";

                        DbHelperSQL.ExecuteNonQuery(sql_item);
                    }
                    dt.Dispose();

                    this.returnBind(num);
                }
            }

            // Outsourced returns reuse the workshop return tables 库存_车间退料主表 and 库存_车间退料子表; only
            // the log type differs from tab 1.
            if (tabControl1.SelectedIndex == 3)
            {
                if (gv4.CurrentRow == null)
                {
                    return;
                }

                // The slip number is read before the lock check here, but nothing is written until
                // after that check passes.
                no = gv4.CurrentRow.Cells["退料单号4"].Value.ToString();
                num = gv4.CurrentRow.Cells["编号4"].Value.ToString();

                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }



                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_车间退料主表] where  [退料单号] ='" + EscapeSql(no) + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (gv4.CurrentRow.Cells["创建人4"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (gv4.CurrentRow.Cells["创建人4"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // The header update runs alone, and each line below is sent separately, as in tab
                // 1.
                if (DbHelperSQL.ExecuteNonQuery(" update [库存_车间退料主表] set [审核状态]=1,审核人='" + EscapeSql(frmLogin.loginCardNo) + "',审核日期=getdate() where [退料单号]='" + EscapeSql(no) + "' ")>0)
                {

                    DataTable dt;
                    String sql_item;


                    sql_item = " SELECT a.[编号]"
                              + "  ,a.[退料单号]"
                              + "  ,a.[货品编码]"
                                  + "  ,a.[数量] "
                              + "  ,a.[备注],a.仓位"
                          + "  FROM [库存_车间退料子表] a "

                          + " where a.[退料单号]='" + EscapeSql(no) + "' ";

                    dt = DbHelperSQL.ExecuteDataSet(sql_item).Tables[0];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sql_item = "";
                        // This is the same insert-or-add choice as tab 1, keyed on item code and
                        // warehouse.
                        if (DbHelperSQL.ifBaoHanHp(dt.Rows[i]["货品编码"].ToString(), dt.Rows[i]["仓位"].ToString()))
                        {

                            sql_item = " insert into  [库存_现存量] ([货品编码]"
                                  + "  ,[数量]"
                                      + "  ,[备注],[仓库编号])  values ('" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "','" + dt.Rows[i]["数量"].ToString() + "','" + EscapeSql(dt.Rows[i]["备注"].ToString()) + "','" + EscapeSql(dt.Rows[i]["仓位"].ToString()) + "') ";
                        }
                        else
                        {
                            sql_item = " update [库存_现存量] set [数量]=[数量] + " + dt.Rows[i]["数量"].ToString()
                                          + "\r\n                                      ,[备注]='" + EscapeSql(dt.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "' and 仓库编号='" + EscapeSql(dt.Rows[i]["仓位"].ToString())+"' ";
                        }

                        Double dou_num = Convert.ToDouble(dt.Rows[i]["数量"].ToString());



                        // The outsourced return's log row uses type 委外退料 and direction 入库.
                        sql_item = sql_item + @" insert into [库存_出入库子表] ([出入库单号]
                                  ,[货品编码]
                                  ,[数量]
                                  ,[备注]
                                  ,[业务类型]
                                  ,[操作日期] 
                                  ,[出库还是入库]
                                  ,[操作人],仓位 ) values ('" + EscapeSql(no) + "','" + EscapeSql(dt.Rows[i]["货品编码"].ToString()) + "','" + dou_num.ToString() + "','','委外退料',getdate(),'入库','" + EscapeSql(frmLogin.loginCardNo) + "','" + EscapeSql(dt.Rows[i]["仓位"].ToString()) + "')";

                        DbHelperSQL.ExecuteNonQuery(sql_item);
                    }
                    dt.Dispose();

                    // returnBind gets the 编号 of the approved gv4 row after all lines have been
                    // sent.
                    this.returnBind(num);
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its '...' literal, and turns null into
        /// an empty string. Example: a'b becomes a''b. Quantities are concatenated without it.
        /// </summary>
        private static String EscapeSql(String value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
