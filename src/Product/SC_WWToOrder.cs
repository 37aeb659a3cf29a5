/*
 * Builds outsourcing purchase orders from an item list passed in by the caller. Before the form
 * loads, the caller sets hps and nums to matching comma-separated lists of item codes and
 * quantities. On load, each item is looked up with its name, spec, unit and latest supplier, and
 * becomes one grid row. The user may pick another supplier per row (btnShow opens a dialog whose
 * choice returns through getReturnUserCode) and set arrival dates. Generate groups the rows by
 * supplier, writes one order per group, and then expands each item's bill of materials into usage
 * rows. Closing the form makes an SC_MRPCreate owner rebind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Product
{
    public class SC_WWToOrder : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtp2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dtp1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 起始到货日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 截止到货日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;

        /// <summary>
        /// hps and nums are read by position: nums[i] is the quantity for hps[i]. Both must be set
        /// before Load runs, because initUpdate splits them there.
        /// </summary>
        public string ids = "", hps = "", nums = "";
        /// <summary>
        /// Written into the 主生产计划 column of every order header that InsertOrUpdate creates.
        /// </summary>
        public string mainPlan = "";

        //构造
        public SC_WWToOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// initUpdate fills rows using the current dtp1/dtp2 values, so the pickers' initial dates
        /// become each row's default arrival dates.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            //初始化控件,...
            init();
            //初始化更新
            initUpdate();

            //设置DataGridView是否允许用户添加新行
            gv1.AllowUserToAddRows = false;
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form expects an Owner and branches on its Name, so only an SC_MRPCreate owner
            // gets refreshed.
            switch (Owner.Name)
            {
                case "SC_MRPCreate":
                    {
                        SC_MRPCreate Child = (SC_MRPCreate)Owner;
                        Child.bind();
                        break;
                    }
                default:
                    break;
            }
        }

        #region 四大函数
        public void init()
        {

        }

        /// <summary>
        /// 初始化更新
        /// </summary>
        //初始化更新
        public void initUpdate()
        {

            string sql = "";
            // Clearing first lets initUpdate be called again without duplicating rows.
            gv1.Rows.Clear();
            // The same index i drives both arrays, so a code with no match is skipped but later
            // quantities stay aligned. Example: hps "A01,X,B02" and nums "5,1,3", with X unknown,
            // gives rows A01=5 and B02=3.
            string[] hp = this.hps.Split(",".ToCharArray());
            string[] numss = this.nums.Split(",".ToCharArray());


            for (int i = 0; i < hp.Length; i++)
            {
                // Subquery c keeps, for each item, the order detail with the highest 编号 and that
                // order's supplier. d joins only suppliers with 审核状态='1', so an unapproved latest
                // supplier shows its code but an empty name.
                sql = @" select a.货品编码 ,a.货品名称,a.规格,b.名称 as 单位,c.[供应商编码],d.[供应商名称]  from [生产_货品物料]  a
                    left join [系统_基础类别] b on  a.单位=b.编号 

                        left join (
                        select a.[货品编码],b.[供应商编码]  from [采购_订单子表] a left join 
                                            采购_订单主表 b on a.[订单编号]=b.[订单编号]  where a.编号 in (select max(编号) from [采购_订单子表] group by 货品编码 ) 
                        ) c on a.货品编码=c.货品编码

                              left join (select * from [采购_供应商档案] where [审核状态]='1' )  d on c.供应商编码=d.[供应商编码] 

                        where a.货品编码='" + hp[i].ToString().Replace("'", "''") + "' ";

                // Only the first result row is used for each code.
                DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
                if (dt.Rows.Count != 0)
                {

                    // Values are listed in the grid's column order. The quantity comes from nums,
                    // both dates from the pickers, and the remark starts empty.
                    this.gv1.Rows.Add(new object[]
				    {
                        dt.Rows[0]["货品编码"].ToString(),
                        dt.Rows[0]["货品名称"].ToString(),
                        dt.Rows[0]["规格"].ToString(),
                        dt.Rows[0]["单位"].ToString(),
                        numss[i].ToString(),
                        dt.Rows[0]["供应商编码"].ToString(),
                        dt.Rows[0]["供应商名称"].ToString(),

                        dtp1.Value.ToString("yyyy-MM-dd"),
                        dtp2.Value.ToString("yyyy-MM-dd"),
                        ""
                    
				    });
                }
                dt.Dispose();
            }


        }

        #endregion


        #region 方法

        /// <summary>
        /// Returns 0 when the grid is empty or any row lacks a supplier, and returns 1 once the
        /// per-supplier writes have been issued.
        /// </summary>
        private int InsertOrUpdate()
        {
            if (gv1.Rows.Count == 0)
            {
                return 0;
            }


            // Collects distinct supplier codes in first-seen order. Example: rows with S1, S2, S1
            // give [S1, S2], so two orders are built.
            System.Collections.ArrayList arrSuppliers = new System.Collections.ArrayList();

            // The first row's supplier is seeded here, so the loop below finds it already present.
            if (gv1.Rows[0].Cells["供应商编码"].Value != null && gv1.Rows[0].Cells["供应商编码"].Value.ToString() != "")
            {
                arrSuppliers.Add(gv1.Rows[0].Cells["供应商编码"].Value.ToString());
            }
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                // Every row is validated before any SQL is built, so one missing supplier aborts
                // the whole run with nothing written.
                if (gv1.Rows[i].Cells["供应商编码"].Value == null)
                {
                    MessageBox.Show("请输入供应商!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                if (gv1.Rows[i].Cells["供应商编码"].Value.ToString() == "")
                {
                    MessageBox.Show("请输入供应商!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                Boolean isCuanZai = false;

                for (int j = 0; j < arrSuppliers.Count; j++)
                {
                    if (arrSuppliers[j].ToString() == gv1.Rows[i].Cells["供应商编码"].Value.ToString())
                    {
                        isCuanZai = true;
                        break;
                    }
                }
                if (!isCuanZai)
                {
                    String supplierValue = gv1.Rows[i].Cells["供应商编码"].Value.ToString();
                    arrSuppliers.Add(supplierValue);
                }
            }




            string sql = "";
            for (int i = 0; i < arrSuppliers.Count; i++)
            {
                sql = "";
                //供应商
                string supplierCode = arrSuppliers[i].ToString();

                // One order number is taken per supplier group and shared by its detail rows, its
                // header and its usage rows.
                string ordercode = DbHelperSQL.getOrderCode1("采购订单", System.DateTime.Now);

                // Only rows whose supplier matches the current group become detail lines of this
                // order.
                for (int j = 0; j < gv1.Rows.Count; j++)
                {
                    if (gv1.Rows[j].Cells["供应商编码"].Value.ToString() == supplierCode)
                    {
                        // Loss rate and unit price are fixed at 0, 备损 is empty and 启动状态 is '启动'.
                        // The quantity, both dates and the remark come from the row's cells.
                        sql += @" INSERT INTO [采购_订单子表]
                                   ([订单编号]
                                   ,[货品编码]
                                   ,[采购数量]
                                   ,[损耗率]
                                   ,[备损]
                                   ,[单价]
                                   ,[计划到货日期],[截止交货期]
                                   ,[备注],[启动状态])
                             VALUES
                                   (" + CommonUtil.QuotedToDBStr(ordercode) + @"
                                   ," + CommonUtil.QuotedToDBStr(gv1.Rows[j].Cells["货品编码"].Value.ToString()) + @"
                                    ," + CommonUtil.QuotedToDBStr(gv1.Rows[j].Cells["数量"].Value.ToString()) + @"
                                    ," + CommonUtil.QuotedToDBStr("0") + @"
                                   ," + CommonUtil.QuotedToDBStr("") + @"
                                    ," + CommonUtil.QuotedToDBStr("0") + @"
                                    ," + CommonUtil.QuotedToDBStr(gv1.Rows[j].Cells["起始到货日期"].Value.ToString()) + @"
                                     ," + CommonUtil.QuotedToDBStr(gv1.Rows[j].Cells["截止到货日期"].Value.ToString()) + @"
                                  ," + CommonUtil.QuotedToDBStr(gv1.Rows[j].Cells["备注"].Value.ToString()) + @",'启动'  )";



                    }
                }


                // The header is appended after the details in the same batch. It has 审核状态 0,
                // creator and buyer set to the logged-in card number, type '委外', and the caller's
                // mainPlan.
                sql += @"INSERT INTO [采购_订单主表]
                       ([订单编号]
                       ,[供应商编码]
                       ,[单据日期]
                       ,[币种]
                       ,[汇率]
                       ,[运费]
                       ,[是否含税]
                       ,[税率]
                       ,[货运方式]
                       ,[到货地址]
                       ,[付款方式]
                       ,[备注]
                       ,[来源类别]

                       ,[创建人]
                       ,[创建日期]
                       ,[审核状态]
                       ,[最后修改日期],[采购员],[订单类型],[主生产计划])
                 VALUES
                       (" + CommonUtil.QuotedToDBStr(ordercode) + @"
                       ," + CommonUtil.QuotedToDBStr(supplierCode) + @"
                        ," + CommonUtil.QuotedToDBStr(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + @"
                        ," + CommonUtil.QuotedToDBStr(0) + @"
                        ," + CommonUtil.QuotedToDBStr(0) + @"
                        ," + CommonUtil.QuotedToDBStr(0) + @"
                        ," + CommonUtil.QuotedToDBStr(0) + @"
                        ," + CommonUtil.QuotedToDBStr(0) + @"
                       ," + CommonUtil.QuotedToDBStr(0) + @"
                       ," + CommonUtil.QuotedToDBStr("") + @"
                        ," + CommonUtil.QuotedToDBStr("") + @"
                        ," + CommonUtil.QuotedToDBStr("") + @"
                        ," + CommonUtil.QuotedToDBStr("") + @"
    
                         ," + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + @"
                       ," + CommonUtil.QuotedToDBStr(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + @"
                       ,0
                      ," + CommonUtil.QuotedToDBStr(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + @"
                      ,'" + (frmLogin.loginCardNo ?? "").Replace("'", "''") + "','委外','" + mainPlan.ToString().Replace("'", "''") + "'  )";



                // Usage rows are written only when the batch reports affected rows, so a group
                // that fails to save gets no usage rows.
                if (DbHelperSQL.ExecuteNonQuery(sql) > 0)
                {

                    // Existing '委外' usage rows for this order number are removed first, so rows
                    // are not doubled if the number was used before.
                    DbHelperSQL.ExecuteNonQuery(" delete FROM [生产_子料用量] where [类型]='委外' and 计划单号='" + (ordercode ?? "").Replace("'", "''") + "' ");

                    for (int j = 0; j < gv1.Rows.Count; j++)
                    {
                        if (gv1.Rows[j].Cells["货品编码"].Value != null && gv1.Rows[j].Cells["货品编码"].Value.ToString() != "" && gv1.Rows[j].Cells["供应商编码"].Value.ToString() == supplierCode)
                        {
                            // The item code serves as both the BOM root and the recorded parent.
                            // The grid's quantity must parse as a double.
                            InsertGV(gv1.Rows[j].Cells["货品编码"].Value.ToString(), Convert.ToDouble(gv1.Rows[j].Cells["数量"].Value.ToString()), gv1.Rows[j].Cells["货品编码"].Value.ToString(), ordercode);
                        }
                    }



                }
            }

            return 1;

        }
        /// <summary>
        /// 子料领料路线
        /// </summary>
        /// <param name="hpCode">成品货品编码</param>
        /// <param name="syNum">需求数量</param>
        /// <param name="parentHpCode">父货品编码</param>
        /// <param name="jhOrder">计划单号</param>
        private void InsertGV(string hpCode, double syNum, string parentHpCode, string jhOrder)
        {
            // 使用数量 is the per-unit usage 数量/基础数量, with a null 基础数量 taken as 1. Example: 数量 3 and
            // 基础数量 2 give 1.5; for syNum 10 the stored quantity is 15. Children are visited in 顺序
            // order.
            string sql = @" SELECT a.[子货品编码],b.货品名称,b.规格
                      ,a.[数量]/ isnull(a.[基础数量],1) as 使用数量,b.[领料方式],b.[生产形式],c.仓位编码,c.[供应方式]
                      FROM [生产_货品关系]  a left join 生产_货品物料 b on a.子货品编码=b.货品编码 left join [View_生产_货品信息] c on a.子货品编码=c.货品编码
                     where 父货品编码='" + (hpCode ?? "").Replace("'", "''") + "' order by 顺序 ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A child whose 领料方式 is not 虚拟件 gets a usage row. A 虚拟件 child gets no row; the
                // method recurses into its own children instead.
                if (dt.Rows[i]["领料方式"].ToString() != "虚拟件")
                {
                    // The quantity is stored as computed, so fractional usage is kept.
                    double orderNum = syNum * Convert.ToDouble(dt.Rows[i]["使用数量"].ToString());

                    // InvariantCulture keeps a '.' decimal separator in the SQL text whatever the
                    // UI culture. 货品名称 is stored empty, and the location and supply type come from
                    // the item view.
                    DbHelperSQL.ExecuteNonQuery(@" insert into [生产_子料用量]   ([货品编码]
                          ,[货品名称]
                          ,[数量]
                          ,[计划单号]
                          ,[类型]
                          ,[父货品编码] ,仓位,供应类型 ) values ('" + dt.Rows[i]["子货品编码"].ToString().Replace("'", "''") + "','','" + orderNum.ToString(System.Globalization.CultureInfo.InvariantCulture) + "','" + (jhOrder ?? "").Replace("'", "''") + "','委外','" + (parentHpCode ?? "").Replace("'", "''") + "','" + dt.Rows[i]["仓位编码"].ToString().Replace("'", "''") + "','" + dt.Rows[i]["供应方式"].ToString().Replace("'", "''") + "') ");
                }
                else
                {

                    // The quantity is multiplied down the levels while parentHpCode stays the top
                    // item. Example: 10 of A, A uses 2 of virtual P, P uses 3 of C, so C is stored
                    // with quantity 60 and parent A.
                    InsertGV(dt.Rows[i]["子货品编码"].ToString(), syNum * Convert.ToDouble(dt.Rows[i]["使用数量"].ToString()), parentHpCode, jhOrder);
                }
            }
            dt.Dispose();
        }

        #endregion


        #region 事件

        /// <summary>
        /// The form closes only when InsertOrUpdate succeeds; on a validation failure it stays open
        /// for correction.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (InsertOrUpdate() > 0)
            {
                Close();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the grid does. Ctrl+S runs generate
        /// and Ctrl+F4 closes.
        /// </summary>
        private void Buy_SupplierSingle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true)
            {
                switch (e.KeyCode)
                {
                    case Keys.S:
                        {
                            button2_Click(null, null);
                            break;
                        }
                    case Keys.F4:
                        {
                            Close();
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Places the "..." picker button over supplier cells and decides which cells are editable.
        /// Any exception, for example with no current cell, is swallowed and leaves the button
        /// hidden.
        /// </summary>
        private void gv1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                btnShow.Visible = false;

                if (gv1.CurrentCell.OwningColumn.Name == "供应商编码")
                {
                    gv1.CurrentCell.ReadOnly = false;
                    btnShow.Visible = true;
                    // 26 matches btnShow's width, so the button sits flush inside the cell's right
                    // edge.
                    btnShow.Left = gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Right - 26;
                    btnShow.Top = gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    // Reparenting the button into the grid makes the cell rectangle's
                    // grid-relative coordinates place it correctly.
                    this.gv1.Controls.Add(this.btnShow);
                }
                else
                {
                    // Quantity, dates and remark open only when the row's supplier cell is
                    // non-null. The other columns keep their designer ReadOnly setting.
                    if (gv1.CurrentCell.OwningColumn.Name == "数量"
                        || gv1.CurrentCell.OwningColumn.Name == "起始到货日期"
                        || gv1.CurrentCell.OwningColumn.Name == "截止到货日期"
                        || gv1.CurrentCell.OwningColumn.Name == "备注")
                    {
                        if (gv1.CurrentRow.Cells["供应商编码"].Value != null)
                        {

                            gv1.CurrentCell.ReadOnly = false;
                        }
                        else
                        {

                            gv1.CurrentCell.ReadOnly = true;
                        }
                    }

                    btnShow.Visible = false;
                }
                // Mono keeps a read-only column's cells locked though a cell is unlocked here
                // (.NET opens the column and locks its other cells): open it for that cell.
                if (!gv1.CurrentCell.ReadOnly) gv1.CurrentCell.OwningColumn.ReadOnly = false;




            }
            catch
            {

            }
        }

        private void gv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// Commits each change at once, so the cell value is updated while editing is still going
        /// on.
        /// </summary>
        private void gv1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gv1.IsCurrentCellDirty)
            {
                gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }


        /// <summary>
        /// Opens only when the current row has an item code. The dialog is given the row index as a
        /// string and the item code, and getReturnUserCode takes that same index string.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {


            if (gv1.CurrentCell != null && gv1.CurrentRow.Cells["货品编码"].Value.ToString() != "")
            {
                frmSuppliersInfo choice = new frmSuppliersInfo();
                choice.Owner = this;
                choice.currentRowIndex = gv1.CurrentRow.Index.ToString();
                choice.goodsid = gv1.CurrentRow.Cells["货品编码"].Value.ToString();
                choice.ShowDialog(this);
            }

        }

        //界面传值
        public void getReturnUserCode(String currentRowIndex, String supCode, String supName, String dj, String bsl)
        {
            // Stores the chosen supplier and clears the row's remark.
            gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["供应商编码"].Value = supCode;
            gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["供应商名称"].Value = supName;
            gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["备注"].Value = "";

            // Advancing the current cell fires CellEnter, so the picker button follows to the next
            // row. Example: index "2" of 5 rows moves to row 3, while the last row stays put.
            if (Convert.ToInt32(currentRowIndex) < gv1.Rows.Count - 1)
            {

                gv1.CurrentCell = gv1.Rows[Convert.ToInt32(currentRowIndex) + 1].Cells["供应商编码"];
            }

        }

        /// <summary>
        /// The button is positioned for one cell only, so it is hidden on scroll rather than left
        /// over the wrong cell.
        /// </summary>
        private void gv1_Scroll(object sender, ScrollEventArgs e)
        {
            btnShow.Visible = false;
        }

        /// <summary>
        /// Pushes dtp1's date into every row with an item code, overwriting any start date edited
        /// by hand.
        /// </summary>
        private void dateTimePicker8_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                {
                    gv1.Rows[i].Cells["起始到货日期"].Value = dtp1.Value.ToString("yyyy-MM-dd");
                }
            }
        }

        /// <summary>
        /// Same as above for dtp2 and the 截止到货日期 column.
        /// </summary>
        private void dateTimePicker7_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                {
                    gv1.Rows[i].Cells["截止到货日期"].Value = dtp2.Value.ToString("yyyy-MM-dd");
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets up the layout: the picker bar sits above the grid. Only the date and remark columns
        /// start editable, and cells edit on F2. The form's Load, FormClosed and KeyDown events are
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC_WWToOrder));
            this.button2 = new System.Windows.Forms.Button();
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.btnShow = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label19 = new System.Windows.Forms.Label();
            this.dtp2 = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.dtp1 = new System.Windows.Forms.DateTimePicker();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.起始到货日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.截止到货日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(475, 9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 28);
            this.button2.TabIndex = 24;
            this.button2.TabStop = false;
            this.button2.Text = "生成";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // gv1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.货品编码,
            this.货品名称,
            this.规格,
            this.单位,
            this.数量,
            this.供应商编码,
            this.供应商名称,
            this.起始到货日期,
            this.截止到货日期,
            this.备注});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.gv1.Location = new System.Drawing.Point(0, 0);
            this.gv1.Name = "gv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(1238, 457);
            this.gv1.TabIndex = 27;
            this.gv1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gv1_Scroll);
            this.gv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellEndEdit);
            this.gv1.CurrentCellDirtyStateChanged += new System.EventHandler(this.gv1_CurrentCellDirtyStateChanged);
            this.gv1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellEnter);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.SystemColors.Control;
            this.btnShow.Location = new System.Drawing.Point(1191, 13);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(26, 20);
            this.btnShow.TabIndex = 154;
            this.btnShow.Text = "...";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Visible = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(832, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(353, 12);
            this.label1.TabIndex = 155;
            this.label1.Text = "注：系统自动选择货品最近供应商,用户也可以手动选择供应商。 ";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label19);
            this.splitContainer1.Panel1.Controls.Add(this.dtp2);
            this.splitContainer1.Panel1.Controls.Add(this.label20);
            this.splitContainer1.Panel1.Controls.Add(this.dtp1);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.btnShow);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv1);
            this.splitContainer1.Size = new System.Drawing.Size(1238, 504);
            this.splitContainer1.SplitterDistance = 43;
            this.splitContainer1.TabIndex = 156;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(240, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 159;
            this.label19.Text = "截止到货日期";
            // 
            // dtp2
            // 
            this.dtp2.Location = new System.Drawing.Point(323, 15);
            this.dtp2.Name = "dtp2";
            this.dtp2.Size = new System.Drawing.Size(119, 21);
            this.dtp2.TabIndex = 158;
            this.dtp2.ValueChanged += new System.EventHandler(this.dateTimePicker7_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(22, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 12);
            this.label20.TabIndex = 157;
            this.label20.Text = "起始到货日期";
            // 
            // dtp1
            // 
            this.dtp1.Location = new System.Drawing.Point(105, 15);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new System.Drawing.Size(119, 21);
            this.dtp1.TabIndex = 156;
            this.dtp1.ValueChanged += new System.EventHandler(this.dateTimePicker8_ValueChanged);
            // 
            // 货品编码
            // 
            this.货品编码.HeaderText = "货品编码";
            this.货品编码.Name = "货品编码";
            this.货品编码.ReadOnly = true;
            // 
            // 货品名称
            // 
            this.货品名称.HeaderText = "货品名称";
            this.货品名称.Name = "货品名称";
            this.货品名称.ReadOnly = true;
            this.货品名称.Width = 180;
            // 
            // 规格
            // 
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            this.规格.Width = 150;
            // 
            // 单位
            // 
            this.单位.HeaderText = "单位";
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.Width = 60;
            // 
            // 数量
            // 
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            this.数量.Width = 60;
            // 
            // 供应商编码
            // 
            this.供应商编码.HeaderText = "供应商编码";
            this.供应商编码.Name = "供应商编码";
            this.供应商编码.ReadOnly = true;
            // 
            // 供应商名称
            // 
            this.供应商名称.HeaderText = "供应商名称";
            this.供应商名称.Name = "供应商名称";
            this.供应商名称.ReadOnly = true;
            this.供应商名称.Width = 200;
            // 
            // 起始到货日期
            // 
            this.起始到货日期.HeaderText = "起始到货日期";
            this.起始到货日期.Name = "起始到货日期";
            // 
            // 截止到货日期
            // 
            this.截止到货日期.HeaderText = "截止到货日期";
            this.截止到货日期.Name = "截止到货日期";
            // 
            // 备注
            // 
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.Width = 150;
            // 
            // SC_WWToOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1238, 504);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SC_WWToOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成委外单";
            this.Load += new System.EventHandler(this.Form_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Buy_SupplierSingle_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
