/*
 * Holds the toolbar handlers and the approval routine for the ST_Pick form, which has four tabs,
 * each showing a grid (gv1 to gv4). Every handler branches on tabControl1.SelectedIndex and reads
 * the current row of the matching grid. Delete removes a document's child rows and then its master
 * row in one ExecuteSqlTran batch and calls bind(). Export hands the active grid to
 * DbHelperSQL.SaveAsExcel1, and query opens Common.frmQuery. SingleSH approves a document. On tabs
 * 0 and 2 it checks stock, then deducts it and logs 出库 rows; on tabs 1 and 3 it adds stock back
 * and logs 入库 rows, then calls returnBind with the row's 编号.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using WindowsFormsApplication1.Common;
using System.Web;
using System.Net.Mail;
using System.Security.Cryptography;

namespace WindowsFormsApplication1.Stock
{
    public partial class ST_Pick : Form
    {
        private void toolDel_Click(object sender, EventArgs e)
        {

            System.Windows.Forms.MessageBoxButtons messButton = System.Windows.Forms.MessageBoxButtons.OKCancel;
            // The confirmation is asked once, before any tab branch runs. Its answer dr is only
            // acted on after the branch has found a current row and confirmed the document is not
            // approved, so an approved document is still refused after the user presses OK.
            DialogResult dr = MessageBox.Show("您确定要删除该数据吗?", "删除数据", messButton);
            // Tabs map as follows: 0 uses gv1 with plain column names, 1 uses gv2 with the suffix
            // 1, 2 uses gv3 with the suffix 3, and 3 uses gv4 with the suffix 4. Any other index
            // does nothing.
            if (tabControl1.SelectedIndex == 0)
            {

                if (gv1.CurrentRow == null) return;
                // The check compares the grid's displayed status text with "已审核", not the database
                // value. Documents showing that text cannot be deleted.
                if (gv1.CurrentRow.Cells["审核状态"].Value.ToString() == "已审核")
                {
                    System.Windows.Forms.MessageBox.Show("该单已审核,不允许删除!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (dr == DialogResult.OK)
                {
                    ArrayList strSQLList = new ArrayList();
                    // Child rows in [库存_领料子表] go first and the master row in [库存_领料主表] second,
                    // both in one list passed to ExecuteSqlTran. The grid is rebound only when
                    // ExecuteSqlTran returns true.
                    strSQLList.Add("delete from [库存_领料子表] where [领料单号]='" + SqlText(gv1.CurrentRow.Cells["领料单号"].Value.ToString()) + "' ");
                    strSQLList.Add(" delete from [库存_领料主表] where [领料单号]='" + SqlText(gv1.CurrentRow.Cells["领料单号"].Value.ToString()) + "' "); if (DbHelperSQL.ExecuteSqlTran(strSQLList))
                    {
                        bind();
                    }
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {

                // Same delete flow as tab 0, but on the 车间退料 master and child tables, keyed by
                // 退料单号 from column 退料单号1.
                if (gv2.CurrentRow == null) return;
                if (gv2.CurrentRow.Cells["审核状态1"].Value.ToString() == "已审核")
                {
                    System.Windows.Forms.MessageBox.Show("该单已审核,不允许删除!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (dr == DialogResult.OK)
                {
                    ArrayList strSQLList = new ArrayList();
                    // Child rows first, then the master row, sent as one ExecuteSqlTran batch.
                    strSQLList.Add("delete from [库存_车间退料子表] where [退料单号]='" + SqlText(gv2.CurrentRow.Cells["退料单号1"].Value.ToString()) + "' ");
                    strSQLList.Add(" delete from [库存_车间退料主表] where [退料单号]='" + SqlText(gv2.CurrentRow.Cells["退料单号1"].Value.ToString()) + "' ");
                    if (DbHelperSQL.ExecuteSqlTran(strSQLList))
                    {
                        bind();
                    }
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                // Tab 2 deletes from the same 领料 master and child tables as tab 0, keyed by 领料单号3
                // from gv3.
                if (gv3.CurrentRow == null) return;
                if (gv3.CurrentRow.Cells["审核状态3"].Value.ToString() == "已审核")
                {
                    System.Windows.Forms.MessageBox.Show("该单已审核,不允许删除!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (dr == DialogResult.OK)
                {
                    ArrayList strSQLList = new ArrayList();
                    // Children before master, in one transactional batch.
                    strSQLList.Add("delete from 库存_领料子表 where [领料单号]='" + SqlText(gv3.CurrentRow.Cells["领料单号3"].Value.ToString()) + "' ");
                    strSQLList.Add(" delete from 库存_领料主表 where [领料单号]='" + SqlText(gv3.CurrentRow.Cells["领料单号3"].Value.ToString()) + "' ");
                    if (DbHelperSQL.ExecuteSqlTran(strSQLList))
                    {
                        bind();
                    }
                }
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                // Tab 3 deletes from the 车间退料 tables, like tab 1, using 退料单号4 and 审核状态4 from gv4.
                if (gv4.CurrentRow == null) return;
                if (gv4.CurrentRow.Cells["审核状态4"].Value.ToString() == "已审核")
                {
                    System.Windows.Forms.MessageBox.Show("该单已审核,不允许删除!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (dr == DialogResult.OK)
                {
                    ArrayList strSQLList = new ArrayList();
                    // Children before master, in one transactional batch, with bind() on success.
                    strSQLList.Add("delete from [库存_车间退料子表] where [退料单号]='" + SqlText(gv4.CurrentRow.Cells["退料单号4"].Value.ToString()) + "' ");
                    strSQLList.Add(" delete from [库存_车间退料主表] where [退料单号]='" + SqlText(gv4.CurrentRow.Cells["退料单号4"].Value.ToString()) + "' ");
                    if (DbHelperSQL.ExecuteSqlTran(strSQLList))
                    {
                        bind();
                    }
                }
            }

        }


        private void toolQuery_Click(object sender, EventArgs e)
        {
            // The key string "bind" is passed to frmQuery together with dt, this.QueryTJ and the
            // form name "ST_Pick".
            string Keyy = "bind";
            Common.frmQuery frmQuery = new Common.frmQuery(dt, this.QueryTJ, "ST_Pick", Keyy);
            // Setting Owner ties the non-modal query window to this form, so it stays above this
            // form and closes with it.
            frmQuery.Owner = this;
            frmQuery.Show();
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {

        }
        //导出Excel
        private void toolExcel_Click(object sender, EventArgs e)
        {
            // Each tab exports its own grid under its own title: 领料单, 退料单, 委外领料单, 委外退料单. An index
            // outside 0 to 3 exports nothing.
            if (tabControl1.SelectedIndex == 0)
            {

                DbHelperSQL.SaveAsExcel1(gv1,"领料单");
            }
            else if (tabControl1.SelectedIndex == 1)
            {

                DbHelperSQL.SaveAsExcel1(gv2,"退料单");
            }
            else if (tabControl1.SelectedIndex == 2)
            {

                DbHelperSQL.SaveAsExcel1(gv3,"委外领料单");
            }
            else if (tabControl1.SelectedIndex == 3)
            {

                DbHelperSQL.SaveAsExcel1(gv4,"委外退料单");
            }
        }
        ///审核
        private void SingleSH()
        {

            // sno holds the document number used in every SQL statement. gridno holds the grid
            // row's 编号, which is handed to returnBind once approval succeeds.
            string sno = "";
            string gridno = "";
            if (tabControl1.SelectedIndex == 0)
            {
                // Tab 0 (领料) needs a current cell. While IsSuoDing returns true, the method shows
                // the stocktaking-lock message and stops before touching any data.
                if (gv1.CurrentCell == null) return;
                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                 sno = gv1.CurrentRow.Cells["领料单号"].Value.ToString();
                 gridno = gv1.CurrentRow.Cells["编号"].Value.ToString();

                // The status is re-read from [库存_领料主表] rather than from the grid, so a document
                // approved since the last bind is caught. The scalar result is compared with the
                // string "1".
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_领料主表] where  [领料单号] ='" + SqlText(sno.ToString()) + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A null creator cell and an empty creator string are rejected separately, since
                // ToString cannot be called on null.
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
                 // Any login other than "admin" must match the department of the warehouse. That
                 // warehouse is the 仓位 of the first child row, looked up as 对应部门 in [系统_仓库资料], and
                 // compared as a string with frmLogin.loginDeptId.
                 if (frmLogin.loginCardNo != "admin")
                 {
                     if (DbHelperSQL.ExecuteScalar("SELECT top 1 [对应部门] FROM [系统_仓库资料]\r\n                        where 仓库编码 in (SELECT top 1 [仓位] FROM [库存_领料子表] where 领料单号='" + SqlText(sno.ToString()) + "') ") != frmLogin.loginDeptId)
                     {
                         MessageBox.Show("只允许审核与自己相关仓位的单!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                         return;
                     }
                 }
               

                // Clears this user's earlier rows in [temp_临时库存不足], so frmKCBZInfo lists only the
                // shortages from this run. Rows of other users are left alone.
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时库存不足] where [创建人]='" + SqlText(frmLogin.loginCardNo) + "'");
                bool _hasKCBZ = false;

                //去除重复数据
                DataTable dt = DbHelperSQL.ExecuteDataSet("SELECT [货品编码]  ,sum([数量]) as 数量  , 仓位  FROM [库存_领料子表] where [领料单号]='" + SqlText(sno) + "' group by [货品编码],仓位 ").Tables[0];

                // Lines are grouped by 货品编码 and 仓位 with summed 数量, so repeated lines are checked
                // together. For example, lines of 3 and 4 for item A at W1 need 7. With stock of 5
                // that is a shortage, even though each line alone would fit.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    double _kucun, _bizhi, _QCKC;
                    // _kucun is the stock of this item at this location. isnull makes it 0 when no
                    // [库存_现存量] row exists.
                    _kucun = Convert.ToDouble((DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量

                              FROM  [库存_现存量] where 货品编码='" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "' and 仓库编号='" + SqlText(dt.Rows[i]["仓位"].ToString()) + "' ")));

                    // _bizhi is the grouped quantity required by the document for this item and
                    // location.
                    _bizhi = Convert.ToDouble(dt.Rows[i]["数量"].ToString());
                    string wzmc = DbHelperSQL.ExecuteScalar("SELECT [仓库名称] FROM [系统_仓库资料] where [仓库编码]='" + SqlText(dt.Rows[i]["仓位"].ToString()) + "' ");
                    // _QCKC is the item's stock summed over all locations. It is only stored in
                    // the shortage row for display.
                    _QCKC = Convert.ToDouble((DbHelperSQL.ExecuteScalar("SELECT  isnull(sum([数量]),0) as 数量  FROM  [库存_现存量] where 货品编码='" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "' ")));
                    // Shortage means stock is strictly less than the requirement. Stock of 5
                    // against a requirement of 5 passes.
                    if (_kucun < _bizhi)
                    {
                        // Each shortage is written with the required quantity, the location stock,
                        // the plant-wide stock and the current login as 创建人. That login is the key
                        // used by the cleanup delete above.
                        DbHelperSQL.ExecuteNonQuery(" insert into [temp_临时库存不足] ([货品编码]\r\n                          ,[仓位]\r\n                          ,[需求数量]\r\n                          ,[当前仓现存量]\r\n                          ,[全厂数量]\r\n                          ,[创建人]) values ('" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "','" + SqlText(dt.Rows[i]["仓位"].ToString()) + "','" + _bizhi + "','" + _kucun + "','" + _QCKC + "','" + SqlText(frmLogin.loginCardNo.ToString()) + "') ");
                        _hasKCBZ = true;
                    }
                }

                dt.Dispose();
                // If any item is short, the shortage dialog is shown modally and the master
                // status, stock and log are left unchanged.
                if (_hasKCBZ)
                {
                    frmKCBZInfo _frmKCBZInfo = new frmKCBZInfo();
                    _frmKCBZInfo.ShowDialog(this);
                }
                else
                {
                    // The master row is marked approved first, with the approver and getdate().
                    // Stock is moved only when that update affects at least one row.
                    if (DbHelperSQL.ExecuteNonQuery(" update [库存_领料主表] set [审核状态]=1,审核人='" + SqlText(frmLogin.loginCardNo) + "',审核日期=getdate() where [领料单号]='" + SqlText(sno.ToString()) + "' ") > 0)
                    {///进销存
                        // Child rows are re-read ungrouped here, so each line is deducted and
                        // logged on its own.
                        string strsql = " SELECT a.[编号]\r\n                                  ,a.[领料单号]\r\n                                  ,a.[货品编码]\r\n                                  ,a.[数量] \r\n                                  ,a.[备注],a.[仓位]\r\n                              FROM [库存_领料子表] a  where a.[领料单号]='" + SqlText(sno.ToString()) + "' ";
                        DataTable dt1 = DbHelperSQL.ExecuteDataSet(strsql).Tables[0];
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            // Subtracts the line quantity from the [库存_现存量] row matching item and
                            // warehouse, and overwrites that row's 备注 with the line's note.
                            strsql = " update [库存_现存量] set [数量]=[数量] - " + dt1.Rows[i]["数量"].ToString() + "\r\n                                      ,[备注]='" + SqlText(dt1.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "' and [仓库编号]='" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "' ";
                            double number = Convert.ToDouble(dt1.Rows[i]["数量"].ToString());
                            // The stock update and the log insert are joined into one batch per
                            // line. The log row carries the document number, 业务类型 '车间领料',
                            // direction '出库', an empty note, the operator and the location.
                            strsql = strsql + " insert into [库存_出入库子表] ([出入库单号]\r\n                                  ,[货品编码]\r\n                                  ,[数量]\r\n                                  ,[备注]\r\n                                  ,[业务类型]\r\n                                  ,[操作日期] \r\n                                  ,[出库还是入库]\r\n                                  ,[操作人],[仓位] ) values ('" + SqlText(sno) + "','" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "','" + number.ToString() + "','','车间领料',getdate(),'出库','" + SqlText(frmLogin.loginCardNo) + "','" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "' )";
                            DbHelperSQL.ExecuteNonQuery(strsql);


                        }
                        dt1.Dispose();
                        // returnBind receives the 编号 taken from the grid before approval.
                        returnBind(gridno);
                    }
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                // Tab 1 (车间退料) needs a current cell and respects the stocktaking lock like tab 0.
                // It has no department check and no shortage check.
                if (gv2.CurrentCell == null) return;
                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                sno = gv2.CurrentRow.Cells["退料单号1"].Value.ToString();
                gridno = gv2.CurrentRow.Cells["编号1"].Value.ToString();
                // The approval status is read from [库存_车间退料主表] to refuse a second approval.
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_车间退料主表] where  [退料单号] ='" + SqlText(sno.ToString()) + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A null creator and an empty creator are both refused.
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

                // Status is set before stock moves. The loop runs only when the update affected at
                // least one row.
                if (DbHelperSQL.ExecuteNonQuery(" update [库存_车间退料主表] set [审核状态]=1,审核人='" + SqlText(frmLogin.loginCardNo) + "',审核日期=getdate() where [退料单号]='" + SqlText(sno.ToString()) + "' ") > 0)
                {
                    string strsql = " SELECT a.[编号]\r\n                      ,a.[退料单号]\r\n                      ,a.[货品编码]\r\n                      ,a.[数量] \r\n                      ,a.[备注],a.仓位\r\n                  FROM [库存_车间退料子表] a  where a.[退料单号]='" + SqlText(sno.ToString()) + "' ";
                    DataTable dt1 = DbHelperSQL.ExecuteDataSet(strsql).Tables[0];
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {


                        // strsql is reset for each line, so one line's statement never carries
                        // into the next.
                        strsql = "";

                        // When ifBaoHanHp returns true for this item and location, a new [库存_现存量]
                        // row is inserted with the returned quantity. Otherwise the existing row
                        // is increased.
                        if (DbHelperSQL.ifBaoHanHp(dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["仓位"].ToString()))
                        {
                            strsql = " insert into  [库存_现存量] ([货品编码]\r\n                                  ,[数量]\r\n                                  ,[备注],[仓库编号])  values ('" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "','" + SqlText(dt1.Rows[i]["数量"].ToString()) + "','" + SqlText(dt1.Rows[i]["备注"].ToString()) + "','" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "' ) ";
                        }
                        else
                        {
                            // Adds the returned quantity to the existing row. For example,
                            // returning 2 of item A to W1 with 5 on hand leaves 7, and the row's
                            // 备注 is replaced by the line's note.
                            strsql = " update [库存_现存量] set [数量]=[数量] + " + dt1.Rows[i]["数量"].ToString() + "\r\n                                      ,[备注]='" + SqlText(dt1.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "' and  仓库编号='" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "' ";
                        }
                        double number = Convert.ToDouble(dt1.Rows[i]["数量"].ToString());
                        // The log row uses 业务类型 '车间退料' and direction '入库', and is sent in the same
                        // batch as the stock change.
                        strsql = strsql + " insert into [库存_出入库子表] ([出入库单号]\r\n                          ,[货品编码]\r\n                          ,[数量]\r\n                          ,[备注]\r\n                          ,[业务类型]\r\n                          ,[操作日期] \r\n                          ,[出库还是入库]\r\n                          ,[操作人],仓位 ) values ('" + SqlText(sno) + "','" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "','" + number.ToString() + "','','车间退料',getdate(),'入库','" + SqlText(frmLogin.loginCardNo) + "','" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "')";
                        DbHelperSQL.ExecuteNonQuery(strsql);
                    }
                    dt1.Dispose();
                    // Refreshes through returnBind with the 编号 captured from gv2.
                    returnBind(gridno);
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                // Tab 2 (委外领料) reads the same 领料 master and child tables as tab 0, through gv3's
                // suffixed columns. It checks CurrentRow and has no admin or department check.
                if (gv3.CurrentRow == null) return;
                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                sno = gv3.CurrentRow.Cells["领料单号3"].Value.ToString();
                gridno = gv3.CurrentRow.Cells["编号3"].Value.ToString();
                // Already-approved documents are refused, based on the database status.
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_领料主表] where  [领料单号] ='" + SqlText(sno.ToString()) + "' ") == "1")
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

                // Clears this user's previous shortage rows before the new check.
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时库存不足] where [创建人]='" + SqlText(frmLogin.loginCardNo) + "'");
                bool _hasKCBZ = false;
                // Lines are grouped by item and location with summed quantity, so repeated lines
                // are checked against stock as one requirement.
                DataTable dt = DbHelperSQL.ExecuteDataSet("SELECT [货品编码]  ,sum([数量]) as 数量  ,仓位  FROM [库存_领料子表] where [领料单号]='" + SqlText(sno) + "' group by [货品编码],仓位 ").Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    double _kucun, _bizhi, _QCKC;
                    // _kucun is stock at this location, or 0 when there is none.
                    _kucun = Convert.ToDouble((DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量

                              FROM  [库存_现存量] where 货品编码='" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "' and 仓库编号='" + SqlText(dt.Rows[i]["仓位"].ToString()) + "' ")));

                    _bizhi = Convert.ToDouble(dt.Rows[i]["数量"].ToString());
                    string wzmc = DbHelperSQL.ExecuteScalar("SELECT [仓库名称] FROM [系统_仓库资料] where [仓库编码]='" + SqlText(dt.Rows[i]["仓位"].ToString()) + "' ");
                    // _QCKC is plant-wide stock for the item, recorded for the shortage dialog.
                    _QCKC = Convert.ToDouble((DbHelperSQL.ExecuteScalar("SELECT  isnull(sum([数量]),0) as 数量  FROM  [库存_现存量] where 货品编码='" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "' ")));
                    // A requirement above location stock records a shortage and blocks approval.
                    if (_kucun < _bizhi)
                    {
                        DbHelperSQL.ExecuteNonQuery(" insert into [temp_临时库存不足] ([货品编码]\r\n                          ,[仓位]\r\n                          ,[需求数量]\r\n                          ,[当前仓现存量]\r\n                          ,[全厂数量]\r\n                          ,[创建人]) values ('" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "','" + SqlText(dt.Rows[i]["仓位"].ToString()) + "','" + _bizhi + "','" + _kucun + "','" + _QCKC + "','" + SqlText(frmLogin.loginCardNo.ToString()) + "') ");
                        _hasKCBZ = true;
                    }
                }
                dt.Dispose();
                // Any shortage shows frmKCBZInfo and skips the status update and all stock
                // changes.
                if (_hasKCBZ)
                {
                    frmKCBZInfo _frmKCBZInfo = new frmKCBZInfo();
                    _frmKCBZInfo.ShowDialog(this);
                }
                else
                {

                    // The master is marked approved first. Deduction follows only on a successful
                    // update.
                    if (DbHelperSQL.ExecuteNonQuery(" update [库存_领料主表] set [审核状态]=1,审核人='" + SqlText(frmLogin.loginCardNo) + "',审核日期=getdate() where [领料单号]='" + SqlText(sno.ToString()) + "' ") > 0)
                    {///进销存
                        string strsql = " SELECT a.[编号]\r\n                      ,a.[领料单号]\r\n                      ,a.[货品编码]\r\n                      ,a.[数量] \r\n                      ,a.[备注],A.[仓位]\r\n                  FROM [库存_领料子表] a  where a.[领料单号]='" + SqlText(sno.ToString()) + "' ";
                        DataTable dt1 = DbHelperSQL.ExecuteDataSet(strsql).Tables[0];
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            // Each ungrouped line subtracts its quantity from the matching item
                            // and warehouse row.
                            strsql = " update [库存_现存量] set [数量]=[数量] - " + dt1.Rows[i]["数量"].ToString() + "\r\n                                      ,[备注]='" + SqlText(dt1.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "' and [仓库编号]='" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "' ";
                            double number = Convert.ToDouble(dt1.Rows[i]["数量"].ToString());
                            // The log row uses 业务类型 '委外领料' and direction '出库', sent together with
                            // the stock update.
                            strsql = strsql + " insert into [库存_出入库子表] ([出入库单号]\r\n                              ,[货品编码]\r\n                              ,[数量]\r\n                              ,[备注]\r\n                              ,[业务类型]\r\n                              ,[操作日期] \r\n                              ,[出库还是入库]\r\n                              ,[操作人],[仓位] ) values ('" + SqlText(sno) + "','" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "','" + number.ToString() + "','','委外领料',getdate(),'出库','" + SqlText(frmLogin.loginCardNo) + "','" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "')";
                            DbHelperSQL.ExecuteNonQuery(strsql);
                        }
                        dt1.Dispose();
                        returnBind(gridno);

                    }
                }
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                // Tab 3 (委外退料) reads the document number and 编号 before the lock check. Apart from
                // that order, it follows tab 1.
                if (gv4.CurrentRow == null) return;
                sno = gv4.CurrentRow.Cells["退料单号4"].Value.ToString();
                gridno = gv4.CurrentRow.Cells["编号4"].Value.ToString();
                if (DbHelperSQL.IsSuoDing())
                {
                    MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The status is re-read from [库存_车间退料主表] to stop a repeat approval.
                if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_车间退料主表] where  [退料单号] ='" + SqlText(sno.ToString()) + "' ") == "1")
                {
                    MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Null and empty creators are both refused.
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
                // Returned stock is applied only after the status update affects a row.
                if (DbHelperSQL.ExecuteNonQuery(" update [库存_车间退料主表] set [审核状态]=1,审核人='" + SqlText(frmLogin.loginCardNo) + "',审核日期=getdate() where [退料单号]='" + SqlText(sno.ToString()) + "' ") > 0)
                {

                    string strsql = " SELECT a.[编号]\r\n                      ,a.[退料单号]\r\n                      ,a.[货品编码]\r\n                      ,a.[数量] \r\n                      ,a.[备注],a.仓位\r\n                  FROM [库存_车间退料子表] a where a.[退料单号]='" + SqlText(sno.ToString()) + "' ";
                    DataTable dt1 = DbHelperSQL.ExecuteDataSet(strsql).Tables[0];
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {


                        strsql = "";

                        // ifBaoHanHp returning true leads to an insert of a new stock row; false
                        // leads to incrementing the existing one.
                        if (DbHelperSQL.ifBaoHanHp(dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["仓位"].ToString()))
                        {
                            strsql = " insert into  [库存_现存量] ([货品编码]\r\n                                  ,[数量]\r\n                                  ,[备注],[仓库编号])  values ('" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "','" + SqlText(dt1.Rows[i]["数量"].ToString()) + "','" + SqlText(dt1.Rows[i]["备注"].ToString()) + "','" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "') ";
                        }
                        else
                        {
                            // Adds the returned quantity to the existing stock row and replaces
                            // its note.
                            strsql = " update [库存_现存量] set [数量]=[数量] + " + dt1.Rows[i]["数量"].ToString() + "\r\n                                      ,[备注]='" + SqlText(dt1.Rows[i]["备注"].ToString()) + "' where  [货品编码]='" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "' and 仓库编号='" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "' ";
                        }
                        double number = Convert.ToDouble(dt1.Rows[i]["数量"].ToString());
                        // The log row uses 业务类型 '委外退料' and direction '入库', in the same batch as
                        // the stock change.
                        strsql = strsql + " insert into [库存_出入库子表] ([出入库单号]\r\n                                  ,[货品编码]\r\n                                  ,[数量]\r\n                                  ,[备注]\r\n                                  ,[业务类型]\r\n                                  ,[操作日期] \r\n                                  ,[出库还是入库]\r\n                                  ,[操作人],仓位 ) values ('" + SqlText(sno) + "','" + SqlText(dt1.Rows[i]["货品编码"].ToString()) + "','" + number.ToString() + "','','委外退料',getdate(),'入库','" + SqlText(frmLogin.loginCardNo) + "','" + SqlText(dt1.Rows[i]["仓位"].ToString()) + "')";
                        DbHelperSQL.ExecuteNonQuery(strsql);


                    }
                    dt1.Dispose();
                    // Refreshes through returnBind with the 编号 captured from gv4.
                    returnBind(gridno);
                }

            }

        }
    }
}
