/*
 * Edits one return document: a header row in 库存_采购退货主表 and detail rows in 库存_采购退货子表, shown in the
 * grid gv1. Form_Load sets button rights and runs init for defaults, then initUpdate reloads a
 * stored document whenever id holds its number. Lines enter the grid through picker dialogs that
 * call back into getReturnUserCode, getReturnCGDCode (which calls getReturnUserCode1) and
 * getReturnSupplierCode. InsertOrUpdate checks the grid and then writes the header and details as
 * one transaction list. Approval subtracts the stored detail quantities from 库存_现存量 and logs
 * outbound rows; reversing approval adds them back and deletes those rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Report;
using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1.Stock {
    /// <summary>
    /// Must be shown with an ST_Arrival as its Owner, because Form_FormClosed casts Owner to that
    /// type and calls it.
    /// </summary>
    public class ST_ArrivalBackSingle: Form {
        private IContainer components;
        private Label label10;
        /// <summary>
        /// Cells are read by column name throughout. CellEndEdit instead switches on column index,
        /// so it depends on the column order set in InitializeComponent.
        /// </summary>
        private DataGridView gv1;
        private Label lbKHBH;
        private LableUnderLine.LableUnderLine txtCJR;
        private LableUnderLine.LableUnderLine txtRemark;
        private Label label18;
        private LableUnderLine.LableUnderLine txtSHR;
        private Label label19;
        private LableUnderLine.LableUnderLine txtXGR;
        private Label label20;
        private Label label21;
        private Button btnSaveAndClose;
        private Button btnClose;
        private Button btnSaveAndNew;
        private Button btnPrint;
        private Button btnBackCheck;
        private Button btnCheck;
        private ShadowPanel.ShadowPanel shadowPanel1;
        private LableUnderLine.LableUnderLine txtTHYY;
        private PictureBox pbStatus;
        private Button btnGetOrder;
        private Label label25;
        private DateTimePicker dtp1;
        private Label label29;
        private Label label35;
        private TextBox txtDH;
        private Button btnShow;
        private Button button1;
        private TextBox txtSupplierCode;
        private LableUnderLine.LableUnderLine txtSupplier;
        private Label label2;
        private Button button2;
        private Label lblXCL;
        private Label lblSumMoney;
        private ComboBox cmbCW;
        private Label label1;
        private DataGridViewTextBoxColumn 货品编码;
        private DataGridViewTextBoxColumn 货品名称;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 数量;
        private DataGridViewTextBoxColumn 单位;
        private DataGridViewTextBoxColumn 单价;
        private DataGridViewTextBoxColumn 金额;
        private DataGridViewTextBoxColumn 备注;
        private DataGridViewTextBoxColumn 采购订单;
        /// <summary>
        /// Holds the warehouse display name. The hidden 仓位编码 column beside it holds the code that
        /// is saved, checked for stock and used in stock updates.
        /// </summary>
        private DataGridViewTextBoxColumn 仓位;
        private DataGridViewTextBoxColumn 仓位编码;
        /// <summary>
        /// Holds the purchase order sub-code of a line. It is saved as 采购订单子编码 and sent to
        /// ST_ArrivalSelect as the list of lines already chosen.
        /// </summary>
        private DataGridViewTextBoxColumn 采购子编号;
        private Label lblCreateDate;
        /// <summary>
        /// An empty string means a new document. Otherwise it is the stored document number that is
        /// loaded, used to find the header to update, and used to approve or reverse.
        /// </summary>
        public string id = "";
        /// <summary>
        /// This form only passes this value to the owner's returnBind2 when it closes.
        /// </summary>
        public string returnGuidId = "";

        public ST_ArrivalBackSingle() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Load order matters: permissions first, then init for defaults, then initUpdate, which
        /// overwrites those defaults with stored values, and finally the totals.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            if (this.id == "") {
                // New and stored documents differ only in the first two flags passed here.
                DbHelperSQL.setOrderUserPrivateOther(this, frmLogin.loginCardNo, 0, 0, 1, 1, 0, 1);
            } else {
                DbHelperSQL.setOrderUserPrivateOther(this, frmLogin.loginCardNo, 1, 1, 1, 1, 0, 1);
            }
            this.init();
            // Only when the company name contains the given text are 单价 and 金额 hidden, and then
            // for every login except the two listed card numbers.
            if (ZHANGTAO.corRealName.IndexOf("obvorio") !=-1) {
                if (frmLogin.loginCardNo == "admin" || frmLogin.loginCardNo == "admin123") {
                    this.gv1.Columns["单价"].Visible = true;
                    this.gv1.Columns["金额"].Visible = true;
                } else {
                    this.gv1.Columns["单价"].Visible = false;
                    this.gv1.Columns["金额"].Visible = false;
                }
            }
            // Runs after init so that the warehouse combo is already bound and the defaults for
            // number, creator and date are set before stored values replace them.
            this.initUpdate();
            this.calSumMoney();
        }

        public void init() {
            string sql = "";
            // Warehouses are listed by 对应部门 in descending order. The combo shows 仓库名称 and its
            // SelectedValue is 仓库编码.
            sql = "  SELECT [仓库编码],[仓库名称] FROM [系统_仓库资料] order by 对应部门  desc   ";
            DbHelperSQL.BindDropOther(sql, this.cmbCW, "仓库名称", "仓库编码");
            // Builds a new document number from the document type and the date picker value.
            // btnGetOrder regenerates it the same way after the date is changed.
            this.txtDH.Text = DbHelperSQL.getOrderCode1("采购退货单", this.dtp1.Value);
            this.txtCJR.Text = frmLogin.loginRealName;
            this.btnGetOrder.Enabled = true;
            // This hidden label is not what gets saved. It only feeds print parameter A.
            this.lblCreateDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Does nothing for a new document. For a stored one it fills the header fields, the stamp
        /// and the grid, and it locks the number.
        /// </summary>
        public void initUpdate() {
            if (this.id != "") {
                string sql = " SELECT [编号]\r\n                          ,[退货单号]\r\n                          ,[供应商]\r\n                          ,[退货原因]\r\n                          ,[备注]\r\n                          ,[创建人]\r\n                          ,[创建日期]\r\n                          ,[修改人]\r\n                          ,[修改日期]\r\n                          ,[审核人]\r\n                          ,[审核日期]\r\n                          ,[审核状态]\r\n                          ,[最后修改日期]\r\n                          ,[单据日期]\r\n                          ,[处理状态]\r\n                          FROM [库存_采购退货主表] where 退货单号=" + CommonUtil.QuotedToDBStr(this.id.ToString()) + " ";
                DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                // If no header matches id, the form keeps the defaults that init set.
                if (dt.Rows.Count != 0) {
                    this.txtDH.Text = dt.Rows[0]["退货单号"].ToString();
                    this.txtSupplierCode.Text = dt.Rows[0]["供应商"].ToString();
                    // The supplier name is not stored in the header. It is looked up from the
                    // supplier code.
                    this.txtSupplier.Text = DbHelperSQL.ExecuteScalar("SELECT [供应商名称] FROM [采购_供应商档案] where [供应商编码]=" + CommonUtil.QuotedToDBStr(this.txtSupplierCode.Text) + " ");
                    this.txtTHYY.Text = dt.Rows[0]["退货原因"].ToString();
                    // Both the hidden label and the date picker take 单据日期, so a later save writes
                    // this same date back into 退货日期.
                    this.lblCreateDate.Text = System.Convert.ToDateTime(dt.Rows[0]["单据日期"].ToString()).ToString("yyyy-MM-dd");
                    this.dtp1.Value = System.DateTime.Parse(dt.Rows[0]["单据日期"].ToString());
                    this.txtRemark.Text = dt.Rows[0]["备注"].ToString();
                    // Disabling the number box and the generate button keeps txtDH equal to id.
                    // InsertOrUpdate depends on that, because it deletes details by txtDH but
                    // updates the header by id.
                    this.txtDH.Enabled = false;
                    this.btnGetOrder.Enabled = false;

                    this.txtCJR.Text = DbHelperSQL.getUserNameById(dt.Rows[0]["创建人"].ToString());
                    if (dt.Rows[0]["修改人"].ToString() != "") {
                        this.txtXGR.Text = DbHelperSQL.getUserNameById(dt.Rows[0]["修改人"].ToString());
                    }
                    // An 审核状态 of "0" hides the stamp. Any other value shows the stamp and names
                    // the reviewer. The change in visibility fires pbStatus_VisibleChanged, which
                    // turns the save buttons off or on.
                    if (dt.Rows[0]["审核状态"].ToString() == "0") {
                        this.pbStatus.Visible = false;
                    } else {
                        this.pbStatus.Visible = true;
                        this.txtSHR.Text = DbHelperSQL.getUserNameById(dt.Rows[0]["审核人"].ToString());
                    }
                    // 单价 is the lowest 单价 among 采购_订单子表 rows that have the same order number and
                    // goods code, or 0 when none match, and 金额 is 数量 times that price. Example: 数量
                    // 5 with matching prices 2.0 and 2.5 gives 单价 2.0 and 金额 10.
                    sql = " SELECT A.[编号]\r\n\t                      ,B.货品编码\r\n\t                      ,B.货品名称\r\n\t                      ,B.规格\r\n\t                      ,C.名称 as 单位\r\n                          ,A.[数量]\r\n                          ,A.[备注],A.采购订单,isnull(D.[单价],0) as 单价,A.[数量] * isnull(D.[单价],0) as 金额\r\n                          ,A.[仓位],e.[仓库名称],a.采购订单子编码\r\n\r\n                      FROM [库存_采购退货子表] as A  \r\n                        left join [生产_货品物料] as B on A.货品编码=B.货品编码 \r\n                        left join [系统_基础类别] as C on B.单位=C.编号\r\n                        left join (select 订单编号,货品编码,min(单价) as 单价 from  采购_订单子表 group by 订单编号,货品编码)  D on A.采购订单=D.[订单编号] and A.货品编码=D.货品编码\r\n                     left join [系统_仓库资料] e on a.仓位=e.[仓库编码]\r\n\r\n\r\n\r\n                        where [退货单号]=" + WindowsFormsApplication1.Common.CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + "\r\n                        order by A.[编号]";
                    DataTable dt1 = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                    // The blank new-row is taken out while stored rows are added and put back
                    // after the loop, so the user again has an empty row at the end.
                    this.gv1.AllowUserToAddRows = false;
                    string ss1 = "";
                    string ss2 = "";
                    for (int i = 0; i < dt1.Rows.Count; i++) {

                        // Values go in by position and must follow the column order: code, name,
                        // spec, qty, unit, price, amount, remark, order, warehouse name (仓库名称),
                        // warehouse code (仓位), sub-code.
                        this.gv1.Rows.Add(dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["货品名称"].ToString(),
                            dt1.Rows[i]["规格"].ToString(), dt1.Rows[i]["数量"].ToString(), dt1.Rows[i]["单位"].ToString(), dt1.Rows[i]["单价"].ToString(), dt1.Rows[i]["金额"].ToString(), dt1.Rows[i]["备注"].ToString(),
                            dt1.Rows[i]["采购订单"].ToString(), dt1.Rows[i]["仓库名称"].ToString(), dt1.Rows[i]["仓位"].ToString(),
                            dt1.Rows[i]["采购订单子编码"].ToString());
                        ss1 = dt1.Rows[0]["货品编码"].ToString();
                        ss2 = dt1.Rows[0]["仓位"].ToString();
                    }
                    this.gv1.Refresh();
                    this.gv1.AllowUserToAddRows = true;
                    // Shows the stock for the goods code and warehouse of the first detail row.
                    // With no details, both arguments stay empty.
                    this.lblXCL.Text = DbHelperSQL.showXCL(ss1, ss2);
                    dt.Dispose();
                }
                dt.Dispose();
            }
        }

        private void btnGetOrder_Click(object sender, EventArgs e) {
            this.txtDH.Text = DbHelperSQL.getOrderCode1("采购退货单", this.dtp1.Value);
        }

        /// <summary>
        /// Only re-runs init, which sets a new number, the creator, the date label and the
        /// warehouse combo. It does not clear the grid, the supplier or the remark.
        /// </summary>
        public void Reset() {
            this.init();
        }

        /*匹配货品*/
        private string getOrderListFromSupplier(string supid, ArrayList goodsids) {
            /*返回对某个供应商下单的单据编号列表*/
            string goodslist = "";
            // Joins the goods codes into a comma-separated list, each passed through
            // QuotedToDBStr, with no comma before the first item. The list is used in the IN
            // clause below.
            for (int i = 0; i < goodsids.Count; i++) {
                if (i == 0) {
                    goodslist = goodslist + CommonUtil.QuotedToDBStr(goodsids[i].ToString());
                } else {
                    goodslist = goodslist + "," + CommonUtil.QuotedToDBStr(goodsids[i].ToString());
                }
            }

            // Returns the order numbers of this supplier that contain any of the goods. The join
            // yields one row per matching detail, so the same order number can appear more than
            // once.
            string sql = "select A.[订单编号] from [采购_订单主表] as A inner join [采购_订单子表] as B on A.[订单编号] = B.[订单编号] where A.[供应商编码] = " + CommonUtil.QuotedToDBStr(supid) +
                        " and B.[货品编码] in (" + goodslist + ")";

            DataTable tab = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            string reval = "";

            // The result is a plain comma-joined string with no quoting, e.g. "P1,P2".
            for (int i = 0; i < tab.Rows.Count; i++) {
                if (i == 0) {
                    reval = reval + tab.Rows[i]["订单编号"].ToString();
                } else {
                    reval = reval + "," + tab.Rows[i]["订单编号"].ToString();
                }
            }
            return reval;
        }

        /*增加或更新数据库*/
        private int InsertOrUpdate() {

            // Returns 1 when the transaction succeeds and 0 after any warning or a failed
            // transaction. Callers treat a value above 0 as a successful save. isGoodsCode turns
            // true for any row whose code cell is non-null, even an empty one.
            bool isGoodsCode = false;
            bool num = false;
            for (int i = 0; i < gv1.Rows.Count; i++) {
                if (gv1.Rows[i].Cells["货品编码"].Value != null) {
                    isGoodsCode = true;
                    if (gv1.Rows[i].Cells["货品编码"].Value.ToString() != "") {
                        // Any row with a non-empty goods code must also have a warehouse code. It
                        // is checked for null and for empty separately.
                        if (gv1.Rows[i].Cells["仓位编码"].Value == null) {

                            MessageBox.Show("仓位不允许为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return 0;
                        }

                        if (gv1.Rows[i].Cells["仓位编码"].Value.ToString() == "") {

                            MessageBox.Show("仓位不允许为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return 0;

                        }

                    }

                }
                // Applies to rows whose code cell is non-null. A quantity of 0 or less stops the
                // scan and triggers the quantity warning below.
                if (gv1.Rows[i].Cells["货品编码"].Value != null && (double.Parse(gv1.Rows[i].Cells["数量"].Value.ToString()) <= 0)) {
                    num = true;
                    break;
                }
            }
            if (!isGoodsCode) {
                MessageBox.Show("请选择货品!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            if (num) {
                MessageBox.Show("退货数量错误:数量必须大于0!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            // Counts other headers with the same number. The header's own stored number (id) is
            // excluded, so an edit that keeps its number passes. For a new document id is empty,
            // so any stored row with this number counts.
            if (DbHelperSQL.ExecuteScalar("select count(0) from [库存_采购退货主表] where  退货单号<>" + CommonUtil.QuotedToDBStr(id.ToString()) + " and [退货单号] = " + WindowsFormsApplication1.Common.CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim())).ToString() != "0") {
                MessageBox.Show("退货单号错误:该单号已经使用,请重新输入!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            // Stops the save when the header stored under the displayed number is already
            // approved.
            if (DbHelperSQL.ExecuteScalar(" select 审核状态 from [库存_采购退货主表] where 退货单号=" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + " ") == "1") {
                MessageBox.Show("该单已经审核,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }

            string sPortInOrOutSQL = "";
            ArrayList sPortInOrOutSQLs = new ArrayList();

            // New document: the header is inserted with 审核状态 0 and 处理状态 0. 单据日期 and 退货日期 come from
            // the date picker, and both 创建日期 and 最后修改日期 use the server's getdate().
            if (this.id == "") {/*添加*/
                sPortInOrOutSQL = "INSERT INTO [库存_采购退货主表]\r\n                       ([退货单号]\r\n                       ,[供应商]\r\n                       ,[退货原因]\r\n                       ,[备注]\r\n                       ,[创建人]\r\n                       ,[创建日期]\r\n                       ,[审核状态]\r\n                       ,[最后修改日期]\r\n                       ,[单据日期]\r\n                       ,[处理状态],[退货日期])\r\n                 VALUES\r\n                       (" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtSupplierCode.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtTHYY.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtRemark.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo.ToString()) + "\r\n                       ,getdate()\r\n                       ,0\r\n                       ,'" + this.dtp1.Value.ToString("yyyy-MM-dd") + "'\r\n                       ,getdate()\r\n                       ,0\r\n                       ,'" + this.dtp1.Value.ToString("yyyy-MM-dd") + "' )";
                sPortInOrOutSQLs.Add(sPortInOrOutSQL);
                // Count - 1 skips the trailing blank new-row. Rows without a goods code are also
                // left out.
                for (int i = 0; i < gv1.Rows.Count - 1; i++) {
                    if ((gv1.Rows[i].Cells["货品编码"].Value != null) && (gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")) {
                        sPortInOrOutSQL = "INSERT INTO [库存_采购退货子表]\r\n                                   ([退货单号]\r\n                                   ,[货品编码]\r\n                                   ,[数量]\r\n                                   ,[备注],采购订单,[仓位],[采购订单子编码] )\r\n                             VALUES\r\n                                   (" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["数量"].Value.ToString()) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(Convert.ToString(gv1.Rows[i].Cells["备注"].Value)) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(Convert.ToString(gv1.Rows[i].Cells["采购订单"].Value)) + "\r\n                                    ," + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["仓位编码"].Value.ToString()) + "\r\n                                    ," + CommonUtil.QuotedToDBStr(Convert.ToString(gv1.Rows[i].Cells["采购子编号"].Value)) + "\r\n                                    )";
                        sPortInOrOutSQLs.Add(sPortInOrOutSQL);
                    }
                }
                // All statements in the list go to ExecuteSqlTran together, and the method returns
                // 1 only if that call reports success.
                if (DbHelperSQL.ExecuteSqlTran(sPortInOrOutSQLs)) {
                    return 1;
                } else {
                    return 0;
                }
            } else {/*修改*/
                // Edit: the statements run in order as delete all details, update the header found
                // by id, then re-insert every grid row. The stored details therefore always match
                // the grid after a successful save. 单据日期 is not changed by this update; only 退货日期
                // is.
                sPortInOrOutSQL = "delete from [库存_采购退货子表] where [退货单号]=" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim());
                sPortInOrOutSQLs.Add(sPortInOrOutSQL);
                sPortInOrOutSQL = "UPDATE [库存_采购退货主表]\r\n                      set  [退货单号] = " + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + "\r\n                          ,[供应商] = " + CommonUtil.QuotedToDBStr(this.txtSupplierCode.Text.Trim()) + "\r\n                          ,[退货原因] = " + CommonUtil.QuotedToDBStr(this.txtTHYY.Text.Trim()) + "\r\n               \r\n\r\n                          ,[退货日期] = " + CommonUtil.QuotedToDBStr(this.dtp1.Value.ToString("yyyy-MM-dd")) + "\r\n                          ,[备注] = " + CommonUtil.QuotedToDBStr(this.txtRemark.Text.Trim()) + "\r\n                          ,[修改人] = " + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + "\r\n                          ,[修改日期] = " + CommonUtil.QuotedToDBStr(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "\r\n                          ,[最后修改日期] = " + CommonUtil.QuotedToDBStr(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "\r\n                     WHERE [退货单号] = " + CommonUtil.QuotedToDBStr(this.id.ToString()) + " ";
                sPortInOrOutSQLs.Add(sPortInOrOutSQL);
                for (int i = 0; i < gv1.Rows.Count - 1; i++) {
                    if ((gv1.Rows[i].Cells["货品编码"].Value != null) && (gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")) {
                        sPortInOrOutSQL = "INSERT INTO [库存_采购退货子表]\r\n                                   ([退货单号]\r\n                                   ,[货品编码]\r\n                                   ,[数量]\r\n                                   ,[备注],采购订单,仓位,[采购订单子编码])\r\n                             VALUES\r\n                                   (" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["数量"].Value.ToString()) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(Convert.ToString(gv1.Rows[i].Cells["备注"].Value)) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(Convert.ToString(gv1.Rows[i].Cells["采购订单"].Value)) + "\r\n                                   ," + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["仓位编码"].Value.ToString()) + "\r\n                                    ," + CommonUtil.QuotedToDBStr(Convert.ToString(gv1.Rows[i].Cells["采购子编号"].Value)) + "\r\n                                    )";
                        sPortInOrOutSQLs.Add(sPortInOrOutSQL);
                    }
                }
                if (DbHelperSQL.ExecuteSqlTran(sPortInOrOutSQLs)) {
                    return 1;
                } else {
                    return 0;
                }
            }
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e) {
            // The owner refreshes its list using returnGuidId. This runs however the form closes,
            // including after Save and Close.
            ST_Arrival parentForm = ((ST_Arrival)Owner);
            parentForm.returnBind2(this.returnGuidId);
        }

        /// <summary>
        /// Bound to btnSaveAndClose. The form closes only when the save succeeds, so on a warning
        /// the user keeps the entered data.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            int ret = this.InsertOrUpdate();
            if (ret > 0) {
                this.Close();
            }
        }

        /// <summary>
        /// Bound to btnClose. It closes without saving.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Approval steps, in order: stock-count lock, already approved, creator present, stock
        /// check per grid row, then the status change and stock deduction. Any step that fails
        /// returns before later steps run.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e) {
            if (DbHelperSQL.IsSuoDing()) {
                MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The status is read by id, the stored number, not by the text currently shown.
            if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_采购退货主表] where  [退货单号] =" + CommonUtil.QuotedToDBStr(this.id.ToString()) + " ") == "1") {
                MessageBox.Show("该单状态为已审核,无需重复审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (this.txtCJR.Text.Trim() == "") {
                MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Clears this user's earlier shortage rows, so the shortage dialog lists only what
            // this attempt found.
            DbHelperSQL.ExecuteNonQuery("delete from [temp_临时库存不足] where [创建人]=" + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo));
            bool tag = false;

            // For each grid line, compares the quantity with the stock in that line's warehouse.
            // The stock summed over all warehouses is also recorded for display. Example: need 10,
            // warehouse 6, all warehouses 15 gives a shortage row (10, 6, 15).
            for (int i = 0; i < gv1.Rows.Count - 1; i++) {
                if ((gv1.Rows[i].Cells["货品编码"].Value != null) && (gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")) {
                    double cwSum = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量

                              FROM  [库存_现存量] where 货品编码=" + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + " and 仓库编号=" + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["仓位编码"].Value.ToString()) + " "));
                    double allSum = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT  isnull(sum([数量]),0) as 数量  FROM  [库存_现存量] where 货品编码=" + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + " "));

                    double sl = Convert.ToDouble(gv1.Rows[i].Cells["数量"].Value.ToString());
                    string cw = gv1.Rows[i].Cells["仓位"].Value.ToString();
                    if (cwSum < sl) {
                        DbHelperSQL.ExecuteNonQuery(" insert into [temp_临时库存不足] ([货品编码]\r\n                                  ,[仓位]\r\n                                  ,[需求数量]\r\n                                  ,[当前仓现存量]\r\n                                  ,[全厂数量]\r\n                                  ,[创建人]) values (" + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "," + CommonUtil.QuotedToDBStr(gv1.Rows[i].Cells["仓位编码"].Value.ToString()) + ",'" + sl + "','" + cwSum + "','" + allSum + "'," + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo.ToString()) + ") ");
                        tag = true;
                    }
                }
            }
            // If any line is short, the shortage dialog is shown and nothing is approved or moved.
            if (tag) {
                WindowsFormsApplication1.Common.frmKCBZInfo kcbz = new WindowsFormsApplication1.Common.frmKCBZInfo();
                kcbz.ShowDialog(this);
                return;
            }
            // Stock changes only when the status update hit a row. They use the details as stored
            // in the database, not the grid.
            if (DbHelperSQL.ExecuteNonQuery("  update [库存_采购退货主表] set [审核状态]=1,审核人=" + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + ",审核日期=getdate(),最后修改日期=getdate() where [退货单号]=" + CommonUtil.QuotedToDBStr(this.id.ToString()) + " ") > 0) {
                string str = " SELECT a.[编号]\r\n                      ,a.[退货单号]\r\n                      ,a.[货品编码]\r\n                      ,a.[数量] \r\n                      ,a.[备注],a.[仓位]\r\n                  FROM [库存_采购退货子表] a where a.[退货单号]=" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + " ";
                DataTable dt = DbHelperSQL.ExecuteDataSet(str).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    double num = Convert.ToDouble(dt.Rows[i]["数量"].ToString());
                    // For each stored detail, one batch subtracts the quantity from 库存_现存量 for
                    // that goods and warehouse, sets that row's 备注 to the detail remark, and
                    // inserts an outbound record in 库存_出入库子表 with 业务类型 '物料退货'.
                    str = " update [库存_现存量] set [数量]=[数量] - " + dt.Rows[i]["数量"].ToString() + "\r\n                                  ,[备注]=" + CommonUtil.QuotedToDBStr(dt.Rows[i]["备注"].ToString()) + " where  [货品编码]=" + CommonUtil.QuotedToDBStr(dt.Rows[i]["货品编码"].ToString()) + " and 仓库编号=" + CommonUtil.QuotedToDBStr(dt.Rows[i]["仓位"].ToString()) + "   " + " insert into [库存_出入库子表] ([出入库单号]\r\n                      ,[货品编码]\r\n                      ,[数量]\r\n                      ,[备注]\r\n                      ,[业务类型]\r\n                      ,[操作日期] \r\n                      ,[出库还是入库]\r\n                      ,[操作人],[仓位] ) values (" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + "," + CommonUtil.QuotedToDBStr(dt.Rows[i]["货品编码"].ToString()) + ",'" + num.ToString() + "','','物料退货',getdate(),'出库'," + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + "," + CommonUtil.QuotedToDBStr(dt.Rows[i]["仓位"].ToString()) + " )";
                    DbHelperSQL.ExecuteNonQuery(str);
                }
                dt.Dispose();
                //添加审核状态图片
                this.pbStatus.Visible = true;
            }
        }

        /// <summary>
        /// Mirrors approval: same lock and creator checks, but it needs the stored status not to be
        /// "0", and it runs no stock check.
        /// </summary>
        private void btnBackCheck_Click(object sender, EventArgs e) {
            if (DbHelperSQL.IsSuoDing()) {
                MessageBox.Show("目前处于盘点锁定状态,暂不能操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DbHelperSQL.ExecuteScalar(" select top 1 [审核状态] from [库存_采购退货主表] where  [退货单号]=" + CommonUtil.QuotedToDBStr(this.id.ToString()) + " ") == "0") {
                MessageBox.Show("该单状态为未审核,无需反审!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.txtCJR.Text.Trim() == "") {
                MessageBox.Show("创建人为空,不允许审核!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Resets 审核状态 to 0, and 审核人 and 审核日期 are overwritten with the user who reverses it and
            // the current time.
            if (DbHelperSQL.ExecuteNonQuery("  update [库存_采购退货主表] set [审核状态]=0,审核人=" + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + ",审核日期=getdate(),最后修改日期=getdate() where [退货单号]=" + CommonUtil.QuotedToDBStr(this.id.ToString()) + " ") > 0) {
                string str = " SELECT [编号],[退货单号]\r\n                      ,[货品编码]\r\n                      ,[数量]\r\n                      ,[备注],[仓位]\r\n                  FROM [库存_采购退货子表] where [退货单号]=" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + " ";
                DataTable dt = DbHelperSQL.ExecuteDataSet(str).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    // Adds each quantity back to its goods and warehouse. It then deletes the
                    // outbound records that match this number, type '物料退货' and goods code, so
                    // every such record for that goods goes, not one per detail.
                    str = " update [库存_现存量] set [数量]=[数量] + " + dt.Rows[i]["数量"].ToString() + " where  [货品编码]=" + CommonUtil.QuotedToDBStr(dt.Rows[i]["货品编码"].ToString()) + " and [仓库编号]=" + CommonUtil.QuotedToDBStr(dt.Rows[i]["仓位"].ToString()) + "  " + " delete from  [库存_出入库子表]  where  [出入库单号]=" + CommonUtil.QuotedToDBStr(this.txtDH.Text.Trim()) + " and [业务类型]='物料退货' and 货品编码=" + CommonUtil.QuotedToDBStr(dt.Rows[i]["货品编码"].ToString()) + " ";
                    DbHelperSQL.ExecuteNonQuery(str);
                }
                dt.Dispose();
                // Hiding the stamp turns the save buttons back on through pbStatus_VisibleChanged.
                this.pbStatus.Visible = false;
            }
        }

        /// <summary>
        /// On every cell entry: refreshes the stock label for the current row, places btnShow, and
        /// unlocks 数量 and 备注 only on rows that have a goods code.
        /// </summary>
        private void gv1_CellEnter(object sender, DataGridViewCellEventArgs e) {
            try {
                if (this.gv1.CurrentRow.Cells["货品编码"].Value != null) {
                    // If 仓位编码 is null, ToString throws here and the empty catch skips every later
                    // step for this entry.
                    this.lblXCL.Text = DbHelperSQL.showXCL(this.gv1.CurrentRow.Cells["货品编码"].Value.ToString(), this.gv1.CurrentRow.Cells["仓位编码"].Value.ToString());
                }
                this.btnShow.Visible = false;
                if (this.gv1.CurrentCell.OwningColumn.Name == "货品编码") {
                    this.btnShow.Visible = true;
                    // The button is added to the grid's own controls, so the cell rectangle's
                    // grid-relative coordinates place it inside the cell, 26 pixels left of its
                    // right edge.
                    this.btnShow.Left = this.gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Right - 26;
                    this.btnShow.Top = this.gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    this.gv1.Controls.Add(this.btnShow);
                } else {
                    if (this.gv1.CurrentCell.OwningColumn.Name == "数量" || this.gv1.CurrentCell.OwningColumn.Name == "备注") {
                        if (this.gv1.CurrentRow.Cells["货品编码"].Value != null) {
                            this.gv1.CurrentCell.ReadOnly = false;
                        } else {
                            this.gv1.CurrentCell.ReadOnly = true;
                        }
                    }
                    this.btnShow.Visible = false;
                }
                // Mono keeps a read-only column's cells locked though a cell is unlocked here
                // (.NET opens the column and locks its other cells): open it for that cell.
                if (!this.gv1.CurrentCell.ReadOnly) this.gv1.CurrentCell.OwningColumn.ReadOnly = false;
            }
            catch { }
        }

        /// <summary>
        /// Index 0 is 货品编码 and index 3 is 数量, following the column order in InitializeComponent.
        /// Edits in other columns do nothing here.
        /// </summary>
        private void gv1_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (this.gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null) {
                switch (e.ColumnIndex) {
                    case 0: {
                            // Looks up the typed goods code. A match fills name, spec and unit,
                            // resets quantity to 1 and clears the remark. No match blanks the code
                            // and those fields.
                            string sql = @"SELECT a.[编号] 
                    ,a.[货品编码] 
                    ,a.[货品名称] 
                    ,a.[规格] 
                    ,b.名称 [单位] 
                    ,c.名称 [货品类型]
                    ,a.备注 
                    ,1 as 数量
                    FROM  [生产_货品物料] a left join 系统_基础类别 b on a.单位=b.编号 
                    left join 系统_基础类别 c on a.货品类型=c.编号 
                    where A. [货品编码]=" + CommonUtil.QuotedToDBStr(this.gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) + " ";
                            DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                            if (dt.Rows.Count != 0) {
                                this.gv1.Rows[e.RowIndex].Cells["货品名称"].Value = dt.Rows[0]["货品名称"].ToString();
                                this.gv1.Rows[e.RowIndex].Cells["规格"].Value = dt.Rows[0]["规格"].ToString();
                                this.gv1.Rows[e.RowIndex].Cells["单位"].Value = dt.Rows[0]["单位"].ToString();
                                this.gv1.Rows[e.RowIndex].Cells["数量"].Value = "1";
                                this.gv1.Rows[e.RowIndex].Cells["备注"].Value = "";

                            } else {
                                this.gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                                this.gv1.Rows[e.RowIndex].Cells["货品名称"].Value = "";
                                this.gv1.Rows[e.RowIndex].Cells["规格"].Value = "";
                                this.gv1.Rows[e.RowIndex].Cells["单位"].Value = "";
                                this.gv1.Rows[e.RowIndex].Cells["数量"].Value = "";
                                this.gv1.Rows[e.RowIndex].Cells["备注"].Value = "";
                            }
                            dt.Dispose();
                            break;
                        }
                    case 3: {
                            // Input that is not numeric becomes "0". 金额 is recalculated only when
                            // 单价 is numeric; for example, a quantity of 4 with a price of 2.5
                            // gives "10".
                            if (!DbHelperSQL.IsFloatNum(this.gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())) {
                                this.gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                            }
                            object dj = this.gv1.Rows[e.RowIndex].Cells["单价"].Value;
                            if (dj != null && DbHelperSQL.IsFloatNum(dj.ToString())) {
                                this.gv1.Rows[e.RowIndex].Cells["金额"].Value = (Convert.ToDouble(this.gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) * Convert.ToDouble(dj.ToString())).ToString();
                            }
                            this.calSumMoney();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Commits every change to the current cell at once, so the cell value is already set when
        /// other handlers read it.
        /// </summary>
        private void gv1_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            if (this.gv1.IsCurrentCellDirty) {
                this.gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The button sits at fixed grid coordinates and would not follow the cell, so scrolling
        /// hides it.
        /// </summary>
        private void gv1_Scroll(object sender, ScrollEventArgs e) {
            this.btnShow.Visible = false;
        }

        /// <summary>
        /// Needs a supplier. The picker is limited to goods in arrival details of arrival headers
        /// for that supplier, and it excludes codes already in the grid.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e) {
            if (this.txtSupplierCode.Text.Trim() == "") {
                return;
            }
            if (this.gv1.CurrentCell != null) {
                frmGoodsInfo goodsInfo = new frmGoodsInfo();
                string hpStr = "";
                for (int i = 0; i < this.gv1.Rows.Count; i++) {
                    if (this.gv1.Rows[i].Cells["货品编码"].Value != null && this.gv1.Rows[i].Cells["货品编码"].Value.ToString() != "") {
                        hpStr = hpStr + CommonUtil.QuotedToDBStr(this.gv1.Rows[i].Cells["货品编码"].Value.ToString()) + ",";
                    }
                }
                if (hpStr != "") {
                    // Removes the trailing comma left by the loop, e.g. "'A','B'," becomes
                    // "'A','B'".
                    hpStr = hpStr.Substring(0, hpStr.Length - 1);
                }

                goodsInfo.whereStr = " and a.[货品编码] in (SELECT [货品编码]  FROM [库存_到货子表] where 到货单号 in (SELECT [到货单号] FROM [库存_到货主表] where 供应商=" + CommonUtil.QuotedToDBStr(this.txtSupplierCode.Text.Trim()) + " ) ) ";
                if (hpStr != "") {
                    goodsInfo.whereStr = goodsInfo.whereStr + " and A.货品编码 not in (" + hpStr + ")";
                }

                if (this.gv1.CurrentCell.Value != null) {
                    goodsInfo.id = this.gv1.CurrentCell.Value.ToString();
                } else {
                    goodsInfo.id = "";
                }
                goodsInfo.currentRowIndex = this.gv1.CurrentRow.Index.ToString();
                // 货品编码 starts read-only, so the column is opened before the picker runs.
                this.gv1.Columns["货品编码"].ReadOnly = false;
                goodsInfo.ShowDialog(this);
            }
        }

        /// <summary>
        /// Puts one goods item at the given row index with quantity "1". It overwrites that row
        /// when it exists and appends otherwise. While the blank new-row is off, an index equal to
        /// the old placeholder index counts as past the end, so the item is appended.
        /// </summary>
        public void getReturnUserCode(string currentRowIndex, string hpCode) {
            this.gv1.CurrentCell = null;
            this.gv1.AllowUserToAddRows = false;
            string sql = @"SELECT a.[编号] 
                    ,a.[货品编码] 
                    ,a.[货品名称] 
                    ,a.[规格] 
                    ,b.名称 [单位] 
                    ,c.名称 [货品类型]
                    ,a.备注 
                    ,1 as 数量
                    FROM  [生产_货品物料] a left join 系统_基础类别 b on a.单位=b.编号 
                    left join 系统_基础类别 c on a.货品类型=c.编号 
                    where A.货品编码=" + CommonUtil.QuotedToDBStr(hpCode) + " ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            if (dt.Rows.Count != 0) {
                if (this.gv1.Rows.Count == 0) {
                    this.gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(), "1", dt.Rows[0]["单位"].ToString(), "");
                } else {
                    if (System.Convert.ToInt32(currentRowIndex) >= this.gv1.Rows.Count) {
                        this.gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(), "1", dt.Rows[0]["单位"].ToString(), "");
                    } else {
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["货品编码"].Value = dt.Rows[0]["货品编码"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["货品名称"].Value = dt.Rows[0]["货品名称"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["规格"].Value = dt.Rows[0]["规格"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["数量"].Value = "1";
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["单位"].Value = dt.Rows[0]["单位"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["备注"].Value = "";
                    }
                }
            }
            dt.Dispose();
            this.gv1.Refresh();
            this.gv1.AllowUserToAddRows = true;
            // Moves focus to the 货品编码 cell of the next row. This needs the row after
            // currentRowIndex to exist, which turning the new-row back on provides after an
            // append.
            this.gv1.CurrentCell = this.gv1.Rows[System.Convert.ToInt32(currentRowIndex) + 1].Cells["货品编码"];
        }

        /// <summary>
        /// Like getReturnUserCode, but quantity, price, order and sub-code come from the caller,
        /// and the warehouse comes from View_生产_货品信息. 金额 = yh × dj, e.g. "3" and "1.5" give 4.5.
        /// </summary>
        public void getReturnUserCode1(string currentRowIndex, string hpCode, string yh, string dj, string cgd, string cgzbm) {
            this.gv1.CurrentCell = null;
            this.gv1.AllowUserToAddRows = false;
            double jin = Convert.ToDouble(yh) * Convert.ToDouble(dj);
            string sql = @"SELECT a.[编号] 
                    ,a.[货品编码] 
                    ,a.[货品名称] 
                    ,a.[规格] 
                    ,b.名称 [单位] 
                    ,c.名称 [货品类型]
                    ,a.备注 
                    ,1 as 数量,d.[仓位编码]
                   ,d.[入库仓位]
                    FROM  [生产_货品物料] a left join 系统_基础类别 b on a.单位=b.编号 
                    left join 系统_基础类别 c on a.货品类型=c.编号 
                    left join [View_生产_货品信息] d on a.货品编码=d.货品编码

                    where A.货品编码=" + CommonUtil.QuotedToDBStr(hpCode) + " ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            if (dt.Rows.Count != 0) {
                if (this.gv1.Rows.Count == 0) {
                    // 入库仓位 fills the visible 仓位 column and 仓位编码 fills the hidden code column,
                    // which InsertOrUpdate requires. Only the first row of the lookup is used.
                    this.gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(), yh, dt.Rows[0]["单位"].ToString(), dj, jin.ToString(), "", cgd, dt.Rows[0]["入库仓位"].ToString(), dt.Rows[0]["仓位编码"].ToString(), cgzbm);
                } else {
                    if (System.Convert.ToInt32(currentRowIndex) >= this.gv1.Rows.Count) {
                        this.gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(), yh, dt.Rows[0]["单位"].ToString(), dj, jin.ToString(), "", cgd, dt.Rows[0]["入库仓位"].ToString(), dt.Rows[0]["仓位编码"].ToString(), cgzbm);
                    } else {
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["货品编码"].Value = dt.Rows[0]["货品编码"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["货品名称"].Value = dt.Rows[0]["货品名称"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["规格"].Value = dt.Rows[0]["规格"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["数量"].Value = yh;
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["单位"].Value = dt.Rows[0]["单位"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["单价"].Value = dj;
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["金额"].Value = jin.ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["备注"].Value = "";
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["采购订单"].Value = cgd;
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["仓位"].Value = dt.Rows[0]["入库仓位"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["仓位编码"].Value = dt.Rows[0]["仓位编码"].ToString();
                        this.gv1.Rows[System.Convert.ToInt32(currentRowIndex)].Cells["采购子编号"].Value = cgzbm;
                    }
                }
            }
            dt.Dispose();
            this.gv1.Refresh();
            this.gv1.AllowUserToAddRows = true;
        }

        /// <summary>
        /// Resets the form only after a successful save. Reset does not clear id or the grid.
        /// </summary>
        private void btnSaveAndNew_Click(object sender, EventArgs e) {
            int ret = this.InsertOrUpdate();
            if (ret > 0) {
                this.Reset();
            }
        }

        /// <summary>
        /// While the approved stamp is visible, both save buttons are disabled. Every place that
        /// shows or hides the stamp relies on this handler.
        /// </summary>
        private void pbStatus_VisibleChanged(object sender, EventArgs e) {
            if (this.pbStatus.Visible) {
                this.btnSaveAndClose.Enabled = false;
                this.btnSaveAndNew.Enabled = false;
            } else {
                this.btnSaveAndClose.Enabled = true;
                this.btnSaveAndNew.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the grid rows that have a goods code into RP_Stock_All objects for the report.
        /// 数量2 receives the warehouse name.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            WindowsFormsApplication1.Common.CM_Print1 print = new WindowsFormsApplication1.Common.CM_Print1();
            print.WindowState = FormWindowState.Maximized;
            int num = 0;
            for (int i = 0; i < this.gv1.Rows.Count; i++) {
                if ((this.gv1.Rows[i].Cells["货品编码"].Value != null && this.gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")) {
                    num++;
                }
            }
            // The array is sized by the rows that have a code, but each object is stored at its
            // grid row index i.
            RP_Stock_All[] mm = new RP_Stock_All[num];
            for (int i = 0; i < this.gv1.Rows.Count; i++) {
                if (this.gv1.Rows[i].Cells["货品编码"].Value != null && this.gv1.Rows[i].Cells["货品编码"].Value.ToString() != "") {
                    mm[i] = new RP_Stock_All();
                    mm[i].货品编码 = this.gv1.Rows[i].Cells["货品编码"].Value.ToString();
                    mm[i].货品名称 = this.gv1.Rows[i].Cells["货品名称"].Value.ToString();
                    mm[i].规格 = this.gv1.Rows[i].Cells["规格"].Value.ToString();
                    mm[i].数量1 = this.gv1.Rows[i].Cells["数量"].Value.ToString();
                    mm[i].数量2 = this.gv1.Rows[i].Cells["仓位"].Value.ToString();
                    mm[i].单位 = this.gv1.Rows[i].Cells["单位"].Value.ToString();
                    mm[i].备注 = this.gv1.Rows[i].Cells["备注"].Value.ToString();
                    mm[i].单价 = this.gv1.Rows[i].Cells["单价"].Value.ToString();
                    mm[i].金额 = this.gv1.Rows[i].Cells["金额"].Value.ToString();
                }
            }
            print.myObj = mm;
            print.dataSourceName = "WindowsFormsApplication1_Report_RP_Stock_All";
            print.myParametersNum = 9;
            ArrayList parameters = new ArrayList();
            parameters.Add("A");
            parameters.Add(this.lblCreateDate.Text);
            parameters.Add("B");
            parameters.Add(this.txtDH.Text.Trim());
            parameters.Add("C");
            parameters.Add(this.txtCJR.Text.ToString());
            parameters.Add("D");
            parameters.Add(this.txtXGR.Text.ToString());
            parameters.Add("E");
            parameters.Add(this.txtSHR.Text.ToString());
            parameters.Add("F");
            parameters.Add(this.txtRemark.Text.ToString());
            parameters.Add("G");
            parameters.Add(this.txtSupplier.Text.Trim());
            parameters.Add("H");
            parameters.Add(this.txtTHYY.Text.ToString());//退货原因
            parameters.Add("I");
            parameters.Add(DbHelperSQL.ExecuteScalar("SELECT [公司名称] FROM [系统_系统配置] "));

            print.myParameters = parameters;
            print.Owner = this;
            print.ShowDialog(this.MdiParent);
        }

        private void cmbSupplier_SelectedIndexChanged(object sender, EventArgs e) {
            this.gv1.Rows.Clear();
        }

        /// <summary>
        /// Sends the supplier code and the sub-codes already in the grid to ST_ArrivalSelect, each
        /// followed by a comma, e.g. "S1,S2,". The dialog can then call getReturnCGDCode.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            string selectCodes = "";
            // Count - 1 skips the blank new-row.
            for (int i = 0; i < this.gv1.Rows.Count-1; i++) {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "") {
                    selectCodes = selectCodes + this.gv1.Rows[i].Cells["采购子编号"].Value.ToString() + ",";
                }
            }
            ST_ArrivalSelect select = new ST_ArrivalSelect();
            select.gyCode = this.txtSupplierCode.Text.Trim();
            select.selectCodes = selectCodes;
            select.Owner = this;
            select.ShowDialog(this);
        }

        /// <summary>
        /// The five lists run in parallel: entry ii of each belongs to the same line. Start index i
        /// is the placeholder's index. Example: 2 rows plus placeholder gives i = 2; with the
        /// placeholder off, Count is 2, so index 2 appends, and the next index 3 appends again.
        /// </summary>
        public void getReturnCGDCode(ArrayList myHps, ArrayList myYhs, ArrayList myDanJias, ArrayList myCGDs, ArrayList myCGZBM) {
            int i = 0;
            i = gv1.Rows.Count - 1;
            for (int ii = 0; ii < myHps.Count; ii++) {
                getReturnUserCode1((i + ii).ToString(), myHps[ii].ToString(), myYhs[ii].ToString(), myDanJias[ii].ToString(), myCGDs[ii].ToString(), myCGZBM[ii].ToString()); ;
            }
            // The totals are recalculated once, after all lines are added.
            calSumMoney();
        }

        /// <summary>
        /// Opens the supplier picker with this form as its owner.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e) {
            WindowsFormsApplication1.Common.frmSuppliersInfo suppliersInfo = new WindowsFormsApplication1.Common.frmSuppliersInfo();
            suppliersInfo.Owner = this;
            suppliersInfo.ShowDialog(this);
        }

        /// <summary>
        /// Changing supplier clears every line, since the goods pickers filter by supplier. The
        /// removal also fires gv1_RowsRemoved, which updates the totals.
        /// </summary>
        public void getReturnSupplierCode(string spCode, string spName) {
            this.txtSupplierCode.Text = spCode;
            this.txtSupplier.Text = spName;
            this.gv1.Rows.Clear();
        }

        /// <summary>
        /// Adds up the non-blank 数量 and 金额 cells. Example: amounts 5 and 7.5 give 金额[12.50]. Each
        /// cell must parse as a double.
        /// </summary>
        private void calSumMoney() {
            double sumNum = 0;
            double sumMoney = 0;
            for (int i = 0; i < this.gv1.Rows.Count; i++) {
                if (this.gv1.Rows[i].Cells["数量"].Value != null && this.gv1.Rows[i].Cells["数量"].Value.ToString() != "") {
                    sumNum = sumNum + Convert.ToDouble(this.gv1.Rows[i].Cells["数量"].Value.ToString());
                }
                if (this.gv1.Rows[i].Cells["金额"].Value != null && this.gv1.Rows[i].Cells["金额"].Value.ToString() != "") {
                    sumMoney = sumMoney + Convert.ToDouble(this.gv1.Rows[i].Cells["金额"].Value.ToString());
                }
            }
            this.lblSumMoney.Text = "合计：数量[" + sumNum.ToString("0.00") + "],金额[" + sumMoney.ToString("0.00") + "]";
        }

        /// <summary>
        /// Keeps the total label in step when rows are deleted or the grid is cleared.
        /// </summary>
        private void gv1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            this.calSumMoney();
        }

        /// <summary>
        /// Only a row with a goods code gets the selected warehouse: the code goes to the hidden
        /// column and the name to the visible one.
        /// </summary>
        private void cmbCW_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.gv1.CurrentRow != null && this.gv1.CurrentRow.Cells["货品编码"].Value != null && this.gv1.CurrentRow.Cells["货品编码"].Value.ToString() != "") {
                this.gv1.CurrentRow.Cells["仓位编码"].Value = this.cmbCW.SelectedValue.ToString();
                this.gv1.CurrentRow.Cells["仓位"].Value = this.cmbCW.Text.ToString();
            }
        }

        /// <summary>
        /// Opens the stock detail list for the current row's goods code.
        /// </summary>
        private void lblXCL_Click(object sender, EventArgs e) {
            if (this.gv1.CurrentRow != null && this.gv1.CurrentRow.Cells["货品编码"].Value != null) {
                WindowsFormsApplication1.Common.frmSelectXCL frm = new WindowsFormsApplication1.Common.frmSelectXCL();
                frm.hpCode = this.gv1.CurrentRow.Cells["货品编码"].Value.ToString();
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Standard designer cleanup: the components container is disposed before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order in Columns.AddRange sets the indices used by CellEndEdit and
        /// the positional Rows.Add calls. 货品编码, 数量 and 备注 start read-only until CellEnter or
        /// btnShow opens them.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ST_ArrivalBackSingle));
            this.label10 = new Label();
            this.gv1 = new DataGridView();
            this.货品编码 = new DataGridViewTextBoxColumn();
            this.货品名称 = new DataGridViewTextBoxColumn();
            this.规格 = new DataGridViewTextBoxColumn();
            this.数量 = new DataGridViewTextBoxColumn();
            this.单位 = new DataGridViewTextBoxColumn();
            this.单价 = new DataGridViewTextBoxColumn();
            this.金额 = new DataGridViewTextBoxColumn();
            this.备注 = new DataGridViewTextBoxColumn();
            this.采购订单 = new DataGridViewTextBoxColumn();
            this.仓位 = new DataGridViewTextBoxColumn();
            this.仓位编码 = new DataGridViewTextBoxColumn();
            this.采购子编号 = new DataGridViewTextBoxColumn();
            this.lbKHBH = new Label();
            this.txtCJR = new LableUnderLine.LableUnderLine();
            this.txtRemark = new LableUnderLine.LableUnderLine();
            this.label18 = new Label();
            this.txtSHR = new LableUnderLine.LableUnderLine();
            this.label19 = new Label();
            this.txtXGR = new LableUnderLine.LableUnderLine();
            this.label20 = new Label();
            this.label21 = new Label();
            this.btnSaveAndClose = new Button();
            this.btnClose = new Button();
            this.btnSaveAndNew = new Button();
            this.btnPrint = new Button();
            this.btnBackCheck = new Button();
            this.btnCheck = new Button();
            this.shadowPanel1 = new ShadowPanel.ShadowPanel();
            this.button2 = new Button();
            this.txtSupplier = new LableUnderLine.LableUnderLine();
            this.label2 = new Label();
            this.button1 = new Button();
            this.txtTHYY = new LableUnderLine.LableUnderLine();
            this.pbStatus = new PictureBox();
            this.btnGetOrder = new Button();
            this.label25 = new Label();
            this.dtp1 = new DateTimePicker();
            this.label29 = new Label();
            this.label35 = new Label();
            this.txtDH = new TextBox();
            this.btnShow = new Button();
            this.txtSupplierCode = new TextBox();
            this.lblXCL = new Label();
            this.lblSumMoney = new Label();
            this.cmbCW = new ComboBox();
            this.label1 = new Label();
            this.lblCreateDate = new Label();
            ((ISupportInitialize)this.gv1).BeginInit();
            this.shadowPanel1.SuspendLayout();
            ((ISupportInitialize)this.pbStatus).BeginInit();
            base.SuspendLayout();
            this.label10.AutoSize = true;
            this.label10.Location = new Point(348, 0x3d);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x35, 12);
            this.label10.TabIndex = 0x7a;
            this.label10.Text = "退货原因";
            style.BackColor = Color.FromArgb(0xee, 0xf8, 0xff);
            this.gv1.AlternatingRowsDefaultCellStyle = style;
            this.gv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gv1.BackgroundColor = Color.White;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.gv1.ColumnHeadersDefaultCellStyle = style2;
            this.gv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new DataGridViewColumn[] { this.货品编码, this.货品名称, this.规格, this.数量, this.单位, this.单价, this.金额, this.备注, this.采购订单, this.仓位, this.仓位编码, this.采购子编号 });
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = style3;
            this.gv1.Location = new Point(13, 0x5b);
            this.gv1.Name = "gv1";
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = SystemColors.Control;
            style4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = style4;
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv1.RowTemplate.Height = 0x17;
            this.gv1.Size = new Size(0x41d, 0x178);
            this.gv1.TabIndex = 5;
            this.gv1.Scroll += new ScrollEventHandler(this.gv1_Scroll);
            this.gv1.CellEndEdit += new DataGridViewCellEventHandler(this.gv1_CellEndEdit);
            this.gv1.CurrentCellDirtyStateChanged += new EventHandler(this.gv1_CurrentCellDirtyStateChanged);
            this.gv1.CellEnter += new DataGridViewCellEventHandler(this.gv1_CellEnter);
            this.gv1.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.gv1_RowsRemoved);
            this.货品编码.DataPropertyName = "货品编码";
            this.货品编码.HeaderText = "货品编码";
            this.货品编码.Name = "货品编码";
            this.货品编码.ReadOnly = true;
            this.货品编码.Resizable = DataGridViewTriState.True;
            this.货品编码.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.货品名称.DataPropertyName = "货品名称";
            this.货品名称.HeaderText = "货品名称";
            this.货品名称.Name = "货品名称";
            this.货品名称.ReadOnly = true;
            this.货品名称.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.货品名称.Width = 200;
            this.规格.DataPropertyName = "规格";
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            this.规格.Resizable = DataGridViewTriState.True;
            this.规格.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            this.数量.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.数量.Width = 60;
            this.单位.HeaderText = "单位";
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.单位.Width = 60;
            this.单价.HeaderText = "单价";
            this.单价.Name = "单价";
            this.单价.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.单价.Width = 60;
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.金额.Width = 60;
            this.备注.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            this.备注.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.采购订单.HeaderText = "采购订单";
            this.采购订单.Name = "采购订单";
            this.采购订单.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.仓位.HeaderText = "仓位";
            this.仓位.Name = "仓位";
            this.仓位.ReadOnly = true;
            this.仓位.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.仓位编码.HeaderText = "仓位编码";
            this.仓位编码.Name = "仓位编码";
            this.仓位编码.Visible = false;
            this.采购子编号.HeaderText = "子编号";
            this.采购子编号.Name = "采购子编号";
            this.采购子编号.Width = 70;
            this.lbKHBH.AutoSize = true;
            this.lbKHBH.Location = new Point(0x1f5, 0x22a);
            this.lbKHBH.Name = "lbKHBH";
            this.lbKHBH.Size = new Size(0x29, 12);
            this.lbKHBH.TabIndex = 130;
            this.lbKHBH.Text = "label6";
            this.lbKHBH.Visible = false;
            this.txtCJR.Enabled = false;
            this.txtCJR.Location = new Point(0x37, 0x1ed);
            this.txtCJR.Multiline = false;
            this.txtCJR.Name = "txtCJR";
            this.txtCJR.ReadOnly = false;
            this.txtCJR.ScrollBars = ScrollBars.None;
            this.txtCJR.Size = new Size(0x7c, 0x10);
            this.txtCJR.TabIndex = 6;
            this.txtCJR.TxtBackColor = SystemColors.Control;
            this.txtRemark.BackColor = SystemColors.Control;
            this.txtRemark.Location = new Point(0x37, 520);
            this.txtRemark.Multiline = false;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ReadOnly = false;
            this.txtRemark.ScrollBars = ScrollBars.None;
            this.txtRemark.Size = new Size(0x3f8, 0x10);
            this.txtRemark.TabIndex = 9;
            this.txtRemark.TxtBackColor = SystemColors.Control;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(12, 0x20c);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x29, 12);
            this.label18.TabIndex = 0x92;
            this.label18.Text = "备  注";
            this.txtSHR.Enabled = false;
            this.txtSHR.Location = new Point(440, 0x1ee);
            this.txtSHR.Multiline = false;
            this.txtSHR.Name = "txtSHR";
            this.txtSHR.ReadOnly = false;
            this.txtSHR.ScrollBars = ScrollBars.None;
            this.txtSHR.Size = new Size(0x7c, 0x10);
            this.txtSHR.TabIndex = 8;
            this.txtSHR.TxtBackColor = SystemColors.Control;
            this.label19.AutoSize = true;
            this.label19.Enabled = false;
            this.label19.Location = new Point(0x189, 0x1f2);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x29, 12);
            this.label19.TabIndex = 0x90;
            this.label19.Text = "审核人";
            this.txtXGR.Enabled = false;
            this.txtXGR.Location = new Point(0xf8, 0x1ed);
            this.txtXGR.Multiline = false;
            this.txtXGR.Name = "txtXGR";
            this.txtXGR.ReadOnly = false;
            this.txtXGR.ScrollBars = ScrollBars.None;
            this.txtXGR.Size = new Size(0x7c, 0x10);
            this.txtXGR.TabIndex = 7;
            this.txtXGR.TxtBackColor = SystemColors.Control;
            this.label20.AutoSize = true;
            this.label20.Enabled = false;
            this.label20.Location = new Point(0xc9, 0x1f2);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x29, 12);
            this.label20.TabIndex = 0x8e;
            this.label20.Text = "修改人";
            this.label21.AutoSize = true;
            this.label21.Enabled = false;
            this.label21.Location = new Point(12, 0x1ee);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x29, 12);
            this.label21.TabIndex = 0x8d;
            this.label21.Text = "创建人";
            this.btnSaveAndClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSaveAndClose.Location = new Point(880, 0x221);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new Size(0x43, 0x17);
            this.btnSaveAndClose.TabIndex = 13;
            this.btnSaveAndClose.Text = "保存关闭";
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new EventHandler(this.button2_Click);
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(0x3f8, 0x221);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x38, 0x17);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.button3_Click);
            this.btnSaveAndNew.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSaveAndNew.Location = new Point(0x3b4, 0x221);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new Size(0x43, 0x17);
            this.btnSaveAndNew.TabIndex = 14;
            this.btnSaveAndNew.Text = "连续保存";
            this.btnSaveAndNew.UseVisualStyleBackColor = true;
            this.btnSaveAndNew.Click += new EventHandler(this.btnSaveAndNew_Click);
            this.btnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new Point(0x331, 0x221);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(60, 0x17);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnBackCheck.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBackCheck.Location = new Point(0x2f3, 0x221);
            this.btnBackCheck.Name = "btnBackCheck";
            this.btnBackCheck.Size = new Size(60, 0x17);
            this.btnBackCheck.TabIndex = 11;
            this.btnBackCheck.Text = "反审";
            this.btnBackCheck.UseVisualStyleBackColor = true;
            this.btnBackCheck.Click += new EventHandler(this.btnBackCheck_Click);
            this.btnCheck.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCheck.Location = new Point(0x2b6, 0x221);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(60, 0x17);
            this.btnCheck.TabIndex = 10;
            this.btnCheck.Text = "审核";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            this.shadowPanel1.BackColor = Color.White;
            this.shadowPanel1.BorderColor = Color.FromArgb(0x80, 0x80, 0xff);
            this.shadowPanel1.Controls.Add(this.button2);
            this.shadowPanel1.Controls.Add(this.txtSupplier);
            this.shadowPanel1.Controls.Add(this.label2);
            this.shadowPanel1.Controls.Add(this.button1);
            this.shadowPanel1.Controls.Add(this.label10);
            this.shadowPanel1.Controls.Add(this.gv1);
            this.shadowPanel1.Controls.Add(this.txtTHYY);
            this.shadowPanel1.Controls.Add(this.pbStatus);
            this.shadowPanel1.Controls.Add(this.btnGetOrder);
            this.shadowPanel1.Controls.Add(this.label25);
            this.shadowPanel1.Controls.Add(this.dtp1);
            this.shadowPanel1.Controls.Add(this.label29);
            this.shadowPanel1.Controls.Add(this.label35);
            this.shadowPanel1.Controls.Add(this.txtDH);
            this.shadowPanel1.Location = new Point(5, 0);
            this.shadowPanel1.Name = "shadowPanel1";
            this.shadowPanel1.PanelColor = Color.Empty;
            this.shadowPanel1.Size = new Size(0x432, 0x1de);
            this.shadowPanel1.TabIndex = 0x98;
            this.button2.BackColor = SystemColors.Control;
            this.button2.BackgroundImageLayout = ImageLayout.Center;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(0x129, 50);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x1b, 0x17);
            this.button2.TabIndex = 200;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click_1);
            this.txtSupplier.Enabled = false;
            this.txtSupplier.Location = new Point(0x3a, 0x38);
            this.txtSupplier.Multiline = false;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.ReadOnly = false;
            this.txtSupplier.RightToLeft = RightToLeft.No;
            this.txtSupplier.ScrollBars = ScrollBars.None;
            this.txtSupplier.Size = new Size(0xe9, 0x10);
            this.txtSupplier.TabIndex = 0xc7;
            this.txtSupplier.TxtBackColor = Color.White;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 0x3d);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x29, 12);
            this.label2.TabIndex = 0xc6;
            this.label2.Text = "供应商";
            this.button1.BackColor = SystemColors.Control;
            this.button1.BackgroundImageLayout = ImageLayout.Center;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(0x3cc, 0x38);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x55, 0x17);
            this.button1.TabIndex = 0xc4;
            this.button1.Text = "选择货品";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.txtTHYY.Location = new Point(0x197, 0x39);
            this.txtTHYY.Multiline = false;
            this.txtTHYY.Name = "txtTHYY";
            this.txtTHYY.ReadOnly = false;
            this.txtTHYY.RightToLeft = RightToLeft.No;
            this.txtTHYY.ScrollBars = ScrollBars.None;
            this.txtTHYY.Size = new Size(0x108, 0x10);
            this.txtTHYY.TabIndex = 4;
            this.txtTHYY.TxtBackColor = Color.White;
            this.pbStatus.Image = Properties.Resources.已审核;
            this.pbStatus.Location = new Point(0x7d, 7);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new Size(0x40, 0x18);
            this.pbStatus.TabIndex = 0x68;
            this.pbStatus.TabStop = false;
            this.pbStatus.Visible = false;
            this.pbStatus.VisibleChanged += new EventHandler(this.pbStatus_VisibleChanged);
            this.btnGetOrder.BackColor = SystemColors.Control;
            this.btnGetOrder.BackgroundImageLayout = ImageLayout.Center;
            this.btnGetOrder.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGetOrder.Location = new Point(0x402, 6);
            this.btnGetOrder.Name = "btnGetOrder";
            this.btnGetOrder.Size = new Size(0x1b, 0x17);
            this.btnGetOrder.TabIndex = 2;
            this.btnGetOrder.Text = "...";
            this.btnGetOrder.UseVisualStyleBackColor = false;
            this.btnGetOrder.Click += new EventHandler(this.btnGetOrder_Click);
            this.label25.AutoSize = true;
            this.label25.Font = new Font("宋体", 14f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label25.ForeColor = Color.Black;
            this.label25.Location = new Point(9, 9);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x6d, 0x13);
            this.label25.TabIndex = 0x60;
            this.label25.Text = "物料退货单";
            this.dtp1.Location = new Point(0x2cf, 9);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new Size(0x76, 0x15);
            this.dtp1.TabIndex = 1;
            this.label29.AutoSize = true;
            this.label29.BackColor = Color.Blue;
            this.label29.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label29.ForeColor = Color.White;
            this.label29.Location = new Point(0x2a4, 11);
            this.label29.Name = "label29";
            this.label29.Size = new Size(40, 0x10);
            this.label29.TabIndex = 0x59;
            this.label29.Text = "日期";
            this.label35.AutoSize = true;
            this.label35.BackColor = Color.Blue;
            this.label35.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label35.ForeColor = Color.White;
            this.label35.Location = new Point(0x347, 11);
            this.label35.Name = "label35";
            this.label35.Size = new Size(40, 0x10);
            this.label35.TabIndex = 4;
            this.label35.Text = "单号";
            this.txtDH.BackColor = Color.White;
            this.txtDH.BorderStyle = BorderStyle.FixedSingle;
            this.txtDH.Enabled = false;
            this.txtDH.Location = new Point(0x373, 8);
            this.txtDH.Name = "txtDH";
            this.txtDH.Size = new Size(0x8e, 0x15);
            this.txtDH.TabIndex = 0x17;
            this.btnShow.BackColor = SystemColors.Control;
            this.btnShow.Location = new Point(0x254, 0x222);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(0x1a, 20);
            this.btnShow.TabIndex = 0x99;
            this.btnShow.Text = "...";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Visible = false;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.txtSupplierCode.Location = new Point(0x254, 0x1eb);
            this.txtSupplierCode.Name = "txtSupplierCode";
            this.txtSupplierCode.Size = new Size(0x19, 0x15);
            this.txtSupplierCode.TabIndex = 0xa8;
            this.txtSupplierCode.Visible = false;
            this.lblXCL.AutoSize = true;
            this.lblXCL.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblXCL.ForeColor = Color.Red;
            this.lblXCL.Location = new Point(0x275, 0x1f1);
            this.lblXCL.Name = "lblXCL";
            this.lblXCL.Size = new Size(0x3a, 12);
            this.lblXCL.TabIndex = 0xa9;
            this.lblXCL.Text = "现存量:0";
            this.lblXCL.Click += new EventHandler(this.lblXCL_Click);
            this.lblSumMoney.AutoSize = true;
            this.lblSumMoney.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblSumMoney.ForeColor = Color.Red;
            this.lblSumMoney.Location = new Point(12, 550);
            this.lblSumMoney.Name = "lblSumMoney";
            this.lblSumMoney.Size = new Size(0x62, 12);
            this.lblSumMoney.TabIndex = 170;
            this.lblSumMoney.Text = "合计金额：0.00";
            this.cmbCW.FormattingEnabled = true;
            this.cmbCW.Location = new Point(0x394, 490);
            this.cmbCW.Name = "cmbCW";
            this.cmbCW.Size = new Size(0x9e, 20);
            this.cmbCW.TabIndex = 0xaf;
            this.cmbCW.SelectedIndexChanged += new EventHandler(this.cmbCW_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new Point(0x359, 0x1f1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0xae;
            this.label1.Text = "选择仓位";
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Location = new Point(0x157, 550);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new Size(0, 12);
            this.lblCreateDate.TabIndex = 0xb0;
            this.lblCreateDate.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x43b, 0x23b);
            base.Controls.Add(this.lblCreateDate);
            base.Controls.Add(this.cmbCW);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lblSumMoney);
            base.Controls.Add(this.lblXCL);
            base.Controls.Add(this.txtSupplierCode);
            base.Controls.Add(this.btnShow);
            base.Controls.Add(this.shadowPanel1);
            base.Controls.Add(this.txtCJR);
            base.Controls.Add(this.txtRemark);
            base.Controls.Add(this.label18);
            base.Controls.Add(this.txtSHR);
            base.Controls.Add(this.label19);
            base.Controls.Add(this.txtXGR);
            base.Controls.Add(this.label20);
            base.Controls.Add(this.label21);
            base.Controls.Add(this.btnSaveAndClose);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnSaveAndNew);
            base.Controls.Add(this.btnPrint);
            base.Controls.Add(this.btnBackCheck);
            base.Controls.Add(this.btnCheck);
            base.Controls.Add(this.lbKHBH);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "ST_ArrivalBackSingle";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "物料退货单";
            base.Load += new EventHandler(this.Form_Load);
            base.FormClosed += new FormClosedEventHandler(this.Form_FormClosed);
            ((ISupportInitialize)this.gv1).EndInit();
            this.shadowPanel1.ResumeLayout(false);
            this.shadowPanel1.PerformLayout();
            ((ISupportInitialize)this.pbStatus).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

    }
}
