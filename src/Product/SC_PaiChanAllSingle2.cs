/*
 * Lists approved, started sales order lines that have no scheduling record and no main-plan entry
 * yet, lets the user tick rows and adjust dates, workshop, warehouse and supply mode, and saves
 * each ticked row as a scheduling record with its exploded material usage. Load fills the workshop
 * and warehouse drop-downs, and bind fills gv1 from the database, taking start and finish dates
 * from dtp1 and dtp2. The drop-downs and date pickers then edit the grid in place. toolSave_Click
 * checks every ticked row before it writes anything, then inserts one record per row, calls the
 * recursive InsertGV to add that row's material lines, and closes the form. Closing clears
 * frmProductMain.sc_MainPlan and, when the owner is SC_PaiChan, asks it to rebind.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1.Product
{
    public partial class SC_PaiChanAllSingle2 : System.Windows.Forms.Form
    {
        public string QueryTJ = "";
        private DataTable dt = new DataTable();
        public SC_PaiChanAllSingle2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs on close, including the close at the end of a save, so the SC_PaiChan owner
        /// refreshes after records are written; other owner names do nothing here.
        /// </summary>
        private void frmCorp_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmProductMain.sc_MainPlan = null;

            switch (Owner.Name)
            {
                case "SC_PaiChan":
                    {
                        SC_PaiChan owner = (SC_PaiChan)Owner;
                        owner.returnBind2("");
                        break;
                    }
            }

        }

        /// <summary>
        /// Workshops come only from production departments other than 编号 '70'. Both lists show a
        /// name and carry 编号 as the value, which the SelectedIndexChanged handlers read.
        /// </summary>
        private void frmCorp_Load(object sender, EventArgs e)
        {
            string retStr1 = "SELECT [编号]" +
                 ",[部门名称] " +
                  "FROM [系统_部门机构] where 是否生产部门='是' and 编号<>'70' order by 编号 ";
            DbHelperSQL.BindDropOther(retStr1, cmbDept, "部门名称", "编号");

           
            //仓位
                retStr1 = "SELECT a.[编号]" +
                   ",a.[仓库名称] +'[' +  b.[部门名称] +']' as 仓库名称 " +" "+

                    "FROM [系统_仓库资料] a left join [系统_部门机构] b on a.对应部门=b.编号 order by 对应部门 ";
                // Each warehouse is shown as its name followed by its department in brackets;
                // cmbCW_SelectedIndexChanged later uses the 编号 to fetch the plain name and the
                // warehouse code.
                DbHelperSQL.BindDropOther(retStr1, cmbCW, "仓库名称", "编号");

        }

        /// <summary>
        /// Rebuilds the grid from scratch. A line drops out once its 编号 appears as 来源编号 in
        /// 人事_工资_排产控制, which toolSave_Click writes, or once its order is in 生产_主计划子表. isnull keeps
        /// NULLs out of the NOT IN lists, where a single NULL would make the test match no rows.
        /// </summary>
        public void bind()
        {
            
            //绑定用户信息
            gv1.Rows.Clear();
              string sqlStr = @"SELECT a.[编号]
                      ,a.[销售单号]
                      ,c.货品编码,c.货品名称,c.规格,c.供应方式,c.仓位编码,c.入库仓位,c.生产车间
                      ,a.[订货数量] as 排产数量

                      ,a.[交货日期]
                      ,a.[备注]

                  FROM [销售_订单子表] a left join 销售_订单主表 b on a.销售单号=b.[订单号]

                 left join [View_生产_货品信息] c on a.[存货编码]=c.货品编码
                where b.审核状态='1' and 启动状态='启动'

                and a.编号 not in (SELECT isnull(来源编号,'')
                  FROM [人事_工资_排产控制] group by 来源编号 )

                and a.销售单号 not in (SELECT isnull([销售订单],'') as 销售订单
                 
                  FROM [生产_主计划子表] group by [销售订单]) ";

            // Filters on an exact match with the trimmed order number; an empty box lists all
            // orders.
            if (txtXXDH.Text.Trim() != "")
            {
                sqlStr = sqlStr + " and  a.销售单号='" + SqlText(txtXXDH.Text.Trim()) + "'  ";
            }
            sqlStr = sqlStr + "  order by a.编号 desc  ";

            DataTable dt = DbHelperSQL.ExecuteDataSet(sqlStr).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Resolves the workshop name to its department 编号 for the hidden 车间编码 column, with
                // one extra query per row.
                string cjID=DbHelperSQL.ExecuteScalar("SELECT [编号]   FROM [系统_部门机构]  where 部门名称='"+SqlText(dt.Rows[i]["生产车间"].ToString())+"' ");
                // Values must follow the grid's column order: the hidden 编号, the unticked 选择, then
                // the data columns. Start and finish dates come from the pickers, and 仓位编码 fills
                // the hidden 入库仓位编码.
                gv1.Rows.Add(dt.Rows[i]["编号"].ToString(),false, 
                    dt.Rows[i]["销售单号"].ToString(), dt.Rows[i]["货品编码"].ToString(),
                    dt.Rows[i]["货品名称"].ToString(),dt.Rows[i]["规格"].ToString(),dt.Rows[i]["备注"].ToString(),
                    dt.Rows[i]["交货日期"].ToString(), dt.Rows[i]["供应方式"].ToString(), dt.Rows[i]["入库仓位"].ToString(),
                   dt.Rows[i]["生产车间"].ToString(), dt.Rows[i]["排产数量"].ToString(),dtp1.Value.ToString("yyyy-MM-dd"),
                   dtp2.Value.ToString("yyyy-MM-dd"),
                    dt.Rows[i]["仓位编码"].ToString(),cjID);


            }
            dt.Dispose();

        }

        //返回方法

        public void getReturnMyPlan(string myPlan)
        {

            // Sets the order-number filter and rebinds, so the grid shows only that order's open
            // lines.
            txtXXDH.Text = myPlan;

            bind();
        }


        private void gv1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
           

        }


        /// <summary>
        /// Uses two passes: the first checks each ticked row and returns at the first problem
        /// without writing anything, and the second writes. Because of this, a save either starts
        /// only when all ticked rows are valid or is refused outright.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            // Commits a pending check-box edit so FormattedValue reflects the latest click; the
            // grid uses EditOnEnter.
            gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);



            string sql = "";


            //判断
            int m = 0;
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)this.gv1.Rows[i].Cells["选择"];

                // A check-box cell's FormattedValue is a bool, so the cast reads the ticked state
                // directly.
                if ((bool)cell.FormattedValue == true)
                {
                    m++;

                    if (gv1.Rows[i].Cells["生产车间"].Value.ToString() == "")
                    {
                        MessageBox.Show("货品[" + gv1.Rows[i].Cells["货品名称"].Value.ToString() + "]排产部门为空,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (gv1.Rows[i].Cells["排产数量"].Value.ToString() == "")
                    {
                        MessageBox.Show("货品["+gv1.Rows[i].Cells["货品名称"].Value.ToString()+"]排产数量为空,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (!DbHelperSQL.IsFloatNum(gv1.Rows[i].Cells["排产数量"].Value.ToString()))
                    {
                        MessageBox.Show("货品[" + gv1.Rows[i].Cells["货品名称"].Value.ToString() + "]排产数量不是有效数字,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (gv1.Rows[i].Cells["入库仓位编码"].Value.ToString() == "")
                    {
                        MessageBox.Show("货品[" + gv1.Rows[i].Cells["货品名称"].Value.ToString() + "]入库仓位为空,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                }


            }


            //判断
            if (m == 0)
            {

                MessageBox.Show("请选择记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)this.gv1.Rows[i].Cells["选择"];

                if ((bool)cell.FormattedValue == true)
                {


                // Each ticked row gets its own plan number from the current time, and the same
                // number links the record to its material lines.
                string sjh = DbHelperSQL.getOrderCode1("排产计划", DateTime.Now);


                   // The stored department is looked up again from the visible workshop name, not
                   // taken from the hidden 车间编码 column.
                   string cjID=DbHelperSQL.ExecuteScalar(" select 编号 from [系统_部门机构]  where [部门名称]='" + SqlText(gv1.Rows[i].Cells["生产车间"].Value.ToString()) + "' ");
                          

                // The text was checked above to parse as a number.
                double sl = Convert.ToDouble(gv1.Rows[i].Cells["排产数量"].Value.ToString());

                //保存记录
                sql = @"  insert into [人事_工资_排产控制] (
                               [排产计划单号]
                              ,[主生产计划]
               
                              ,[货品编码]
                              ,[数量]
                          
                              ,[完工日期]
                              ,[部门]
                              ,[创建人]
                              ,[创建日期]
                              ,[审核状态]
                         
                              ,[初始状态]
                              ,开工日期

                              ,[入库仓位]
                              ,[供应方式],来源编号,销售订单,销售订单备注) values  ('" +

                               sjh + "','0000000065','" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "','"+
                               Convert.ToString(sl)+"','"+
                               SqlText(gv1.Rows[i].Cells["完工日期"].Value.ToString()) + "','" + SqlText(cjID) + "','" +
                               frmLogin.loginCardNo + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','1','1' ,'" +
                              SqlText(gv1.Rows[i].Cells["开工日期"].Value.ToString()) + "','" + SqlText(gv1.Rows[i].Cells["入库仓位编码"].Value.ToString())+ "','" +
                               SqlText(gv1.Rows[i].Cells["供应方式"].Value.ToString()) + "','" + SqlText(gv1.Rows[i].Cells["编号"].Value.ToString()) +"','"+
                               SqlText(gv1.Rows[i].Cells["销售订单"].Value.ToString()) + "','" + SqlText(gv1.Rows[i].Cells["备注"].Value.ToString()) + "') ";
                // The row is written with 审核状态 and 初始状态 both set to '1', the login card number as
                // 创建人, and the grid's 编号 as 来源编号, which keeps the line out of later bind results.
                DbHelperSQL.ExecuteNonQuery(sql);

                    //子料
                    //先删，后插
                    DbHelperSQL.ExecuteNonQuery(" delete FROM [生产_子料用量] where [类型]='排产' and 计划单号='"+sjh+"' ");
                    //插入
                    if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                    {
                        // The row's own item is passed both as the item to explode and as the
                        // parent, so every material line, however deep, records this top item as
                        // 父货品编码.
                        InsertGV(gv1.Rows[i].Cells["货品编码"].Value.ToString(), Convert.ToDouble(sl), gv1.Rows[i].Cells["货品编码"].Value.ToString(), sjh);

                    }

                }
            }

            // Closing here raises FormClosed, which tells the owner to refresh.
            this.Close();

        }

        /// <summary>
        /// Reads the children of hpCode in 顺序 order, taking per-unit usage as 数量/基础数量 with a null
        /// 基础数量 treated as 1. Each child that is not a 虚拟件 becomes one 生产_子料用量 row of type 排产. A
        /// 虚拟件 is not recorded; its children are exploded instead, with the quantity multiplied
        /// through. For example, 10 top units with a phantom usage of 2 and a child usage of 3
        /// record 60 for that child. parentHpCode and pcjh pass down unchanged.
        /// </summary>
        private void InsertGV(string hpCode, double syNum,string parentHpCode,string pcjh)
        {

            string sqlStr = @" SELECT a.[子货品编码],b.货品名称,b.规格
                      ,a.[数量]/ isnull(a.[基础数量],1) as 使用数量,b.[领料方式],b.[生产形式],c.[仓位编码],c.[供应方式]
                      FROM [生产_货品关系]  a left join 生产_货品物料 b on a.子货品编码=b.货品编码
                    
                    left join [View_生产_货品信息] c on a.子货品编码=c.货品编码
                     where 父货品编码='" + SqlText(hpCode) + "' order by 顺序 ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(sqlStr).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                //虚拟件
                if (dt.Rows[i]["领料方式"].ToString() != "虚拟件")
                {

                    // Each quantity is the scheduled quantity times 数量/基础数量. For example, 10 units
                    // with 数量 3 and 基础数量 2 gives 10 × 1.5 = 15. Fractional quantities are kept.
                    double xh = syNum * Convert.ToDouble(dt.Rows[i]["使用数量"].ToString());


                    // 货品名称 is written as an empty string, and 数量 takes xh's default string form.
                    sqlStr = @" insert into [生产_子料用量]   ([货品编码]
                          ,[货品名称]
                          ,[数量]
                          ,[计划单号]
                          ,[类型]
                          ,[父货品编码],[仓位],[供应类型] ) values ('" +
                        SqlText(dt.Rows[i]["子货品编码"].ToString()) + "','" + "','" +
                       xh + "','" + pcjh + "','排产','" + SqlText(parentHpCode) + "','" + SqlText(dt.Rows[i]["仓位编码"].ToString()) + "','" + SqlText(dt.Rows[i]["供应方式"].ToString()) + "' ) ";
                    DbHelperSQL.ExecuteNonQuery(sqlStr);
                }

                else
                { 
                    //递归
                    InsertGV(dt.Rows[i]["子货品编码"].ToString(), syNum * Convert.ToDouble(dt.Rows[i]["使用数量"].ToString()),parentHpCode,pcjh);
                    
                
                }

            }
            dt.Dispose();

        }

        /// <summary>
        /// Opens the plan selector as a modal dialog owned by this form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmSelectMainPlan frmSelect = new frmSelectMainPlan();
            frmSelect.WindowState = FormWindowState.Normal;
            frmSelect.Owner = this;
            frmSelect.ShowDialog(MdiParent);
        }

        private void button2_Click(object sender, EventArgs e)
        {
         

        }

        /// <summary>
        /// Opens the BOM window without a modal wait, so this form stays usable.
        /// </summary>
        private void toolExcel_Click(object sender, EventArgs e)
        {
            SC_BOM frmSC = new SC_BOM();
            frmSC.WindowState = FormWindowState.Normal;
            frmSC.Show();
        }

        /// <summary>
        /// Overwrites the start date on every row with an item code, which discards any date typed
        /// into a single row.
        /// </summary>
        private void dtp1_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
               if(gv1.Rows[i].Cells["货品编码"].Value!=null && gv1.Rows[i].Cells["货品编码"].Value.ToString()!="")
               {
                   gv1.Rows[i].Cells["开工日期"].Value = dtp1.Value.ToString("yyyy-MM-dd");
               }
                
            }
        }

        /// <summary>
        /// Overwrites the finish date on every row with an item code, which discards any date typed
        /// into a single row.
        /// </summary>
        private void dtp2_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                {
                    gv1.Rows[i].Cells["完工日期"].Value = dtp2.Value.ToString("yyyy-MM-dd");
                }

            }
        }

        /// <summary>
        /// Ticks every row.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            // Mono commits the current check box's pending edit over the value set here: end
            // the edit first.
            gv1.EndEdit();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                gv1.Rows[i].Cells["选择"].Value = true;

            }

        }

        /// <summary>
        /// Unticks every row, whatever its current state.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            // Mono commits the current check box's pending edit over the value set here: end
            // the edit first.
            gv1.EndEdit();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                gv1.Rows[i].Cells["选择"].Value = false;

            }

        }

        /// <summary>
        /// Applies only to the current row; an empty selection leaves the cell unchanged.
        /// </summary>
        private void cmbGYFS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null)
            {
                if (cmbGYFS.Text != "")
                {

                    gv1.CurrentRow.Cells["供应方式"].Value = cmbGYFS.Text;
                }


            }
        }

        private void cmbDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check covers changes made while the grid has no current row, for example
            // while the list is bound during Load.
            if (gv1.CurrentRow != null)
            {

                // Sets both the hidden 车间编码 and the visible workshop name on the current row only.
                gv1.CurrentRow.Cells["车间编码"].Value = cmbDept.SelectedValue.ToString();
                gv1.CurrentRow.Cells["生产车间"].Value = cmbDept.Text.ToString();

            }
        }

        private void cmbCW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null)
            {
                // The warehouse code goes into the hidden column that toolSave_Click validates and
                // stores; the visible column gets the plain warehouse name without the department
                // suffix.
                gv1.CurrentRow.Cells["入库仓位编码"].Value = DbHelperSQL.ExecuteScalar("select 仓库编码 from [系统_仓库资料] where 编号='"+SqlText(cmbCW.SelectedValue.ToString())+"' ");
                gv1.CurrentRow.Cells["入库仓位"].Value = DbHelperSQL.ExecuteScalar("select 仓库名称 from [系统_仓库资料] where 编号='" + SqlText(cmbCW.SelectedValue.ToString()) + "' ");

            }
        }

        /// <summary>
        /// The 查询 button reruns bind with the current order-number filter.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            bind();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }
    }
}
