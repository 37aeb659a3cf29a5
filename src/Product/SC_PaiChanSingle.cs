/*
 * Edits one production schedule record in [人事_工资_排产控制] and keeps its component usage rows in
 * [生产_子料用量] in step with it. On load it fills the workshop and warehouse combos and defaults the
 * main plan to the virtual one. When id is set, it loads that record and locks the plan and item
 * pickers. Saving always goes through InsertOrUpdate: a new record gets a generated number and its
 * component rows come from expanding the bill of materials in InsertGV, while an edited record is
 * checked against transferred and issued quantities and its component rows are rescaled through a
 * per-user temp table. Picker dialogs own-linked to this form hand their choice back through the
 * public getReturn methods, and closing the form asks the owning SC_PaiChan to rebind.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
namespace WindowsFormsApplication1.Product
{
    public partial class SC_PaiChanSingle : Form
    {
        public SC_PaiChanSingle()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empty means create mode; otherwise it holds the 排产计划单号 of the record being edited.
        /// Saving never changes it, so in create mode every save inserts a new record, and
        /// FormClosed passes the empty value to the owner.
        /// </summary>
        public string id = "";

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Owner must be an SC_PaiChan: any other owner type makes the cast throw
        /// InvalidCastException, and a null owner makes the returnBind2 call throw
        /// NullReferenceException.
        /// </summary>
        private void frmAddUpdateDept_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowsFormsApplication1.Product.SC_PaiChan f = (WindowsFormsApplication1.Product.SC_PaiChan)this.Owner; 
            f.returnBind2(id);
        }

        private void frmAddUpdateDept_Load(object sender, EventArgs e)
        {
            // Only departments flagged as production workshops are offered; the combo's value is
            // 编号 and its text is 部门名称.
            string strSql = "SELECT [编号] ,[部门名称] FROM [系统_部门机构] where [是否生产部门]='是'  order by 编号 ";
            DbHelperSQL.BindDropOther(strSql, cmbDept, "部门名称", "编号");

             // Each warehouse is shown with its department name in brackets, keyed by 仓库编码, and
             // the list is sorted by department.
             strSql = "SELECT a.[仓库编码] as 编号 ,a.[仓库名称] +'[' +  b.[部门名称] +']' as 仓库名称  FROM [系统_仓库资料] a left join [系统_部门机构] b on a.对应部门=b.编号 order by 对应部门 ";
            DbHelperSQL.BindDropOther(strSql, txtRKCW, "仓库名称", "编号");
              

            // Create mode defaults the main plan to the one flagged virtual; edit mode overwrites
            // it below with the record's own plan.
            txtMainPlan.Text = DbHelperSQL.ExecuteScalar("SELECT [主生产计划单号] FROM [生产_主生产计划] where [是否虚拟]='是' ");
            if (id != "")
            {
                 strSql = " SELECT A.[编号]\r\n                                          ,A.[货品编码],B.货品名称\r\n                                          ,A.[数量],A.开工日期\r\n                                          ,A.[完工日期],A.部门\r\n                                          ,C.部门名称 as 部门名称\r\n                                          ,A.[创建人]\r\n                                          ,A.[创建日期]\r\n                                        , A.[排产计划单号],A.[主生产计划]\r\n                                          ,A.[供应方式]\r\n                                          ,A.[入库仓位]\r\n                                          ,A.[部门] as 生成部门 ,A.销售订单,A.[销售订单备注]\r\n\r\n                                      FROM [人事_工资_排产控制]  A left join 生产_货品物料 B on A.货品编码=B.货品编码\r\n\t\t\t\t\t\t                    left join 系统_部门机构 C on A.部门=c.编号\r\n\r\n                                where A.排产计划单号='" + SqlText(this.id.ToString()) + "' ";

                DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                // When no row matches, the fields keep their defaults, but the pickers below are
                // still disabled.
                if (dt.Rows.Count != 0)
                {
                    txtMainPlan.Text = dt.Rows[0]["主生产计划"].ToString();
                    txtCode.Text = dt.Rows[0]["货品编码"].ToString();
                    txtName.Text = dt.Rows[0]["货品名称"].ToString();
                    txtNum.Text = dt.Rows[0]["数量"].ToString();
                    // A null date reads as an empty string, which Convert.ToDateTime rejects with
                    // a FormatException.
                    dtp1.Value = Convert.ToDateTime(dt.Rows[0]["开工日期"].ToString());
                    dtp2.Value = Convert.ToDateTime(dt.Rows[0]["完工日期"].ToString());
                    // The list holds 编号 as int, and Mono matches SelectedValue with Equals, so a
                    // string would select nothing.
                    cmbDept.SelectedValue = Convert.ToInt32(dt.Rows[0]["部门"].ToString());
                    txtGYFS.Text = dt.Rows[0]["供应方式"].ToString();
                    // An empty warehouse leaves the combo on whatever item the binding selected
                    // first.
                    if (dt.Rows[0]["入库仓位"].ToString() != "")
                    {
                        txtRKCW.SelectedValue = dt.Rows[0]["入库仓位"].ToString();
                    }
                    // The hidden txtOrder keeps the plan number of the loaded record.
                    txtOrder.Text = dt.Rows[0]["排产计划单号"].ToString();
                    txtDemo.Text = dt.Rows[0]["销售订单备注"].ToString();
                    txtSaleOrder.Text = dt.Rows[0]["销售订单"].ToString();
                     
                }
                dt.Dispose();
                // In edit mode the main plan and item can no longer be re-picked through their
                // dialogs, though txtCode stays editable by hand.
                btnMainPlan.Enabled = false;
                button3.Enabled = false;
               
            }
        }
         

        
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

        private void button4_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Closes only after a successful save; closing raises FormClosed, which makes the owner
        /// rebind.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (InsertOrUpdate() > 0)
            {
               
                this.Close();
            }

        }
        /// <summary>
        /// Returns 1 once the record is written and 0 when validation fails or nothing is written,
        /// after showing a warning. The checks run in order: quantity present, quantity numeric,
        /// item code, main plan.
        /// </summary>
        private int InsertOrUpdate()
        {
            string strSql = "";
            // Only the literal text "0" is rejected here, so "0.0" passes on to the numeric check.
            if (txtNum.Text.Trim() == "" || txtNum.Text.Trim()=="0")
            {
                MessageBox.Show("请输入排产数量!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            if (!DbHelperSQL.IsFloatNum(txtNum.Text.Trim()))
            {
                MessageBox.Show("数量错误:请输入正确数量!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            if (txtCode.Text.Trim() == "")
            {
                MessageBox.Show("请输入货品编码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            if (txtMainPlan.Text.Trim() == "")
            {
                MessageBox.Show("请输入主生产计划!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
           
            

            string orderCode = "";
           
            if (id != "")
            {
                // Clears this user's rows from the temp table, keyed by login card number, so that
                // it holds only the rows built by this save.
                DbHelperSQL.ExecuteNonQuery("delete from [生产_子料用量_临时] where 创建人='"+SqlText(frmLogin.loginCardNo)+"' ");
                // The currently stored quantity, read as 0 when no row exists; it is the base for
                // rescaling the components.
                double oldNum = Convert.ToDouble(DbHelperSQL.ExecuteScalar("  SELECT isnull(sum(数量),0) as 数量 FROM [人事_工资_排产控制] where [排产计划单号] ='" + SqlText(id) + "' "));
                double newNum=  Convert.ToDouble(txtNum.Text.Trim());
                 

                // The total already transferred for this plan across transfer lines; the new
                // quantity may not fall below it. Example: 50 transferred and 40 entered blocks
                // the save, and the message shows whether the first transfer document found is
                // audited.
                double yjNum = Convert.ToDouble(DbHelperSQL.ExecuteScalar("  SELECT isnull(sum(数量),0) as 移交数量 FROM [库存_调拨子表] where 排产计划单号 ='" + SqlText(id) + "' "));
                if (yjNum > newNum)
                {
                    string shzt = DbHelperSQL.ExecuteScalar(@"SELECT case when [审核状态]='1'  then '已审' else '未审' end as 审核状态
                         FROM [库存_调拨主表] where 调拨单号 =(select  top 1 调拨单号 from [库存_调拨子表] where  排产计划单号='"+SqlText(id)+"' ) ");

                    MessageBox.Show("移交数量[" + yjNum  + "," + shzt+ "],当前数量["+newNum+"],不允许保存!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                 

                // With oldNum at 0 no rescaling is done, so the temp table stays empty; the delete
                // further down then removes this plan's 排产 component rows and inserts none.
                if (oldNum != 0)
                {
                    // Copies each 排产 component row into the temp table, with its quantity scaled
                    // by newNum/oldNum. Example: old 100, new 150, and a component of 200 becomes
                    // 200*150/100 = 300.
                    strSql = @" insert into [生产_子料用量_临时]
                                (
                                [货品编码]
                                      ,[货品名称]
                                      ,[数量]
                                      ,[计划单号]
                                      ,[类型]
                                      ,[父货品编码]
                                      ,[仓位]
                                      ,[供应类型]
                                      ,[创建人]
                                ) SELECT [货品编码]
                                      ,[货品名称]
                                      ,[数量] * " + newNum.ToString() + @" / " + oldNum.ToString() + @"
                                      ,[计划单号] 
                                      ,[类型]
                                      ,[父货品编码]
                                      ,[仓位]
                                      ,[供应类型]
                                      ,'" + SqlText(frmLogin.loginCardNo) + @"' as 创建人
                                  FROM [生产_子料用量] where 计划单号='" + SqlText(id) + @"' and 类型='排产' ";
                    DbHelperSQL.ExecuteNonQueryNoTran(strSql);
                    // Counts materials whose workshop-issued quantity exceeds the rescaled need. A
                    // material that was issued but has no temp row counts as needing 0, and the
                    // scalar is compared as the string "0".
                    if (DbHelperSQL.ExecuteScalar(@"select count(ab.货品编码) from (
                                    SELECT [货品编码]
                                          ,isnull(sum([数量]),0) as 已领数量
                                      
                                      FROM [View_库存_领料子表] where [领料类型]='车间领料'
                                    and 计划单号='"+SqlText(id)+@"' group by [货品编码]
                                    ) ab left join 
                                    (
                                    SELECT [货品编码]

                                          ,isnull(sum([数量]),0) as 需领数量
                                       
                                      FROM [生产_子料用量_临时] where 计划单号='"+SqlText(id)+@"' group by [货品编码]
                                    ) ac on ab.货品编码=ac.货品编码  left join 生产_货品物料 ad on ab.货品编码=ad.货品编码 where ab.已领数量>isnull(ac.需领数量,0) ")!="0")
                    {
                        string  myFormName = "已领物料大于调整后需领物料";

                    strSql = @"select ab.货品编码,ad.货品名称,ad.规格,ab.已领数量,isnull(ac.需领数量,0) as 调整后需领数量 from (
                        SELECT [货品编码]
                              ,isnull(sum([数量]),0) as 已领数量
                          
                          FROM [View_库存_领料子表] where [领料类型]='车间领料'
                        and 计划单号='" + SqlText(id) + @"' group by [货品编码]
                        ) ab left join 
                        (
                        SELECT [货品编码]

                              ,isnull(sum([数量]),0) as 需领数量
                           
                          FROM [生产_子料用量_临时] where 计划单号='" + SqlText(id) + @"' group by [货品编码]
                        ) ac on ab.货品编码=ac.货品编码  left join 生产_货品物料 ad on ab.货品编码=ad.货品编码 where ab.已领数量>isnull(ac.需领数量,0) ";
                    // Lists the offending materials in a grid dialog and aborts the save. The main
                    // tables are untouched, and the temp rows stay until the next save clears
                    // them.
                    WindowsFormsApplication1.Common.frmCommonGV frm = new WindowsFormsApplication1.Common.frmCommonGV();
                    frm.sql = strSql;
                    frm.myFormName = myFormName;
                    frm.ShowDialog(this);
                    return 0;
                 }

             }

                

                // The update, the delete and the insert below are joined into one batch and sent
                // with a single ExecuteNonQuery. The old 排产 rows must be deleted before the
                // rescaled temp rows are copied in. Dates keep only yyyy-MM-dd, and an empty
                // workshop or warehouse selection makes SelectedValue.ToString throw
                // NullReferenceException.
                strSql = " update [人事_工资_排产控制]   set [货品编码]='" + SqlText(txtCode.Text.Trim()) + @"'
                          ,[数量]='" + SqlText(txtNum.Text.Trim()) + @"'
                          ,开工日期='" + dtp1.Value.ToString("yyyy-MM-dd") + @"'
                          ,[完工日期]='" + dtp2.Value.ToString("yyyy-MM-dd") + @"'
                          ,[部门]='" + SqlText(cmbDept.SelectedValue.ToString()) + @"'
                          ,[修改人]='" + SqlText(frmLogin.loginCardNo) + @"'
                          ,[销售订单备注]='" + SqlText(txtDemo.Text.Trim()) + @"'
                          ,[销售订单]='" + SqlText(txtSaleOrder.Text.Trim()) + @"'

                          ,[入库仓位]='" + SqlText(txtRKCW.SelectedValue.ToString()) + @"'
                          ,[供应方式]='" + SqlText(txtGYFS.Text.Trim()) + @"'


                          ,[修改日期]=getdate()  where 排产计划单号='" + SqlText(id.ToString()) + @"' ";
                orderCode = id;


                strSql = strSql + " delete from [生产_子料用量] where 计划单号='" + SqlText(id.ToString()) + "'  and [类型]='排产'  ";

                strSql  =  strSql + @" insert into [生产_子料用量]

                        (
                               [货品编码]
                              ,[货品名称]
                              ,[数量]
                              ,[计划单号]
                              ,[类型]
                              ,[父货品编码]
                              ,[仓位]
                              ,[供应类型]

                        )
                        SELECT [货品编码]
                              ,[货品名称]
                              ,[数量]
                              ,[计划单号]
                              ,[类型]
                              ,[父货品编码]
                              ,[仓位]
                              ,[供应类型]

                          FROM [生产_子料用量_临时] where 创建人='"+SqlText(frmLogin.loginCardNo)+"' ";


                // Any affected row in the batch counts as success.
                if (DbHelperSQL.ExecuteNonQuery(strSql) > 0)
                {

                    return 1;
                }
                return 0;


            }
            else
            {
                // A fresh plan number is generated for the current date and becomes the key for
                // the record and its component rows.
                string orderInfo = DbHelperSQL.getOrderCode1("排产计划", DateTime.Now);

                // A new record starts with 初始状态 '1' and 审核状态 '0'.
                strSql = @" insert into [人事_工资_排产控制]  ([货品编码]
                          ,[数量]
                          ,[完工日期]
                          ,[部门]
                          ,[创建人]
                          ,[创建日期]
                     
                          ,销售订单,[销售订单备注],[初始状态] ,排产计划单号,主生产计划,开工日期,审核状态,[入库仓位],[供应方式] ) values ('" + SqlText(txtCode.Text.Trim()) + @"','" + SqlText(txtNum.Text.ToString()) + @"','" + dtp2.Value.ToString("yyyy-MM-dd") + @"','" + SqlText(cmbDept.SelectedValue.ToString()) + @"','" + SqlText(frmLogin.loginCardNo) + @"',getdate(),'" + SqlText(txtSaleOrder.Text.Trim()) + @"','" + SqlText(txtDemo.Text.Trim()) + @"','1','" + SqlText(orderInfo) + @"','" + SqlText(txtMainPlan.Text.Trim()) + @"','" + dtp1.Value.ToString("yyyy-MM-dd") + @"','0','" + SqlText(txtRKCW.SelectedValue.ToString()) + @"','" + SqlText(txtGYFS.Text.Trim()) + @"') ";
                orderCode = orderInfo;
                if (DbHelperSQL.ExecuteNonQuery(strSql) > 0)
                {

                    // Removes any 排产 rows already stored under the new number, so the expansion
                    // does not add duplicates.
                    DbHelperSQL.ExecuteNonQuery(" delete FROM [生产_子料用量] where [类型]='排产' and 计划单号='" + SqlText(orderCode) + "' ");
                    // The finished item is both the root to expand and the parent recorded on
                    // every component row.
                    this.InsertGV(txtCode.Text.Trim(), Convert.ToDouble(txtNum.Text.Trim()), txtCode.Text.Trim(), orderCode);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Expands hpCode's bill of materials, scaling the per-unit usage (数量/基础数量, with a null
        /// base read as 1) by syNum. Non-virtual children get a row. Virtual children (虚拟件) are
        /// expanded recursively with their multiplied quantity, and their parts are recorded under
        /// the same top parent. Example: 10 units, virtual child A at 2 per unit, A's child B at 3
        /// per unit, gives B a row of 10*2*3 = 60. A bill that contains itself would recurse
        /// without end.
        /// </summary>
        private void InsertGV(string hpCode, double syNum, string parentHpCode, string pcjh)
        {


            string strSql = @" SELECT a.[子货品编码],b.货品名称,b.规格
                      ,a.[数量]/ isnull(a.[基础数量],1) as 使用数量,b.[领料方式],b.[生产形式],c.[仓位编码],c.[供应方式]
                      FROM [生产_货品关系]  a left join 生产_货品物料 b on a.子货品编码=b.货品编码

                        left join [View_生产_货品信息] c on a.子货品编码=c.货品编码


                     where 父货品编码='" + SqlText(hpCode) + "' order by 顺序 ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            // Children are visited in 顺序 order, so rows are inserted in that order.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (dt.Rows[j]["领料方式"].ToString() != "虚拟件")
                {
                    double gvNum = syNum * Convert.ToDouble(dt.Rows[j]["使用数量"].ToString());
                    // The quantity is stored as computed, fractions kept. The name column is left
                    // empty.
                    DbHelperSQL.ExecuteNonQuery(@" insert into [生产_子料用量]   ([货品编码]
                          ,[货品名称]
                          ,[数量]
                          ,[计划单号]
                          ,[类型]
                          ,[父货品编码],仓位,[供应类型] ) values ('" + SqlText(dt.Rows[j]["子货品编码"].ToString()) + @"','','" + gvNum + @"','" + SqlText(pcjh) + @"','排产','" + SqlText(parentHpCode) + @"','" + SqlText(dt.Rows[j]["仓位编码"].ToString()) + @"','" + SqlText(dt.Rows[j]["供应方式"].ToString()) + @"' ) ");

                }
                else
                {
                    this.InsertGV(dt.Rows[j]["子货品编码"].ToString(), syNum * Convert.ToDouble(dt.Rows[j]["使用数量"].ToString()), parentHpCode, pcjh);
                }


            }
            dt.Dispose();
        }

        /// <summary>
        /// Saves and resets the quantity to "0", keeping the form open.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (InsertOrUpdate() > 0)
            {
               txtNum.Text = "0";
                
            }

        }

        /// <summary>
        /// Opens the item picker with this form as owner; getReturn1 is the method here that takes
        /// an item code and fills code and name.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            WindowsFormsApplication1.Common.frmSelectHP f = new WindowsFormsApplication1.Common.frmSelectHP();
            f.WindowState = FormWindowState.Normal;
            f.Owner = this;
            f.ShowDialog(this.MdiParent);
        }
        public void getReturn1(string code)
        {

            txtCode.Text = code;
            txtName.Text = DbHelperSQL.ExecuteScalar("SELECT [货品名称]  FROM [生产_货品物料] where [货品编码]='" + SqlText(code) + "'");
        }
        public void getReturnMyPlan(string myPlan)
        {

            txtMainPlan.Text = myPlan;
           
        }

        /// <summary>
        /// Opens the main-plan picker with this form as owner; getReturnMyPlan takes the chosen
        /// plan number back.
        /// </summary>
        private void button3_Click_2(object sender, EventArgs e)
        {
            WindowsFormsApplication1.Common.frmSelectMainPlan f = new WindowsFormsApplication1.Common.frmSelectMainPlan();
            f.WindowState = FormWindowState.Normal;
            f.Owner = this;
            f.ShowDialog(this.MdiParent);
        }

        /// <summary>
        /// Opens the goods picker for the item code, and needs a main plan first because the filter
        /// depends on it.
        /// </summary>
        private void button3_Click_3(object sender, EventArgs e)
        {
            if (txtMainPlan.Text.Trim() == "")
            {
                MessageBox.Show("请输入主生产计划!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
             
            string wherestr = "";
            // When the chosen plan is not virtual, the item list is limited to items with
            // in-house demand (自制<>0) in its requirements.
            if (Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT [是否虚拟] FROM [生产_主生产计划] where 主生产计划单号=@plan", new SqlParameter("@plan", txtMainPlan.Text.Trim()))) == "否")
            {
                wherestr = " and  A.货品编码 in (SELECT [货品编码]  FROM [生产_物料需求计划] where 主生产计划='" + SqlText(txtMainPlan.Text.Trim()) + "' and 自制<>0) ";
            }
            WindowsFormsApplication1.Common.frmGoodsInfo f = new WindowsFormsApplication1.Common.frmGoodsInfo();
            f.WindowState = FormWindowState.Normal;
            f.whereStr = wherestr;
            f.Owner = this;
            f.ShowDialog(this.MdiParent);
        }
        /// <summary>
        /// Fills the item fields from the item view. An unknown code leaves every field unchanged.
        /// </summary>
        public void getReturnUserCode(string hpCode)
        {
            string strSql = "SELECT [编号]\r\n                      ,[货品编码]\r\n                      ,[货品名称]\r\n                      ,[规格]\r\n                      ,[单位]\r\n                      ,[货品类型名称]\r\n                      ,[货品类型]\r\n                      ,[生产形式]\r\n                      ,[备注]\r\n                      ,[是否采购]\r\n                      ,[是否销售]\r\n                      ,[是否委外]\r\n                      ,[是否自制]\r\n                      ,[供应方式]\r\n                      ,[入库仓位],[仓位编码]\r\n                      ,[生产车间]\r\n                      ,[现存量]\r\n                      ,[采购未回]\r\n                      ,[需领数量]\r\n                      ,[已领数量]\r\n                  FROM [View_生产_货品信息] where [货品编码]='" + SqlText(hpCode) + "'";
            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            if (dt.Rows.Count != 0)
            {
                txtCode.Text = hpCode;
                txtName.Text = dt.Rows[0]["货品名称"].ToString();
                txtGYFS.Text = dt.Rows[0]["供应方式"].ToString();
                // The view gives 入库仓位 by name and 仓位编码 by code, and the combo is keyed by
                // code. An item without a warehouse leaves the combo as it was.
                if (dt.Rows[0]["仓位编码"].ToString() != "")
                {
                    txtRKCW.SelectedValue = dt.Rows[0]["仓位编码"].ToString();
                }
                if (dt.Rows[0]["生产车间"].ToString() != "")
                {
                    // The view gives the workshop by name, so its 编号 is looked up to match the
                    // combo's int values.
                    cmbDept.SelectedValue = Convert.ToInt32(DbHelperSQL.ExecuteScalar("select 编号 from [系统_部门机构] where 部门名称='" + SqlText(dt.Rows[0]["生产车间"].ToString()) + "'"));
                }
            }
            dt.Dispose();
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("该功能暂未开放,请联系管理员!");
        }

        /// <summary>
        /// Tab or Enter refreshes the item name from the typed code; no other validation happens
        /// here.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
               
                case Keys.Tab:
                case Keys.Enter:
                    txtName.Text = DbHelperSQL.ExecuteScalar("select 货品名称 from [生产_货品物料] where [货品编码]='" + SqlText(txtCode.Text.Trim()) + "' ");
                break;
            }
        }

        /// <summary>
        /// Saves while keeping the form open, and clears only code and name for the next entry; the
        /// other fields keep their values, and since id is unchanged, each save in create mode
        /// inserts another record.
        /// </summary>
        private void button4_Click_2(object sender, EventArgs e)
        {
            if (InsertOrUpdate() > 0)
            {
                txtCode.Text = "";
                txtName.Text = "";

            }
        }
    }
}
