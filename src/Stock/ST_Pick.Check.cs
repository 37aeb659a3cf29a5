/*
 * Approves the slip selected on the current tab and adjusts stock to match. Tabs 0 and 2 handle
 * issue slips from [库存_领料子表], which subtract quantities from [库存_现存量]; tabs 1 and 3 handle return
 * slips from [库存_车间退料子表], which add them. Each stock line also writes a movement row to
 * [库存_出入库子表]. Every branch checks the same things in turn (selected row, inventory lock,
 * already-approved status, non-empty creator), and the issue tabs also check for shortages before
 * anything is written. SqlText escapes each text value before it is concatenated into SQL.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
 

namespace WindowsFormsApplication1.Stock
{
	/// <summary>
	/// ST_Pick 的摘要说明。
	/// </summary>
	public partial class ST_Pick : System.Windows.Forms.Form
	{
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside the quoted literal it is
            // concatenated into, for example a'b becomes a''b. Null becomes an empty string, so
            // callers can pass cell text without checking it first.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the header status update and then each line's stock batch on one connection, in
        /// one transaction. Nothing is kept unless the status update touched a row and every batch
        /// ran: a failing batch throws, and closing the connection rolls the status back with it.
        /// </summary>
        private static bool ExecuteCheckTran(string headSql, ArrayList lineSqls)
        {
            using (SqlConnection conn = new SqlConnection(DbHelperSQL.connectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand(headSql, conn, tran);
                // Zero affected rows means the header is already approved or the slip number
                // matches no header. In either case nothing is written and the caller skips the
                // refresh.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    tran.Rollback();
                    return false;
                }
                // Each batch is one string holding a stock update and a movement insert, so both
                // statements of a line run as a single command.
                foreach (string sql in lineSqls)
                {
                    // The command was built with tran, so reusing it keeps every batch inside the
                    // same transaction as the status update.
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
                return true;
            }
        }

        /// <summary>
        /// Branches on the selected tab. Every early return happens before any approval or stock
        /// write, except the shortage-log delete and inserts on tabs 0 and 2.
        /// </summary>
        private void toolCheck_Click(object sender, EventArgs e)
        {
            string inNum = "";
            string detailId = "";
            if (tabControl1.SelectedIndex == 0)
            {
                // This tab tests CurrentCell, while tabs 2 and 3 test CurrentRow. Either way the
                // handler does nothing when no row is selected.
                if (gv1.CurrentCell == null) return;

                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The slip number is escaped once here and then concatenated directly into every
                // later query. detailId is not escaped and is only passed to returnBind.
                inNum = SqlText(gv1.CurrentRow.Cells["领料单号"].Value.ToString());
                detailId = gv1.CurrentRow.Cells["编号"].Value.ToString();

                // The status is compared as the string "1". A missing header or a null status
                // falls through, and the guarded update later decides whether anything happens.
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_领料主表] where  [领料单号] ='" + inNum.ToString() + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Null and empty are tested separately because calling ToString on a null cell
                // value would throw.
                if (gv1.CurrentRow.Cells["创建人"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gv1.CurrentRow.Cells["创建人"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only the admin card number skips this check. Any other user's department must
                // equal the department of the warehouse named in the [仓位] of one line picked by
                // top 1.
                if (frmLogin.loginCardNo != "admin")
                {
                    if (DbHelperSQL.ExecuteScalar(@"SELECT top 1 [对应部门] FROM [系统_仓库资料]
                        where 仓库编码 in (SELECT top 1 [仓位] FROM [库存_领料子表] where 领料单号='" + inNum.ToString() + @"') ") != frmLogin.loginDeptId)
                    {
                        MessageBox.Show("只允许审核与自己相关仓位的单!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Clears this user's earlier shortage rows so the table only holds rows from the
                // current check.
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时库存不足] where [创建人]='" + frmLogin.loginCardNo + "'");

                bool buZu = false;
                // Lines are grouped by item and location, so two lines of the same item in the
                // same location are checked against their combined quantity.
                DataTable dtMingXi = DbHelperSQL.ExecuteDataSet(@"SELECT [货品编码]  ,sum([数量]) as 数量  , 仓位  FROM [库存_领料子表] where [领料单号]='" + inNum + @"' group by [货品编码],仓位 ").Tables[0];

                for (int g = 0; g < dtMingXi.Rows.Count; g++)
                {
                    #region 是否有不足
                    // The stock on hand for this item in this one location. isnull turns a missing
                    // row into 0, which makes any positive need count as short.
                    double baohan = Convert.ToDouble(DbHelperSQL.ExecuteScalar(
                              @"SELECT  isnull(sum([数量]),0) as 数量

                              FROM  [库存_现存量] where 货品编码='" + SqlText(dtMingXi.Rows[g]["货品编码"].ToString()) + "' and 仓库编号='" + SqlText(dtMingXi.Rows[g]["仓位"].ToString()) + "' "));

                    double oldNum = Convert.ToDouble(dtMingXi.Rows[g]["数量"].ToString());

                    string strCangName = DbHelperSQL.ExecuteScalar("SELECT [仓库名称] FROM [系统_仓库资料] where [仓库编码]='" + SqlText(dtMingXi.Rows[g]["仓位"].ToString()) + "' ");

                    // The item's stock summed over all locations. It is only stored in the
                    // shortage row and does not affect the decision.
                    double sumCunNum = Convert.ToDouble(DbHelperSQL.ExecuteScalar(
                               "SELECT  isnull(sum([数量]),0) as 数量  FROM  [库存_现存量] where 货品编码='" + SqlText(dtMingXi.Rows[g]["货品编码"].ToString()) + "' "));

                    // Example: lines needing 4 and 6 of one item give oldNum 10. With baohan 6,
                    // the test 6 < 10 records a shortage; with baohan exactly 10 the group passes.
                    if (baohan < oldNum)
                    {
                        DbHelperSQL.ExecuteNonQuery(" insert into [temp_临时库存不足] ([货品编码]\r\n"
                                          +"                          ,[仓位]\r\n"
                                          +"                          ,[需求数量]\r\n"
                                          +"                          ,[当前仓现存量]\r\n"
                                          +"                          ,[全厂数量]\r\n"
                                          +"                          ,[创建人]) values ('" + SqlText(dtMingXi.Rows[g]["货品编码"].ToString()) + "','"+SqlText(dtMingXi.Rows[g]["仓位"].ToString())+"','" + oldNum + "','"+baohan+"','" + sumCunNum + "','" + frmLogin.loginCardNo.ToString() + "') ");

                        buZu = true;
                    }
                    #endregion
                }
                // The loop finishes before this test, so every short group is logged, not just the
                // first one found.
                dtMingXi.Dispose();
                // Any shortage stops the approval after showing the dialog. The slip stays
                // unapproved and no stock is changed.
                if (buZu)
                {
                    Common.frmKCBZInfo f = new Common.frmKCBZInfo();
                    f.ShowDialog(this);
                    return;
                }
              
                #region 扣减库存
                string oldString = @" SELECT a.[编号]
                                  ,a.[领料单号]
                                  ,a.[货品编码]
                                  ,a.[数量] 
                                  ,a.[备注],a.[仓位]
                              FROM [库存_领料子表] a  where a.[领料单号]='" + inNum + @"' ";

                // The lines are read again without grouping, so each line deducts its own quantity
                // and gets its own movement row.
                DataTable impDt = DbHelperSQL.ExecuteDataSet(oldString).Tables[0];
                ArrayList lineSqls = new ArrayList();
                for (int k = 0; k < impDt.Rows.Count; k++)
                {
                    // The quantity uses the "R" invariant format, so 2.5 is written as 2.5 even
                    // under a culture that uses a decimal comma. [备注] is overwritten with this
                    // line's note.
                    oldString = @" update [库存_现存量] set [数量]=[数量] - "
                                  + Convert.ToDouble(impDt.Rows[k]["数量"].ToString()).ToString("R", CultureInfo.InvariantCulture) + @"
                                      ,[备注]='" + SqlText(impDt.Rows[k]["备注"].ToString()) + @"' where  [货品编码]='" + SqlText(impDt.Rows[k]["货品编码"].ToString()) + @"' and [仓库编号]='"+SqlText(impDt.Rows[k]["仓位"].ToString())+"' ";

                    double DblNum = Convert.ToDouble(impDt.Rows[k]["数量"].ToString());

                    // Appended to the same string as the update, so the deduction and its movement
                    // row (车间领料, 出库, current user, server time) run together.
                    oldString += @" insert into [库存_出入库子表] ([出入库单号]
                                  ,[货品编码]
                                  ,[数量]
                                  ,[备注]
                                  ,[业务类型]
                                  ,[操作日期] 
                                  ,[出库还是入库]
                                  ,[操作人],[仓位] ) values ('" + inNum + @"','" + SqlText(impDt.Rows[k]["货品编码"].ToString())
                              + @"','" + DblNum.ToString("R", CultureInfo.InvariantCulture) + @"','','车间领料',getdate(),'出库','" + frmLogin.loginCardNo + @"','"+SqlText(impDt.Rows[k]["仓位"].ToString())+"' )";
                    lineSqls.Add(oldString);
                }
                impDt.Dispose();
                #endregion

                // Stock is only deducted when the status update touched a row, which ties the
                // deduction to the slip number found in the header table. Both run in one
                // transaction, so a failing line leaves the slip unapproved and its stock as it was.
                if (ExecuteCheckTran(@" update [库存_领料主表] set [审核状态]=1,审核人='" + frmLogin.loginCardNo + "',审核日期=getdate() where [领料单号]='" + inNum.ToString() + @"' and isnull([审核状态],0)<>1 ", lineSqls))
                {
                    // Runs only after the commit succeeded, with the 编号 of the selected row.
                    returnBind(detailId);
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                #region
                if (gv2.CurrentCell == null) return;

                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Return slips use the columns suffixed 1. Unlike tab 0, there is no department
                // check and no shortage check.
                inNum = SqlText(gv2.CurrentRow.Cells["退料单号1"].Value.ToString());
                detailId = gv2.CurrentRow.Cells["编号1"].Value.ToString();

                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_车间退料主表] where  [退料单号] ='" + inNum.ToString() + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gv2.CurrentRow.Cells["创建人1"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gv2.CurrentRow.Cells["创建人1"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The guarded update both marks the slip and ensures its lines are applied only
                // once: a slip that is already approved affects zero rows and skips the stock
                // writes. Here each statement runs through DbHelperSQL.ExecuteNonQuery rather than
                // ExecuteCheckTran.
                if (DbHelperSQL.ExecuteNonQuery(@" update [库存_车间退料主表] set [审核状态]=1,审核人='" + frmLogin.loginCardNo + @"',审核日期=getdate() where [退料单号]='" + inNum.ToString() + @"' and isnull([审核状态],0)<>1 ") > 0)
                {
                #region 产生库存记录
                string oldString = @" SELECT a.[编号]
                      ,a.[退料单号]
                      ,a.[货品编码]
                      ,a.[数量] 
                      ,a.[备注],a.仓位
                  FROM [库存_车间退料子表] a  where a.[退料单号]='" + inNum + @"' ";

                DataTable impDt = DbHelperSQL.ExecuteDataSet(oldString).Tables[0];
                for (int k = 0; k < impDt.Rows.Count; k++)
                {
                    oldString = "";
                    // When ifBaoHanHp returns true, a new [库存_现存量] row is inserted for the item
                    // and location; otherwise the existing row is increased.
                    if (DbHelperSQL.ifBaoHanHp(impDt.Rows[k]["货品编码"].ToString(),impDt.Rows[k]["仓位"].ToString()))
                    {
                        // In the insert, the quantity goes in through the same "R" invariant
                        // format used in the update.
                        oldString = @" insert into  [库存_现存量] ([货品编码]
                                  ,[数量]
                                  ,[备注],[仓库编号])  values ('" + SqlText(impDt.Rows[k]["货品编码"].ToString())
                                      + @"','" + Convert.ToDouble(impDt.Rows[k]["数量"].ToString()).ToString("R", CultureInfo.InvariantCulture) + @"','" + SqlText(impDt.Rows[k]["备注"].ToString()) + @"','"+SqlText(impDt.Rows[k]["仓位"].ToString())+"' ) ";
                    }
                    else
                    {
                        // Adds the returned quantity to the row matching both item code and 仓库编号,
                        // and replaces [备注] with the line's note.
                        oldString = @" update [库存_现存量] set [数量]=[数量] + "
                                      + Convert.ToDouble(impDt.Rows[k]["数量"].ToString()).ToString("R", CultureInfo.InvariantCulture) + @"
                                      ,[备注]='" + SqlText(impDt.Rows[k]["备注"].ToString()) + @"' where  [货品编码]='" + SqlText(impDt.Rows[k]["货品编码"].ToString()) + @"' and  仓库编号='" + SqlText(impDt.Rows[k]["仓位"].ToString()) + "' ";
                    }

                    // Parsed again so the movement row records the same value that was added.
                    double DblNum = Convert.ToDouble(impDt.Rows[k]["数量"].ToString());

                    // The movement row is typed 车间退料 and 入库, in contrast to the 出库 rows of the
                    // issue tabs.
                    oldString += @" insert into [库存_出入库子表] ([出入库单号]
                          ,[货品编码]
                          ,[数量]
                          ,[备注]
                          ,[业务类型]
                          ,[操作日期] 
                          ,[出库还是入库]
                          ,[操作人],仓位 ) values ('" + inNum + @"','" + SqlText(impDt.Rows[k]["货品编码"].ToString())
                                      + @"','" + DblNum.ToString("R", CultureInfo.InvariantCulture) + @"','','车间退料',getdate(),'入库','" + frmLogin.loginCardNo + @"','"+SqlText(impDt.Rows[k]["仓位"].ToString())+"')";
                    // Runs the stock change and its movement insert together as one command
                    // string, one line at a time.
                    DbHelperSQL.ExecuteNonQuery(oldString);
                }
                impDt.Dispose();
                #endregion
                // Refreshes only when the status update changed a row; otherwise the click ends
                // silently.
                returnBind(detailId);
                }
                #endregion
            }
            else if (tabControl1.SelectedIndex == 2) //【工序厂外委加工领料单】
            {
                // Same flow as tab 0 on the same header and line tables, without the department
                // check. Movement rows are typed 委外领料.
                if (gv3.CurrentRow == null) return;

                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                inNum = SqlText(gv3.CurrentRow.Cells["领料单号3"].Value.ToString());
                detailId = gv3.CurrentRow.Cells["编号3"].Value.ToString();
                // Reads the same [库存_领料主表] status as tab 0, so a slip approved from either tab
                // counts as approved here.
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_领料主表] where  [领料单号] ='" + inNum.ToString() + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gv3.CurrentRow.Cells["创建人3"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gv3.CurrentRow.Cells["创建人3"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Clears this user's shortage rows before the new check, exactly as on tab 0.
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时库存不足] where [创建人]='" + frmLogin.loginCardNo + "'");

                bool buZu = false;
                // Grouped by item and location so the shortage test compares summed need against
                // stock in that location.
                DataTable dtMingXi = DbHelperSQL.ExecuteDataSet(@"SELECT [货品编码]  ,sum([数量]) as 数量  ,仓位  FROM [库存_领料子表] where [领料单号]='" + inNum + @"' group by [货品编码],仓位 ").Tables[0];

                for (int g = 0; g < dtMingXi.Rows.Count; g++)
                {
                    #region 是否有不足
                    double baohan = Convert.ToDouble(DbHelperSQL.ExecuteScalar(
                              @"SELECT  isnull(sum([数量]),0) as 数量

                              FROM  [库存_现存量] where 货品编码='" + SqlText(dtMingXi.Rows[g]["货品编码"].ToString()) + "' and 仓库编号='" + SqlText(dtMingXi.Rows[g]["仓位"].ToString()) + "' "));
                    double oldNum = Convert.ToDouble(dtMingXi.Rows[g]["数量"].ToString());
                    string strCangName = DbHelperSQL.ExecuteScalar("SELECT [仓库名称] FROM [系统_仓库资料] where [仓库编码]='" + SqlText(dtMingXi.Rows[g]["仓位"].ToString()) + "' ");
                    double sumCunNum = Convert.ToDouble(DbHelperSQL.ExecuteScalar(
                               "SELECT  isnull(sum([数量]),0) as 数量  FROM  [库存_现存量] where 货品编码='" + SqlText(dtMingXi.Rows[g]["货品编码"].ToString()) + "' "));

                    // For example, a need of 3 against 5 on hand passes, while a need of 8 against
                    // 5 records a shortage row and sets buZu.
                    if (baohan < oldNum)
                    {
                        DbHelperSQL.ExecuteNonQuery(" insert into [temp_临时库存不足] ([货品编码]\r\n"
                                          + "                          ,[仓位]\r\n"
                                          + "                          ,[需求数量]\r\n"
                                          + "                          ,[当前仓现存量]\r\n"
                                          + "                          ,[全厂数量]\r\n"
                                          + "                          ,[创建人]) values ('" + SqlText(dtMingXi.Rows[g]["货品编码"].ToString()) + "','" + SqlText(dtMingXi.Rows[g]["仓位"].ToString()) + "','" + oldNum + "','" + baohan + "','" + sumCunNum + "','" + frmLogin.loginCardNo.ToString() + "') ");

                        buZu = true;
                    }
                    #endregion
                }
                dtMingXi.Dispose();
                // Any short group stops here, before any status or stock change.
                if (buZu)
                {
                    Common.frmKCBZInfo f = new Common.frmKCBZInfo();
                    f.ShowDialog(this);
                    return;
                }

                #region 产生库存记录
                string oldString = @" SELECT a.[编号]
                      ,a.[领料单号]
                      ,a.[货品编码]
                      ,a.[数量] 
                      ,a.[备注],A.[仓位]
                  FROM [库存_领料子表] a  where a.[领料单号]='" + inNum + @"' ";

                DataTable impDt = DbHelperSQL.ExecuteDataSet(oldString).Tables[0];
                // Collects one update-plus-insert batch per line for ExecuteCheckTran to run after
                // the header update.
                ArrayList lineSqls = new ArrayList();
                for (int k = 0; k < impDt.Rows.Count; k++)
                {
                    // Subtracts the line quantity from the row matching both item code and 仓库编号.
                    oldString = @" update [库存_现存量] set [数量]=[数量] - "
                                  + Convert.ToDouble(impDt.Rows[k]["数量"].ToString()).ToString("R", CultureInfo.InvariantCulture) + @"
                                      ,[备注]='" + SqlText(impDt.Rows[k]["备注"].ToString()) + @"' where  [货品编码]='" + SqlText(impDt.Rows[k]["货品编码"].ToString()) + @"' and [仓库编号]='" + SqlText(impDt.Rows[k]["仓位"].ToString()) + "' ";

                    double DblNum = Convert.ToDouble(impDt.Rows[k]["数量"].ToString());

                    // The movement row differs from tab 0 only in its business type 委外领料.
                    oldString += @" insert into [库存_出入库子表] ([出入库单号]
                              ,[货品编码]
                              ,[数量]
                              ,[备注]
                              ,[业务类型]
                              ,[操作日期] 
                              ,[出库还是入库]
                              ,[操作人],[仓位] ) values ('" + inNum + @"','" + SqlText(impDt.Rows[k]["货品编码"].ToString())
                                  + @"','" + DblNum.ToString("R", CultureInfo.InvariantCulture) + @"','','委外领料',getdate(),'出库','" + frmLogin.loginCardNo + @"','" + SqlText(impDt.Rows[k]["仓位"].ToString()) + "')";
                    lineSqls.Add(oldString);
                }
                impDt.Dispose();
                #endregion

                // As on tab 0, the deduction only runs if the status update changed a row, in the
                // same transaction.
                if (ExecuteCheckTran(@" update [库存_领料主表] set [审核状态]=1,审核人='" + frmLogin.loginCardNo + @"',审核日期=getdate() where [领料单号]='" + inNum.ToString() + @"' and isnull([审核状态],0)<>1 ", lineSqls))
                {
                    // Called only when the header update touched a row and every batch committed.
                    returnBind(detailId);
                }
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (gv4.CurrentRow == null) return;

                // Unlike the other tabs, the cells are read before the lock check. The lock still
                // blocks the approval before any write.
                inNum = SqlText(gv4.CurrentRow.Cells["退料单号4"].Value.ToString());
                detailId = gv4.CurrentRow.Cells["编号4"].Value.ToString();

                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Reads [库存_车间退料主表], the same header table as tab 1.
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_车间退料主表] where  [退料单号] ='" + inNum.ToString() + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gv4.CurrentRow.Cells["创建人4"].Value == null)
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (gv4.CurrentRow.Cells["创建人4"].Value.ToString() == "")
                {
                    MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // As on tab 1, stock is only added when this update changed a row, so repeated
                // clicks do not add the quantities twice.
                if (DbHelperSQL.ExecuteNonQuery(@" update [库存_车间退料主表] set [审核状态]=1,审核人='" + frmLogin.loginCardNo + @"',审核日期=getdate() where [退料单号]='" + inNum.ToString() + @"' and isnull([审核状态],0)<>1 ") > 0)
                {
                    #region 产生库存记录
                    string oldString = @" SELECT a.[编号]
                      ,a.[退料单号]
                      ,a.[货品编码]
                      ,a.[数量] 
                      ,a.[备注],a.仓位
                  FROM [库存_车间退料子表] a where a.[退料单号]='" + inNum + @"' ";

                    DataTable impDt = DbHelperSQL.ExecuteDataSet(oldString).Tables[0];
                    for (int k = 0; k < impDt.Rows.Count; k++)
                    {
                        oldString = "";
                        // Chooses between inserting a new stock row and adding to the existing
                        // one, in the same way as tab 1.
                        if (DbHelperSQL.ifBaoHanHp(impDt.Rows[k]["货品编码"].ToString(),impDt.Rows[k]["仓位"].ToString()))
                        {
                            oldString = @" insert into  [库存_现存量] ([货品编码]
                                  ,[数量]
                                  ,[备注],[仓库编号])  values ('" + SqlText(impDt.Rows[k]["货品编码"].ToString())
                                          + @"','" + Convert.ToDouble(impDt.Rows[k]["数量"].ToString()).ToString("R", CultureInfo.InvariantCulture) + @"','" + SqlText(impDt.Rows[k]["备注"].ToString()) + @"','" + SqlText(impDt.Rows[k]["仓位"].ToString()) + @"') ";
                        }
                        else
                        {
                            oldString = @" update [库存_现存量] set [数量]=[数量] + "
                                          + Convert.ToDouble(impDt.Rows[k]["数量"].ToString()).ToString("R", CultureInfo.InvariantCulture) + @"
                                      ,[备注]='" + SqlText(impDt.Rows[k]["备注"].ToString()) + @"' where  [货品编码]='" + SqlText(impDt.Rows[k]["货品编码"].ToString())
                                          + @"' and 仓库编号='" + SqlText(impDt.Rows[k]["仓位"].ToString()) + "' ";
                        }

                        double DblNum = Convert.ToDouble(impDt.Rows[k]["数量"].ToString());

                        // Movement rows here are typed 委外退料 and 入库.
                        oldString += @" insert into [库存_出入库子表] ([出入库单号]
                                  ,[货品编码]
                                  ,[数量]
                                  ,[备注]
                                  ,[业务类型]
                                  ,[操作日期] 
                                  ,[出库还是入库]
                                  ,[操作人],仓位 ) values ('" + inNum + @"','" + SqlText(impDt.Rows[k]["货品编码"].ToString())
                                      + @"','" + DblNum.ToString("R", CultureInfo.InvariantCulture) + @"','','委外退料',getdate(),'入库','" + frmLogin.loginCardNo + @"','" + SqlText(impDt.Rows[k]["仓位"].ToString()) + "')";
                        // Each line is written as soon as it is built, so the lines before a
                        // failing one stay written.
                        DbHelperSQL.ExecuteNonQuery(oldString);
                    }
                    impDt.Dispose();
                    #endregion
                    // Refreshes with the selected row's 编号4 after all lines have been written.
                    returnBind(detailId);
                }
            }
        }
    }
}
