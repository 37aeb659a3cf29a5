/*
 * Edits one sales return document: a header row in 销售_退货主表 and its lines in 销售_退货子单, shown in the
 * gv1 grid. On load, init fills a new return number and the creator, then initUpdate overwrites
 * them with the stored record when id is set. Lines come in through the public getReturnCGDCode
 * after the goods picker, or from the database when editing. InsertOrUpdate checks each line
 * against shipped and already returned quantities and sends header and lines as one list to
 * ExecuteSqlTran. The audit buttons flip 审核状态 and the pbStatus picture, whose visibility also
 * locks both save buttons.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Report;

namespace WindowsFormsApplication1.Sale
{
    public partial class SA_BackSingle : Form
    {
        /// <summary>
        /// Key (编号) of the header row being edited; an empty string means a new document. It is
        /// public so the caller can set it before the form loads, and InsertOrUpdate, Reset and the
        /// audit buttons all read it.
        /// </summary>
        public string id = "";
        public SA_BackSingle()
        {
            InitializeComponent();
        }

        private void SA_BackSingle_Load(object sender, EventArgs e)
        {
            // Runs before any data is loaded, passing the form and the logged-in card number to
            // DbHelperSQL.setOrderUserPrivateOther.
            DbHelperSQL.setOrderUserPrivateOther(this, frmLogin.loginCardNo, 1, 1, 1, 1, 1, 1);
            // init runs before initUpdate on purpose: for an existing record, initUpdate
            // overwrites the freshly generated return number and creator with the stored values.
            init();
            initUpdate();
        }
        #region "1 新增时需要加载的数据"
        public void init()
        {
            // Asks DbHelperSQL.getOrderCode1 for a document number of the 销售退货 type at the current
            // time; the number is only written when InsertOrUpdate succeeds.
            txtTHDH.Text = DbHelperSQL.getOrderCode1("销售退货", DateTime.Now);
            txtCJR.Text = frmLogin.loginRealName;
            btnGetOrder.Enabled = true;
        }
        #endregion

       
        /// <summary>
        /// 2 修改时加载的数据
        /// </summary>
        public void initUpdate()
        {
            // Nothing is loaded for a new document. For an existing one, the header is joined
            // three times to 人事_员工信息 so the creator, modifier and auditor show as names rather
            // than staff numbers.
            if (id!="")
            {
                string sql = @" select A.[编号]
                          ,A.[退货单号]
               
                          ,A.[客户编号]
                          ,A.[退货原因]
         
                          ,A.[备注]
                          ,B.[姓名] as [创建人]
                          ,A.[创建日期]
                          ,C.[姓名] as [修改人]
                          ,A.[修改日期]
                          ,D.[姓名] as  [审核人]
                          ,A.[审核日期]
                          ,A.[审核状态]
                          ,A.[单据日期]
                          ,A.[最后修改日期] from [销售_退货主表]  A 
                            left join [人事_员工信息] B on A.创建人=B.工号
                            left join [人事_员工信息] C on A.修改人=C.工号
                            left join [人事_员工信息] D on A.审核人=D.工号

                    where A.编号='" + id + @"' ";
                DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                // If no header row matches id, the form keeps the values from init and the grid
                // stays empty.
                if (dt.Rows.Count > 0)
                {
                    txtTHDH.Text = dt.Rows[0]["退货单号"].ToString();
                    lbKHBM.Text = dt.Rows[0]["客户编号"].ToString();
                    // The header stores only the customer code, kept in the hidden label lbKHBM;
                    // the visible name is looked up separately from 销售_客户档案.
                    txtKH.Text = DbHelperSQL.ExecuteScalar("SELECT [名称] FROM [销售_客户档案] where [客户编码]='" + lbKHBM.Text + "' ");
                    txtTHYY.Text = dt.Rows[0]["退货原因"].ToString();
                    txtRemark.Text = dt.Rows[0]["备注"].ToString();
                    dtp1.Value = Convert.ToDateTime(dt.Rows[0]["单据日期"].ToString());
                    txtCJR.Text = dt.Rows[0]["创建人"].ToString();
                    txtXGR.Text = dt.Rows[0]["修改人"].ToString();
                    txtSHR.Text = dt.Rows[0]["审核人"].ToString();
                    // An existing document keeps its number, so regenerating it is blocked.
                    btnGetOrder.Enabled = false;
                    // An audited record ("1") shows pbStatus, and pbStatus_VisibleChanged then
                    // disables both save buttons.
                    if (dt.Rows[0]["审核状态"].ToString() == "1")
                    {
                        pbStatus.Visible = true;
                    }
                    // Lines are read by the header's return number, not by id. 存货编码 is aliased to
                    // 货品编码 and 销售单号 to 销售订单 so the names used when filling the grid line up.
                    sql = @"SELECT A.[编号]
                          ,A.[退货单号]
                          ,A.[存货编码] as 货品编码
	                      ,B.货品名称
                          ,B.规格
                          ,C.名称 as 单位
                          ,A.[客户存货编码] as 客户货品编码
                          ,A.[退货数量]
                          ,A.[备注],A.销售单号  as 销售订单,a.[出货单号]
                       FROM  [销售_退货子单]  A left join  生产_货品物料 B  on A.存货编码=B.货品编码
	                    left join 系统_基础类别 C on B.单位=C.编号 where A.退货单号='" + dt.Rows[0]["退货单号"].ToString () + "' ";
                    DataTable dt1 = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                    // The new-row placeholder is switched off while rows are added so every row is
                    // appended before it. Switching it back on leaves one empty row last, which
                    // the Count - 1 loops in InsertOrUpdate rely on.
                    gv1.AllowUserToAddRows = false;
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        // Values are passed in grid column order: code, name, spec, quantity,
                        // unit, remark, shipment number, sales order number.
                        gv1.Rows.Add(dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["货品名称"].ToString()
                            , dt1.Rows[i]["规格"].ToString()
                            , dt1.Rows[i]["退货数量"].ToString()
                            , dt1.Rows[i]["单位"].ToString()
                            , dt1.Rows[i]["备注"].ToString(), dt1.Rows[i]["出货单号"].ToString(), dt1.Rows[i]["销售订单"].ToString());
                    }
                    gv1.Refresh();
                    gv1.AllowUserToAddRows = true;
                    dt1.Dispose();
                }
                dt.Dispose();
            }
        }
       /// <summary>
        /// reset
        /// </summary>
        public void Reset()
        {
            // Calling init gets a new return number. Clearing id makes the next save take the
            // INSERT branch, so "连续保存" starts a fresh document.
            init();
            id = "";
            gv1.Rows.Clear();
            lbKHBM.Text = "";
            txtKH.Text = "";
            txtTHYY.Text = "";
            txtRemark.Text = "";
            txtXGR.Text = "";
            txtSHR.Text = "";
        }
        #region "saveOrUpdate"
        /// <summary>
        /// Returns 1 when the batch is written and 0 on any validation stop or failed batch; both
        /// save buttons act only on a positive result. Every loop stops at Count - 1 to skip the
        /// grid's trailing new-row placeholder.
        /// </summary>
        private int InsertOrUpdate()
        {
            
            int salesOrder = 0;
            // First pass: every row that has a product code must have a quantity greater than 0.
            // The text goes through Convert.ToInt32, so it must be a whole number. salesOrder
            // counts the rows that pass.
            for (int a = 0; a < gv1.Rows.Count - 1; a++)
            {
                if (gv1.Rows[a].Cells["货品编码"].Value != null && gv1.Rows[a].Cells["货品编码"].Value.ToString() != "")
                {
                    if (gv1.Rows[a].Cells["数量"].Value != null)
                    {
                        if (gv1.Rows[a].Cells["数量"].Value.ToString() == "")
                        {
                            MessageBox.Show("请输入退货数量!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return 0;
                        }
                        if (Convert.ToInt32(gv1.Rows[a].Cells["数量"].Value.ToString()) <= 0)
                        {

                            MessageBox.Show("退货数量错误:输入必须大于0!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return 0;
                        }
                        salesOrder = salesOrder + 1;

                    }
                    else
                    {
                        MessageBox.Show("请输入退货数量!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }
                }
            }
            // Stops when no row has a product code, for example a grid holding only the
            // placeholder row.
            if (salesOrder == 0)
            {
                MessageBox.Show("请选择需退货品!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            string sql = "";
            // Looks for another header with the same return number. Excluding 编号 = id lets an
            // edited document keep its own number.
            if (DbHelperSQL.ExecuteScalar("select count(0) from [销售_退货主表] where  编号<>'" + id + "' and [退货单号] = " + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim())) != "0")
            {
                MessageBox.Show("退货单号错误:该单号已经使用,请重新输入!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            // Second pass: a line's quantity plus all other returns for the same shipment, sales
            // order and product must not exceed the quantity shipped. For example, with 10 shipped
            // and 4 returned on other documents, 6 passes (10 is not > 10) but 7 fails (11 > 10).
            for (int a = 0; a < gv1.Rows.Count - 1; a++)
            {
                if (gv1.Rows[a].Cells["货品编码"].Value != null)
                {
                    int ckl = Convert.ToInt32(gv1.Rows[a].Cells["数量"].Value);
                    double fhsl = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT isnull(sum([发货数量]),0) as 发货数量
    
                                  FROM [销售_发货子单] where 发货单号="
                            + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["出货单号"].Value.ToString()) + @"
                                and 销售单号=" + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["销售单号"].Value.ToString())
                        + " and 存货编码=" + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["货品编码"].Value.ToString()) + " "));

                    // Return rows carrying the current return number are left out, so when
                    // editing, this document's stored lines are not counted against itself.
                    double thsl = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT isnull(sum([退货数量]),0) as 退货数量

                                 FROM  [销售_退货子单] where [出货单号]=" + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["出货单号"].Value.ToString()) + @" and 销售单号="
                                   + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["销售单号"].Value.ToString()) + "  and 存货编码=" + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["货品编码"].Value.ToString()) +
                                   " and 退货单号<>" + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim()) + " "));
                    if (thsl + Convert.ToDouble(gv1.Rows[a].Cells["数量"].Value) > fhsl)
                    {
                        MessageBox.Show("退货数量输入错误:货品[" + gv1.Rows[a].Cells["货品名称"].Value + "],累计退货" + thsl + ",累计发货" + fhsl + ",本次退货后将大于累计发货!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The offending quantity is zeroed so the user has to re-enter it, and
                        // nothing is written.
                        gv1.Rows[a].Cells["数量"].Value = "0";
                        return 0;    
                    }
                }
            }
            sql = "";
            ArrayList dataList = new ArrayList();
            string x;
            // A new document gets its header INSERT first, with 审核状态 0; 单据日期 and 最后修改日期 come from
            // the server clock via getdate().
            if (id == "")
            {
                sql = @" INSERT INTO [销售_退货主表]
                       ([退货单号]
                      ,[客户编号]
                      ,[退货原因]
                      ,[备注]
                      ,[创建人]
                      ,[创建日期]
                      ,[审核状态],单据日期,最后修改日期)
                        VALUES
                       (" + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim()) + @"

                       ," + CommonUtil.QuotedToDBStr(lbKHBM.Text.Trim()) + @"
                       ," + CommonUtil.QuotedToDBStr(txtTHYY.Text.Trim()) + @"
                       ," + CommonUtil.QuotedToDBStr(txtRemark.Text.Trim()) + @"
                       ," + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + @"
                       ," + CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + @"
                       ,0,getdate(),getdate())";
                dataList.Add(sql);
                for (int a = 0; a < gv1.Rows.Count - 1; a++)
                {
                    // Only rows with a product code and a quantity other than the text "0" become
                    // detail rows.
                    if (gv1.Rows[a].Cells["货品编码"].Value != null &&
                        gv1.Rows[a].Cells["货品编码"].Value.ToString() != ""
                        && gv1.Rows[a].Cells["数量"].Value != null && gv1.Rows[a].Cells["数量"].Value.ToString() != "0")
                    {
                        sql = @" INSERT INTO [销售_退货子单]
                                       ([退货单号]
                                      ,[存货编码]
                 
                                      ,[退货数量]
                                      ,[备注],[销售单号],[出货单号] )
                                      VALUES
                                       (" + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["货品编码"].Value.ToString()) + @"
             
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["数量"].Value.ToString()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["备注"].Value.ToString()) + @"
                                         ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["销售单号"].Value.ToString()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["出货单号"].Value.ToString()) + @"
                                            )";
                        x = sql;
                        dataList.Add(x);
                    }
                }
                // The header and all lines go through ExecuteSqlTran together, and its boolean
                // result becomes the 1 or 0 return value.
                if (DbHelperSQL.ExecuteSqlTran(dataList))
                {
                    return 1;
                }
                else { return 0; }
            }
            else
            {

                // When editing, the stored lines are deleted first and then rewritten from the
                // grid, so lines removed in the grid disappear from the database. The delete is
                // first in the list, ahead of the header update and the inserts.
                x = "delete from [销售_退货子单] where [退货单号] =" + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim());
                dataList.Add(x);
                sql = @" UPDATE  [销售_退货主表]

                        set [退货单号]= " + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim()) + @"
    

                          ,[客户编号]= " + CommonUtil.QuotedToDBStr(lbKHBM.Text.Trim()) + @"
                          ,[退货原因]= " + CommonUtil.QuotedToDBStr(txtTHYY.Text.Trim()) + @"

                          ,[备注]= " + CommonUtil.QuotedToDBStr(txtRemark.Text.Trim()) + @"
                          ,[修改人]= " + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + @"
                          ,[修改日期]= " + CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + @"
                          ,[最后修改日期]= " + CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + @"

                     WHERE [编号] = " + id;

                x=sql;
                dataList.Add(x);
                for (int a = 0; a < gv1.Rows.Count - 1; a++)
                {
                    if (gv1.Rows[a].Cells["货品编码"].Value != null &&
                        gv1.Rows[a].Cells["货品编码"].Value.ToString() != ""
                        && gv1.Rows[a].Cells["数量"].Value != null && gv1.Rows[a].Cells["数量"].Value.ToString() != "0")
                    {
                        sql = @" INSERT INTO [销售_退货子单]
                                       ([退货单号]
                                      ,[存货编码]
                  
                                      ,[退货数量]
                                      ,[备注],[销售单号],[出货单号])
                                      VALUES
                                       (" + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["货品编码"].Value.ToString()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["数量"].Value.ToString()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["备注"].Value.ToString()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["销售单号"].Value.ToString()) + @"
                                        ," + CommonUtil.QuotedToDBStr(gv1.Rows[a].Cells["出货单号"].Value.ToString()) + @"

                                        )";
                        x = sql;
                        dataList.Add(x);
                    }
                }
                if (DbHelperSQL.ExecuteSqlTran(dataList))
                {
                    return 1;
                }
                else { return 0; }
            }

        }
        #endregion

        /// <summary>
        /// Expects the form to have been opened with an SA_Back as its Owner, which is cast and
        /// told to rebind its list on every close, whether or not anything was saved.
        /// </summary>
        private void SA_BackSingle_FormClosed(object sender, FormClosedEventArgs e)
        {        
            SA_Back frmTIB = (SA_Back)Owner;
            frmTIB.bind();
        }

        /// <summary>
        /// "保存关闭": closes only after InsertOrUpdate reports success, so a validation message leaves
        /// the form open with its data intact.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            int flag = InsertOrUpdate();
            if (flag > 0)
            {
                this.Close();
            }
        }

        /// <summary>
        /// "连续保存": after a successful save, Reset clears the grid and fields and prepares a new
        /// number for the next return.
        /// </summary>
        private void btnSaveAndNew_Click(object sender, EventArgs e)
        {
            int flag = InsertOrUpdate();
            if (flag > 0)
            {
                Reset();
            }
        }

        private void btnGetOrder_Click(object sender, EventArgs e)
        {
            txtTHDH.Text = DbHelperSQL.getOrderCode1("销售退货", DateTime.Now);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// pbStatus doubles as the audited flag: while it is visible the document cannot be saved,
        /// and hiding it through 反审 re-enables saving.
        /// </summary>
        private void pbStatus_VisibleChanged(object sender, EventArgs e)
        {
            if (pbStatus.Visible)
            {
                btnSaveAndClose.Enabled = false;
                btnSaveAndNew.Enabled = false;
            }
            else
            {
                btnSaveAndClose.Enabled = true;
                btnSaveAndNew.Enabled = true;
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {

            // Marks the header audited and stamps the auditor and time. ExecuteNonQuery returns
            // the number of rows affected, so with an unsaved document (id empty) no row matches
            // and the picture stays hidden.
            if (DbHelperSQL.ExecuteNonQuery(" update [销售_退货主表] set [审核状态]=1,审核人='" + frmLogin.loginCardNo + "',审核日期=getdate(),最后修改日期=getdate() where [编号]='" + id + "' ") > 0)
            {
                
                pbStatus.Visible = true;
            }

        }


        private void btnBackCheck_Click(object sender, EventArgs e)
        {
            // Un-auditing sets 审核状态 back to 0 but still records the current user and time in the
            // 审核人 and 审核日期 columns.
            if (DbHelperSQL.ExecuteNonQuery(" update [销售_退货主表] set [审核状态]=0,审核人='" + frmLogin.loginCardNo + "',审核日期=getdate(),最后修改日期=getdate() where [编号]='" + id + "' ") > 0)
            {

                pbStatus.Visible = false;
            }

        }

        /// <summary>
        /// Hides btnShow whenever a cell is entered. The 数量 and 备注 cells become editable only on
        /// rows that already carry a product code, so the placeholder row cannot take a quantity.
        /// </summary>
        private void gv1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            btnShow.Visible = false;
            if (gv1.CurrentCell.OwningColumn.Name == "货品编码")
            {
                return;
            }
            if (gv1.CurrentCell.OwningColumn.Name == "数量" || gv1.CurrentCell.OwningColumn.Name == "备注")
            {
                if (gv1.CurrentRow.Cells["货品编码"].Value != null)
                {
                    gv1.CurrentCell.ReadOnly = false;
                }
                else
                {
                    gv1.CurrentCell.ReadOnly = true;
                }
            }
            // Mono keeps a read-only column's cells locked though a cell is unlocked here
            // (.NET opens the column and locks its other cells): open it for that cell.
            if (!gv1.CurrentCell.ReadOnly) gv1.CurrentCell.OwningColumn.ReadOnly = false;

        }

        /// <summary>
        /// Checks a quantity right after it is edited, using the same shipped versus returned limit
        /// as InsertOrUpdate, so an over-large value is zeroed before saving.
        /// </summary>
        private void gv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                int cc = e.ColumnIndex;
                switch (cc)
                {
                    // Column index 3 is 数量 in the designer's column order (货品编码, 货品名称, 规格, 数量,
                    // ...); other columns need no check.
                    case 3:
                        // Text that DbHelperSQL.IsNum rejects is replaced by "0" before the
                        // conversion below.
                        if (!DbHelperSQL.IsNum(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                        }
                        int ckl = Convert.ToInt32(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        double fhsl = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT isnull(sum([发货数量]),0) as 发货数量
    
                                  FROM [销售_发货子单] where 发货单号="
                        + CommonUtil.QuotedToDBStr(gv1.Rows[e.RowIndex].Cells["出货单号"].Value.ToString()) + @"
                                and 销售单号=" + CommonUtil.QuotedToDBStr(gv1.Rows[e.RowIndex].Cells["销售单号"].Value.ToString())
                    + " and 存货编码=" + CommonUtil.QuotedToDBStr(gv1.Rows[e.RowIndex].Cells["货品编码"].Value.ToString()) + " "));

                        double thsl = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT isnull(sum([退货数量]),0) as 退货数量

                                 FROM  [销售_退货子单] where [出货单号]=" + CommonUtil.QuotedToDBStr(gv1.Rows[e.RowIndex].Cells["出货单号"].Value.ToString()) + @" and 销售单号="
                                           + CommonUtil.QuotedToDBStr(gv1.Rows[e.RowIndex].Cells["销售单号"].Value.ToString()) + "  and 存货编码=" + CommonUtil.QuotedToDBStr(gv1.Rows[e.RowIndex].Cells["货品编码"].Value.ToString()) +
                                           " and 退货单号<>" + CommonUtil.QuotedToDBStr(txtTHDH.Text.Trim()) + " "));

                        if (thsl + Convert.ToDouble(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) > fhsl)
                        {
                            MessageBox.Show("退货数量输入错误:货品[" + gv1.Rows[e.RowIndex].Cells["货品名称"].Value + "],累计退货" + thsl + ",累计发货" + fhsl + ",本次退货后将大于累计发货!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds one RP_SA_Back per grid row that has a product code and opens CM_Print1 maximized
        /// as a modal dialog.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            CM_Print1 frmTest = new CM_Print1();

            frmTest.WindowState = FormWindowState.Maximized;
            int num = 0;

            for (int a = 0; a < gv1.Rows.Count; a++)
            {
                if (gv1.Rows[a].Cells["货品编码"].Value != null && gv1.Rows[a].Cells["货品编码"].Value.ToString() != "")
                {
                    num++;
                }
            }
           // The array is sized by the count of filled rows, but each element is written at the
           // grid row's own index a.
           RP_SA_Back[] x = new RP_SA_Back[num];
            
            for (int a = 0; a < gv1.Rows.Count; a++)
            {
                if (gv1.Rows[a].Cells["货品编码"].Value != null && gv1.Rows[a].Cells["货品编码"].Value.ToString() != "")
                {
                    x[a] = new RP_SA_Back() ;
                    x[a].备注 = gv1.Rows[a].Cells["备注"].Value.ToString();
                    x[a].单位 = gv1.Rows[a].Cells["单位"].Value.ToString() ;
                    x[a].规格 = gv1.Rows[a].Cells["规格"].Value.ToString();
                    x[a].货品编码 = gv1.Rows[a].Cells["货品编码"].Value.ToString();
                    x[a].货品名称 = gv1.Rows[a].Cells["货品名称"].Value.ToString();
                    x[a].本次退货 = gv1.Rows[a].Cells["数量"].Value.ToString();
                }
           }

            frmTest.myObj = x;
            frmTest.dataSourceName = "WindowsFormsApplication1_Report_RP_SA_Back";
            frmTest.myParametersNum = 12;
            ArrayList Values = new ArrayList();
            Values.Add("A");
            Values.Add(dtp1.Value.ToString("yyyy-MM-dd"));
            Values.Add("B");
            Values.Add(txtTHDH.Text);
            Values.Add("C");
            Values.Add(txtCJR.Text.Trim());
            Values.Add("D");
            Values.Add(txtXGR.Text.Trim());
            Values.Add("E");
            Values.Add(txtSHR.Text.Trim());
            Values.Add("F");
            Values.Add(txtRemark.Text.Trim());
            Values.Add("G");
            Values.Add("");
            Values.Add("H");
            Values.Add(""); 
            Values.Add("I");
            Values.Add(""); 
            Values.Add("J");
            Values.Add(txtKH.Text);
            Values.Add("K");
            Values.Add(""); 
            Values.Add("L"); 
            Values.Add(txtTHYY.Text); 
            frmTest.myParameters = Values;
            frmTest.Owner = this;
            frmTest.ShowDialog(MdiParent);

        }

        /// <summary>
        /// Commits the pending edit as soon as the current cell turns dirty, so the cell's Value
        /// holds the typed text without the user leaving the cell.
        /// </summary>
        private void gv1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gv1.IsCurrentCellDirty)
            {
                gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }


        /// <summary>
        /// 批量订单选择的时候赋值
        /// </summary>
        /// <param name="currentRowIndex">当前行</param>
        /// <param name="hpCode">货品编码</param>
        public void getReturnUserCode(string currentRowIndex, string hpCode)
        {
            // Looks up one product, with the customer-specific code for the customer in lbKHBM,
            // and either appends a row or overwrites the row at currentRowIndex. The placeholder
            // row is turned off during the change and back on afterwards.
            gv1.AllowUserToAddRows = false;
            string sql = @"SELECT a.[编号] 
                    ,a.[货品编码] 
                    ,a.[货品名称] 
                    ,a.[规格] 
                    ,b.名称 [单位] 
                    ,a.备注 ,d.[客户货品编码] 
                    FROM  [生产_货品物料] a left join 系统_基础类别 b on a.单位=b.编号 
                    left join [销售_客户存货] d on a.[货品编码] =d.[货品编码] and d.[客户编码]='" + lbKHBM.Text+"'  where A.货品编码='" + hpCode + "' ";
                   DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        if (gv1.Rows.Count == 0)
                        {
                            gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["客户货品编码"].ToString()
                       , dt.Rows[0]["货品名称"].ToString()
                       , dt.Rows[0]["规格"].ToString()
                            , "0"
                        , dt.Rows[0]["单位"].ToString()
                        , "");
                        }
                        else
                        {

                            if (Convert.ToInt32(currentRowIndex) >= gv1.Rows.Count)
                            {
                                gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["客户货品编码"].ToString()
                       , dt.Rows[0]["货品名称"].ToString()
                       , dt.Rows[0]["规格"].ToString()
                            , "0"
                        , dt.Rows[0]["单位"].ToString()
                        , "");
                            }
                            else
                            {
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品编码"].Value = dt.Rows[0]["货品编码"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["客户货品编码"].Value = dt.Rows[0]["客户货品编码"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品名称"].Value = dt.Rows[0]["货品名称"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["规格"].Value = dt.Rows[0]["规格"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["数量"].Value = "0";
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["单位"].Value = dt.Rows[0]["单位"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["备注"].Value = "";
                            }
                        }
                    }
                    dt.Dispose();
                
                gv1.Refresh();
                gv1.AllowUserToAddRows = true;
                // Afterwards the current cell moves to the 货品编码 cell of the row below
                // currentRowIndex.
                gv1.CurrentCell = gv1.Rows[Convert.ToInt32(currentRowIndex) + 1].Cells["货品编码"];
            }

        private void button1_Click(object sender, EventArgs e)
        {
            // A customer must be chosen first, because the picker is given the customer code in
            // gyCode.
            if (lbKHBM.Text.Trim() == "")
            {
                MessageBox.Show("请选择客户,然后再批量选择需退的货品!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SA_BackSelect a = new SA_BackSelect();
            a.gyCode = lbKHBM.Text.Trim();
            a.Owner = this;
            a.ShowDialog(this);
        }

        /// <summary>
        /// Takes five parallel lists, read at the same index a: shipment number, sales order
        /// number, product code, return quantity and remark. Rows are appended after the existing
        /// ones, and the total is recomputed once at the end.
        /// </summary>
        public void getReturnCGDCode(ArrayList myList1, ArrayList myList2, ArrayList myList3, ArrayList myList4, ArrayList myList5)
        {
            int currentRowIndex = 0;
            // Starts at the placeholder row's index. For example, with 2 filled rows Count is 3,
            // so the first item gets index 2. getReturnUserCode1 removes the placeholder (Count
            // becomes 2), so 2 >= 2 appends the row. Adding the placeholder back makes Count 4, so
            // the next index is 3, again equal to Count once the placeholder is off.
            currentRowIndex = gv1.Rows.Count - 1;
            for (int a = 0; a < myList1.Count; a++)
            {
                getReturnUserCode1((currentRowIndex + a).ToString(), myList1[a].ToString(), myList2[a].ToString(), myList3[a].ToString(), myList4[a].ToString(), myList5[a].ToString());
            }
            calSumMoney();
        }

        /// <summary>
        /// Looks up the product by hpbm and uses only its code, name, spec and unit from the
        /// result. Quantity, remark, shipment number and sales order number come from the caller.
        /// If the product is not found, no row is added or changed.
        /// </summary>
        public void getReturnUserCode1(string currentRowIndex, string chdh,string xxdd, string hpbm, string thsl,string bz)
        {
            gv1.AllowUserToAddRows = false;
            string sql = @"SELECT a.[编号] 
                    ,a.[货品编码] 
                    ,a.[货品名称] 
                    ,a.[规格] 
                    ,b.名称 [单位] 
                    ,c.名称 [货品类型]
                    ,a.备注 
                    ,1 as 数量,d.仓位编码,d.入库仓位
                    FROM  [生产_货品物料] a left join 系统_基础类别 b on a.单位=b.编号 
                    left join 系统_基础类别 c on a.货品类型=c.编号 
			left join View_生产_货品信息 d on a.货品编码=d.货品编码


                    where A.货品编码='" + hpbm + "' ";
                    DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        // With an empty grid, or an index at or past the end, a new row is
                        // appended. Otherwise the row at currentRowIndex is overwritten in place.
                        if (gv1.Rows.Count == 0)
                        {
                            gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString()
                       , dt.Rows[0]["货品名称"].ToString()
                       , dt.Rows[0]["规格"].ToString()
                       , thsl
                        , dt.Rows[0]["单位"].ToString()
                        , bz,chdh,xxdd);
                        }
                        else
                        {

                            if (Convert.ToInt32(currentRowIndex) >= gv1.Rows.Count)
                            {
                                gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString()
                       , dt.Rows[0]["货品名称"].ToString()
                       , dt.Rows[0]["规格"].ToString()
                      , thsl
                        , dt.Rows[0]["单位"].ToString()
                        , bz, chdh, xxdd);
                            }
                            else
                            {
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品编码"].Value = dt.Rows[0]["货品编码"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品名称"].Value = dt.Rows[0]["货品名称"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["规格"].Value = dt.Rows[0]["规格"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["数量"].Value = thsl;
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["单位"].Value = dt.Rows[0]["单位"].ToString();
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["备注"].Value = bz;
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["出货单号"].Value =chdh;
                                gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["销售单号"].Value =xxdd;
                            }
                        }
                    }
                    dt.Dispose();
                
                gv1.Refresh();
                gv1.AllowUserToAddRows = true;
            
        }

        /// <summary>
        /// Adds up the 数量 cell of every row, skipping null or empty values such as the
        /// placeholder's, and shows the total with two decimals. For example, 3 and 2.5 show as
        /// 合计：数量[5.50]. In this file it is called from getReturnCGDCode.
        /// </summary>
        private void calSumMoney()
        {
            double sumSL = 0;
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["数量"].Value != null && gv1.Rows[i].Cells["数量"].Value.ToString() != "")
                {
                    sumSL += Convert.ToDouble(gv1.Rows[i].Cells["数量"].Value.ToString());
                }
            }
            lblSum.Text = "合计：数量[" + sumSL.ToString("0.00") + "]";
        }

        /// <summary>
        /// Opens the customer picker as a modal dialog, owned by this form and shown against the
        /// MDI parent.
        /// </summary>
        private void btnGetCust_Click(object sender, EventArgs e)
        {
            frmSelectCust frmTest = new frmSelectCust();
            frmTest.WindowState = FormWindowState.Normal;
            frmTest.Owner = this;
            frmTest.ShowDialog(this.MdiParent);
        }


        /// <summary>
        /// Takes the chosen customer's name for display and its code for lbKHBM. The grid is
        /// cleared so lines picked for the previous customer do not remain under the new one.
        /// </summary>
        public void getReturn1(string custCode, string custName)
        {
            txtKH.Text = custName;
            lbKHBM.Text = custCode;
            gv1.Rows.Clear();
        }




    }
}
