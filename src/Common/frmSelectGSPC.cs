/*
 * Given an operation code in id, loads that operation's name and linked product, then lists that
 * product's schedule orders that still have quantity left over the work counts recorded for the
 * operation. The list stops once the running leftover reaches Alldc. Clicking an order fills gv2
 * with its components' required, issued and pending issue quantities. Double-clicking checks that
 * the order's producible quantity covers its work count, passes the order back to the owner form,
 * and closes. The caller must set id and Alldc before the form loads, because Load reads id and
 * bindEmp reads Alldc.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    public partial class frmSelectGSPC : Form
    {
        public frmSelectGSPC()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Operation code set by the caller; while it stays empty, Load leaves the labels and both
        /// grids blank.
        /// </summary>
        public string id = "";
        public string QueryTJ = "";
        System.Data.DataTable dt = new DataTable();

       /// <summary>
       /// Target quantity: gv1 keeps adding orders until their summed leftover quantities reach
       /// this value.
       /// </summary>
       public double Alldc;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; a null
        /// object converts to an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void frmCorp_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void frmCorp_Load(object sender, EventArgs e)
        {
            if (id != "")
            {
                lbGXBM.Text = id.ToString();
                // The name label is filled from the operation table before bindEmp runs, and
                // bindEmp only queries when the code label is non-empty.
                lbGXMC.Text = DbHelperSQL.ExecuteScalar("select 工序名称  from [生产_工序流程] where 工序编码='" + SqlText(id) + "' ");
                bindEmp();
              
            }
            
           
        }

        
        public void bindEmp()
        {
            gv1.Rows.Clear();
            if (lbGXBM.Text.Trim() != "")
            {
                // The product linked to this operation; every later order query filters on this
                // code.
                string CPBM = DbHelperSQL.ExecuteScalar("select 对应货品编码  from [生产_工序流程] where 工序编码='" + SqlText(id) + "' ");

                // The login department's configured start value, used below as the lower bound on
                // an order's creation date.
                string sql_BEGIN = DbHelperSQL.ExecuteScalar("SELECT [领料限制有效排产] FROM [人事_工资_录入限制] where 部门='" + SqlText(frmLogin.loginDeptId) + "' ");
       
                
                double QCPaichan = Convert.ToDouble(DbHelperSQL.ExecuteScalar(" SELECT isnull(sum([排产数量]),0) as 期初排产  FROM [人事_工资_排产期初] where 货季='2014'  and 货品编码='" + SqlText(CPBM) + "' "));

                double Paichan = Convert.ToDouble(DbHelperSQL.ExecuteScalar(" SELECT isnull(sum([数量]),0) as 数量   FROM [View_工资_排产控制] where 1=1  and 货品编码='" + SqlText(CPBM) + "' "));
                
                

                double QCDCgs=0;
                double CCsl = 0;
                DataTable dt3 = DbHelperSQL.ExecuteDataSet(@"SELECT A.[工序编码]  ,A.[工序名称],isnull(B.数量,0) as 产量 ,isnull(C.[期初工数],0) as 期初工数 FROM [生产_工序流程] A
                            left join (SELECT[工序编码] ,sum([数量]) as 数量 FROM [人事_工资_工数] where 1=1  group by [工序编码]  ) B on A.工序编码=B.工序编码
                            left join  ( select * from [人事_工资_工数期初] where 货季='2014' ) C on A.[工序编码]=C.[工序编码] 
                            where A.工序编码='" + SqlText(id) + "' ").Tables[0];

                if (dt3.Rows.Count != 0)
                {
                    //这个工序已经录入的工数
                    //期初工数
                    QCDCgs = Convert.ToDouble(dt3.Rows[0]["期初工数"].ToString());
                    //产量
                    CCsl = Convert.ToDouble(dt3.Rows[0]["产量"].ToString());

                }

                dt3.Dispose();


                // Per order, c sums work counts recorded for this operation. d takes the smallest
                // issued-to-required ratio over the order's components, with issued being audited
                // issues minus audited returns, so the scarcest component sets the ratio. For
                // example, A issued 50 of 100 (0.5) and B issued 20 of 20 (1.0) give 0.5, and an
                // order of 200 then yields 可产数量 100. Components with zero requirement are
                // excluded, and orders with no component rows get a null ratio.
                string sql = @" SELECT a.[编号]
                      ,a.[排产计划单号]
                    
                      ,a.[货品编码],a.创建日期
                      ,a.[数量] as 排产数量,isnull(c.工数,0) as 工数,b.[部门名称] 部门,d.可产比例,cast(a.[数量] * d.可产比例 as float) as 可产数量

                          FROM [人事_工资_排产控制] a left join [系统_部门机构]
                         b on a.部门=b.[编号]

                        left join (SELECT 
                              [排产单号],  sum([数量]) as 工数
                          FROM [人事_工资_工数] where 工序编码='" + SqlText(id) + @"' group by  [排产单号]
                        ) c on a.[排产计划单号]=c.[排产单号]

                        left join 
                        (

                        select abc.计划单号,min(abc.可产比例) as 可产比例  from (
                        select ab.计划单号,ab.货品编码,ab.需求用量,isnull(ac.数量,0) as 已领数量, cast(isnull(ac.数量,0) as float)/ cast(ab.需求用量 as float) as 可产比例 from (
                        SELECT a.[货品编码]
                          
                              ,sum(a.[数量]) as 需求用量
                              ,a.[计划单号]

                          FROM [生产_子料用量] a 

                         where  a.类型='排产' group by a.计划单号,a.货品编码
                        ) ab left join 
                        (
                        SELECT [货品编码]
                              ,sum([数量])-isnull(sum(c.退料数量),0)  as 数量
                              
                              ,[计划单号]
                              
                          FROM [库存_领料子表] a left join 库存_领料主表 b on a.领料单号=b.领料单号 

                            left join (
                            SELECT 
                                  sum([数量]) as 退料数量
                                
                                  ,[订单编号]
                              FROM [库存_车间退料子表] a left join 库存_车间退料主表 b on a.退料单号=b.退料单号 where b.审核状态='1'

                            and  [订单编号] is not null
                            group by [订单编号] ) c on a. 编号=c.订单编号


                        where b.审核状态=1 group by 计划单号,货品编码

                        ) ac on ab.计划单号=ac.计划单号 and ab.货品编码=ac.货品编码  where ab.需求用量<>0
                        ) abc group by 计划单号
                        ) d on a.[排产计划单号]=d.计划单号

                         where a.货品编码='" + SqlText(CPBM) + @"' 
                         and a.排产计划单号  is not null 
                        and a.[数量]>isnull(c.工数,0) and a.创建日期>='" + SqlText(sql_BEGIN) + "' order by a.创建日期  desc  ";

                // Rows arrive newest first, and only orders whose quantity exceeds the recorded
                // work count pass the filter, so each row's leftover is positive.
                dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];


                double Leiji = 0;

                int aaa = 0;

                // Adds each row's leftover (排产数量 minus 工数) to a running total and records the
                // first index where the total reaches Alldc. For example, leftovers 30, 50, 40
                // with Alldc 70 give totals 30 and then 80, so aaa is 1.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Leiji = Leiji +Convert.ToDouble(dt.Rows[i]["排产数量"].ToString()) - Convert.ToDouble(dt.Rows[i]["工数"].ToString());
                    if (Leiji >= Alldc)
                    {
                        aaa = i;
                        break;
                    }
                }

                // Shows rows 0 through aaa, passing values in the same order as gv1's column
                // definitions.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if(i<=aaa)
                    gv1.Rows.Add(dt.Rows[i]["排产计划单号"].ToString(), dt.Rows[i]["货品编码"].ToString(), dt.Rows[i]["货品编码"].ToString(), dt.Rows[i]["部门"].ToString(), dt.Rows[i]["创建日期"].ToString(), dt.Rows[i]["排产数量"].ToString(), dt.Rows[i]["工数"].ToString(), dt.Rows[i]["可产比例"].ToString(), dt.Rows[i]["可产数量"].ToString());
                    
                }

            }
        }

        

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ignores header double-clicks, which have RowIndex -1, and the case of no current row.
        /// </summary>
        private void gv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gv1.CurrentRow == null || e.RowIndex < 0)
                return;

            // 领料可产 holds the order's 可产数量 and 工数 holds its recorded work count; both cells must
            // contain numeric text or the conversion throws.
            double keliao = Convert.ToDouble(gv1.CurrentRow.Cells["领料可产"].Value.ToString());

            double Paichan = Convert.ToDouble(gv1.CurrentRow.Cells["工数"].Value.ToString());

            if (keliao < Paichan)
            {
                MessageBox.Show("领料可产小于工数,不允许选择,请尽快领料!", "系统提示", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            // Dispatches on the owner's form name. Only the two listed owners receive the order
            // number, producible quantity and work count, and any other owner simply sees the form
            // close.
            switch (((Form)Owner).Name)
            {
                case "GX_GongShuPersonSingle":
                    WindowsFormsApplication1.Salary.GX_GongShuPersonSingle cp = (WindowsFormsApplication1.Salary.GX_GongShuPersonSingle)Owner;
                    cp.getReturnUserPC(gv1.CurrentRow.Cells["排产单号"].Value.ToString(),keliao,Paichan);
                    break;
                case "GX_GongShuGroupSingle":
                     WindowsFormsApplication1.Salary.GX_GongShuGroupSingle ccp = (WindowsFormsApplication1.Salary.GX_GongShuGroupSingle)Owner;
                     ccp.getReturnUserPC(gv1.CurrentRow.Cells["排产单号"].Value.ToString(), keliao, Paichan);
                    break;
            }
            Close();
        }

        private void gv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clears gv2 before the null check, so clicking with no current row leaves the detail
            // grid empty.
            gv2.Rows.Clear();
            if (gv1.CurrentRow == null)
                return;
            string PCD = gv1.CurrentRow.Cells["排产单号"].Value.ToString();
            // Reads every component line of the clicked order, with its item name, current stock
            // and warehouse name.
            string sql = @"  SELECT A.[货品编码],B.货品名称,B.规格,A.仓位 as 仓位编码,c.[仓库名称] as 入库仓位,A.[供应类型] as [供应方式],b.单位,B.现存量
       
                      ,A.[数量]
                      ,A.[计划单号]
                      ,A.[类型],A.父货品编码
                FROM [生产_子料用量] A  left join [View_生产_货品信息] B on A.货品编码=B.货品编码 
                    left join [系统_仓库资料] c on a.仓位=c.[仓库编码]
                where A.计划单号='" + SqlText(PCD) + @"' ";
            DataTable ds = DbHelperSQL.ExecuteDataSet(sql).Tables[0];

            for (int i = 0; i < ds.Rows.Count; i++)
            {
                string lingliao="0";
                // Makes two scalar queries per component: audited workshop issues (审核状态 '1') and
                // unaudited ones ('0'), both for this order and item.
                lingliao = DbHelperSQL.ExecuteScalar(@"  SELECT isnull(sum([数量]),0) as 数量 FROM [View_库存_领料子表]  where [领料类型]='车间领料' and 审核状态='1' and 计划单号='" + SqlText(gv1.CurrentRow.Cells["排产单号"].Value.ToString()) + @"' and 货品编码='" + SqlText(ds.Rows[i]["货品编码"].ToString()) + @"' ");
                string SHLL= DbHelperSQL.ExecuteScalar(@"  SELECT isnull(sum([数量]),0) as 数量 FROM [View_库存_领料子表]  where [领料类型]='车间领料' and 审核状态='0' and 计划单号='" + SqlText(gv1.CurrentRow.Cells["排产单号"].Value.ToString()) + @"' and 货品编码='" + SqlText(ds.Rows[i]["货品编码"].ToString()) + @"' ");

                    // Derives 未领 as required minus issued and 完全未领 as required minus issued minus
                    // pending. For example, required 100, issued 60 and pending 15 give 40 and 25.
                    gv2.Rows.Add(ds.Rows[i]["货品编码"].ToString(), ds.Rows[i]["货品名称"].ToString(), ds.Rows[i]["数量"].ToString(), lingliao, Convert.ToDouble(ds.Rows[i]["数量"].ToString()) - Convert.ToDouble(lingliao), Convert.ToDouble(SHLL), Convert.ToDouble(ds.Rows[i]["数量"].ToString()) - Convert.ToDouble(lingliao) - Convert.ToDouble(SHLL), ds.Rows[i]["现存量"].ToString(),ds.Rows[i]["入库仓位"].ToString());
            }
            ds.Dispose();
        }
    }
}
