/*
 * Shows purchase order lines in a read-only grid, loaded from a second database whose connection
 * string is read from a settings table through DbHelperSQL. Loading the form and the refresh
 * button both run bind, which reloads every line into dt and shows it through a view filtered by
 * QueryTJ. The filter button hands dt, QueryTJ and the method name bind to a separate query form,
 * and Ctrl shortcuts reach the same handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;//IO流
namespace WindowsFormsApplication1.Report
{
    public partial class RP_CG_SaleInfo : Form
    {

        /// <summary>
        /// Filter in DataView RowFilter syntax, applied on every bind; public so it can be changed
        /// from outside before bind runs again.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public RP_CG_SaleInfo()
        {
            InitializeComponent();
        }

        private void SA_Order_Load(object sender, EventArgs e)
        {
            bind();
        }

        private void SA_Order_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main form's static reference to this window once it closes.
            frmMain.objRP_CG_SaleInfo = null;
        }

        public void bind()
        {
            // Each detail line is one row, left joined to its header and lookups so lines with
            // missing lookups still appear. Outstanding quantity is ordered minus arrived with
            // nulls taken as zero: 100 ordered and 30 arrived gives 70, null arrived gives 100.
            string SqlStr = @" SELECT  a.POID,   
                a.[cPOID] as 订单号,  

                    b.[cInvCode] as 物料编码,  
                	 c.cinvName  as 名称,  
                	c.cinvstd as 规格,  
                    cast(isnull(b.iQuantity,0)  as int) as 订单数量 ,  
                    cast(isnull(b.iArrQTY,0) as int)  as 到货数量,  
                    cast(isnull(b.iQuantity,0)- isnull(b.iArrQTY,0) as int)  as 未回数量,  
                   b.dArriveDate  as 计划回货日期 , 
                	 d.cVenName as 供应商,   
                	f.cDepName as 制单部门, 
                    g.cUser_name  as 采购员,  
                	a.cMaker  as 制单人  
                      FROM  [PO_Podetails] b   
                    left join [PO_Pomain] a on b.poid=a.poid  
                     left join Inventory c  on b.[cInvCode]=c.cinvcode  
                    left join Vendor d  on a.cVenCode=d.cVenCode  
                     left join [Department] f on f.cDEpCode=a.cDepCode  
                    left join [ua_user] g on g.cUser_ID=a.cPersonCode   

                    where 1=1   ";

            SqlStr += "   order by a.[cPOID] desc  ";
            string strCon = DbHelperSQL.ExecuteScalar("select top 1 [用友采集连接信息] from  [人事_工资_初始设置] ").ToString();
            SqlConnection myConnection = new SqlConnection(strCon);
            myConnection.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(SqlStr, myConnection);
            DataSet myDataSet = new DataSet();
            myDataAdapter.Fill(myDataSet);
            // dt is replaced on each bind, so toolQuery_Click passes the table from the latest
            // load.
            dt = myDataSet.Tables[0];

            DataView DataPay = dt.DefaultView;
            // Filtering happens in memory; the SQL itself returns every line.
            DataPay.RowFilter = QueryTJ;

            gv1.DataSource = DataPay;
            gv1.Columns["POID"].Visible = false;

            myDataAdapter.Dispose();
            myConnection.Dispose();
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            string p_Binding = "bind";   //绑定返回数据的函数名，如果不传入则调用frmQuery中绑定数据函数
            Common.frmQuery frmQuerys = new Common.frmQuery(dt,QueryTJ, "RP_CG_SaleInfo", p_Binding);
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {

        }

        private void toolExcel_Click(object sender, EventArgs e)
        {
            DbHelperSQL.SaveAsExcel(gv1,"采购订单查询");
        }

        private void SA_Order_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl combinations are handled; KeyPreview lets the form see them while the grid
            // has focus. Handlers get null sender and args, which none of them read.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        toolQuery_Click(null, null);
                        break;

                    case Keys.F4:
                        this.Close();
                        break;

                    case Keys.F5:
                        toolRefresh_Click(null, null);
                        break;

                    case Keys.L:
                        toolExcel_Click(null, null);
                        break;

                    case Keys.P:

                        break;
                }
            }
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            this.bind();
        }
    }
}
