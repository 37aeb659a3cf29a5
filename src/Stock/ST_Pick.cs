/*
 * Lists stock issue and return lines in four tabs of one form, one query per tab, and lets the
 * user page through them, sort them, total their quantities and open a line for editing. bind
 * sends the active tab to one of four loaders. Each loader builds its SQL as a bracketed subquery,
 * asks DbHelperSQL.FetchDataByPage for one page of it, sorts that page again in memory and copies
 * the rows into that tab's grid. The loaders share the paging controls (txt1, txt2, lb2, lb3), the
 * filter QueryTJ, the field dt and the total label lblHJ. returnBind reloads the active tab and
 * marks one line by its code, and the toolbar and paging handlers all end by calling bind.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace WindowsFormsApplication1.Stock
{
    public partial class ST_Pick : Form
    {

        /// <summary>
        /// Filter passed unchanged to every page fetch by all four loaders. It is public, and
        /// within this form it is only cleared, when the tab changes.
        /// </summary>
        public string QueryTJ = "";
        /// <summary>
        /// Holds the page fetched by the last loader that ran. Each bind replaces it and nothing
        /// keeps the earlier pages.
        /// </summary>
        DataTable dt = new DataTable();
       

        public ST_Pick()
        {
            // Creates the designer's controls; the form's code below assumes the tabs, grids and
            // paging boxes already exist.
            InitializeComponent();
        }


        private void Form_Load(object sender, EventArgs e)
        {
            // Button images and user rights are set before any data is loaded, so the grids are
            // filled with the toolbar already in its final state.
            DbHelperSQL.SetButtonImageOther(this);
            DbHelperSQL.getUserPrivateOther(this, 0, frmLogin.loginCardNo, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1);


            // Users in department "79" open on tab 2 ('委外领料' lines) instead of tab 0. The index is
            // set before bind, so the first load already fetches that tab's query.
            if (frmLogin.loginDeptId == "79")
            {
                tabControl1.SelectedIndex = 2;
            }

            // Loads the current page of whichever tab is selected at this point.
            bind();


        }

        /// <summary>
        /// Reloads the active tab and marks the row whose code cell equals myCode: the code cell
        /// turns SeaGreen and becomes current. Each branch reads a differently named code column:
        /// 编号, 编号1, 编号3 or 编号4. The match is sought only on the page just loaded. If no row
        /// matches, therowindex stays 0 and the first row is marked. On an empty grid nothing is
        /// marked.
        /// </summary>
        public void returnBind(string myCode)
        {
            bind();
            // Starts at 0, so a code that is not found on this page falls back to the first row.
            int therowindex = 0;
            if (tabControl1.SelectedIndex == 0)
            {


                for (int i = 0; i < gv1.Rows.Count; i++)
                {
                    // The loop paints rows white only up to the match and stops at the break. bind
                    // has just rebuilt the rows, so rows past the match keep their default colour.
                    gv1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    if (gv1.Rows[i].Cells["编号"].Value.ToString() == myCode)
                    {
                        therowindex = i;
                        break;
                    }
                }

                if (gv1.Rows.Count != 0)
                {
                    gv1.Rows[therowindex].DefaultCellStyle.BackColor = System.Drawing.Color.SeaGreen;
                    // Setting CurrentCell to the second cell scrolls the grid to the marked row
                    // and selects it.
                    gv1.CurrentCell = gv1.Rows[therowindex].Cells[1];

                }

            }
            else if (tabControl1.SelectedIndex == 1)
            {
                for (int i = 0; i < gv2.Rows.Count; i++)
                {
                    gv2.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    if (gv2.Rows[i].Cells["编号1"].Value.ToString() == myCode)
                    {
                        therowindex = i;
                        break;
                    }
                }

                if (gv2.Rows.Count != 0)
                {
                    gv2.Rows[therowindex].DefaultCellStyle.BackColor = System.Drawing.Color.SeaGreen;
                    gv2.CurrentCell = gv2.Rows[therowindex].Cells[1];

                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                for (int i = 0; i < gv3.Rows.Count; i++)
                {
                    gv3.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    if (gv3.Rows[i].Cells["编号3"].Value.ToString() == myCode)
                    {
                        therowindex = i;
                        break;
                    }
                }

                if (gv3.Rows.Count != 0)
                {
                    gv3.Rows[therowindex].DefaultCellStyle.BackColor = System.Drawing.Color.SeaGreen;
                    gv3.CurrentCell = gv3.Rows[therowindex].Cells[1];

                }
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                for (int i = 0; i < gv4.Rows.Count; i++)
                {
                    gv4.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    if (gv4.Rows[i].Cells["编号4"].Value.ToString() == myCode)
                    {
                        therowindex = i;
                        break;
                    }
                }

                if (gv4.Rows.Count != 0)
                {
                    gv4.Rows[therowindex].DefaultCellStyle.BackColor = System.Drawing.Color.SeaGreen;
                    gv4.CurrentCell = gv4.Rows[therowindex].Cells[1];

                }
            }

        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the static field frmStockMain.frmpick to null once this form has closed.
            frmStockMain.frmpick = null;
        }


        /// <summary>
        /// Sends the reload to the loader for the selected tab: 0 to bind2, 1 to bind3, 2 to bind4
        /// and 3 to bind5. Any other index loads nothing and leaves the grids as they were.
        /// </summary>
        public void bind()
        {

            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    {
                        this.bind2();

                        break;
                    }
                case 1:
                    {
                        this.bind3();

                        break;
                    }
                case 2:
                    {
                        this.bind4();
                        break;
                    }
                case 3:
                    {
                        this.bind5();
                        break;
                    }

            }




        }


        /// <summary>
        /// Loads one page of lines from 库存_领料子表 whose master row has 领料类型 '车间领料' into gv1. The
        /// query also follows 计划单号 to the production plan, so each line shows the plan's sales
        /// order, customer order number and parent item.
        /// </summary>
        public void bind2()
        {
            // The grid is unbound and filled by Rows.Add, so the old rows must be cleared first or
            // the new page would be appended to them.
            gv1.Rows.Clear();

            // Every lookup is a left join, so a missing employee, item, warehouse or plan leaves
            // its column null, and null shows as an empty string. The WHERE on A's type drops
            // detail rows with no master row. 审核状态 reads '已审核' only when the master value is 1;
            // any other value, null included, reads '未审核'.
            string strSQL = @" ( SELECT M.[编号]
                  ,A.[领料单号]
                    ,M.仓位 as 仓位编码,H.[仓库名称] 仓位
	              , case when A.[审核状态]=1 then '已审核' else '未审核' end as 审核状态

				  ,M.[货品编码],F.货品名称,F.规格
				  ,M.[数量],M.计划单号 as 排产计划,I.销售订单,l.[炳文订单号] as 客户单号,I.货品编码 as 父货品编码,J.货品名称 as 父货品名称,J.规格 as 父货品规格
              
                  ,E. 部门名称 [部门]
                  ,A.[单据日期] as 领料日期
                  ,M.[备注]
				  ,G.姓名 负责人
                  ,b.姓名 [创建人]
                  ,A.[创建日期]
                  ,c.姓名 [修改人]
                  ,A.[修改日期]
                  , d.姓名 [审核人]
                  ,A.[审核日期]
      
     
                FROM 库存_领料子表 M 
				left join [库存_领料主表] A on M.[领料单号]=A.[领料单号]    
                left join 人事_员工信息 B on A.[创建人]=B.工号
                left join 人事_员工信息 C on A.[修改人]=C.工号
                left join 人事_员工信息 D on A.[审核人]=D.工号
                left join [系统_部门机构] E on A.[申请部门]=E.编号
				left join [生产_货品物料] F on M.货品编码=F.货品编码
                left join 人事_员工信息 G on A.[领料人]=G.工号
                 left join [系统_仓库资料] H on M.仓位=H.[仓库编码]  

left join 人事_工资_排产控制 I on M.计划单号=I.排产计划单号

				left join [生产_货品物料] J on I.货品编码=J.货品编码
	left join [销售_订单主表] l on I.销售订单=l.[订单号]

where A.[领料类型]='车间领料' 


";




            // The login "admin" and departments "75", "463", "79" and "80" see every line. Any
            // other user sees only lines whose applying department, or whose warehouse's 对应部门, is
            // the user's own department.
            if (frmLogin.loginCardNo != "admin" && frmLogin.loginDeptId != "75" && frmLogin.loginDeptId != "463" && frmLogin.loginDeptId != "79"
                 && frmLogin.loginDeptId != "80")
            {
                // Each single quote is doubled so the value stays inside the SQL literal; for
                // example a'b becomes a''b. A null department becomes an empty string.
                string deptId = (frmLogin.loginDeptId ?? "").Replace("'", "''");
                strSQL += " and ( A.[申请部门]='" + deptId + "' or H.[对应部门]='" + deptId + "' ) ";
            }

            // The subquery is closed and aliased myTable only after the department filter is
            // appended, because the filter must stay inside the brackets.
            strSQL += "   ) myTable  ";


            string orderName = " 编号  ";
            int count = 0;
            int ResultPageCount = 0;
            // The number in txt2 is a 1-based page number and is passed minus one, so page 1 is
            // sent as 0. The page is fetched in 编号 order. The total page count and the row count
            // come back through the ref arguments.
            dt = DbHelperSQL.FetchDataByPage(strSQL, orderName, QueryTJ, Convert.ToInt32(this.txt1.Text),
                              Convert.ToInt32(this.txt2.Text) - 1, ref ResultPageCount, ref count);

            this.lb3.Text = ResultPageCount.ToString();
            this.lb2.Text = count.ToString();

            // Within the page, rows are shown by 编号 descending unless the user has sorted a grid
            // column.
            orderName = " 编号  desc ";

            if (gv1.SortOrder != System.Windows.Forms.SortOrder.None)
            {
                if (gv1.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    // This grid sorts by the column's Name. That name must also be a column of dt,
                    // or Select cannot sort by it.
                    orderName = gv1.SortedColumn.Name + " ";
                }
                else
                {
                    orderName = gv1.SortedColumn.Name + " desc";
                }
            }

            // When the fetch returns null, the grid stays empty and lblHJ keeps the total from the
            // last successful load.
            if (dt == null)
                return;

            // An empty filter selects every row of the page, and the second argument sets their
            // order.
            DataRow[] dtArr = dt.Select("", orderName);

            double myJinE = 0;

            for (int i = 0; i < dtArr.Length; i++)
            {
                // The values go in by position, so their order must match gv1's column order. The
                // second cell is always set to false.
                gv1.Rows.Add(
                                    dtArr[i]["编号"].ToString(),
                                    false,
                                    dtArr[i]["领料单号"].ToString(),
                                    dtArr[i]["仓位编码"].ToString(),
                                      dtArr[i]["仓位"].ToString(),

                                    dtArr[i]["部门"].ToString(),
                                    dtArr[i]["负责人"].ToString(),
                                  dtArr[i]["审核状态"].ToString(),
                                   
                                    dtArr[i]["货品编码"].ToString(),
                                    dtArr[i]["货品名称"].ToString(),
                                    dtArr[i]["规格"].ToString(),
                                    Convert.ToDouble(dtArr[i]["数量"].ToString()),
                dtArr[i]["排产计划"].ToString(),
                dtArr[i]["销售订单"].ToString(),
                dtArr[i]["客户单号"].ToString(),
                dtArr[i]["父货品编码"].ToString(),
                dtArr[i]["父货品名称"].ToString(),
                dtArr[i]["父货品规格"].ToString(),
                                    dtArr[i]["备注"].ToString(),
                                    dtArr[i]["领料日期"].ToString(),
                                    dtArr[i]["创建人"].ToString(),
                                    dtArr[i]["创建日期"].ToString(),
                                    dtArr[i]["修改人"].ToString(),
                                    dtArr[i]["修改日期"].ToString(),
                                    dtArr[i]["审核人"].ToString(),
                                    dtArr[i]["审核日期"].ToString()
                                 );

                // Only lines on the current page are summed. For example, two lines with 2.5 and 3
                // give "合计:数量[5.5]".
                myJinE += Convert.ToDouble(dtArr[i]["数量"].ToString());
            }
            lblHJ.Text = "合计:数量[" + myJinE + "]";

        }



        /// <summary>
        /// Loads one page of return lines from 库存_车间退料子表 whose master row has 退料类型 '车间退料' into gv2.
        /// The join on M.订单编号 = L.编号 treats a return line's 订单编号 as the 编号 of an issue line, and
        /// fetches that line's 领料单号.
        /// </summary>
        public void bind3()
        {
            gv2.Rows.Clear();

            string strSQL = @" (  SELECT M.[编号]
                  ,A.[退料单号],M.仓位 as 仓位编码,H.[仓库名称] 仓位
	              , case when A.[审核状态]=1 then '已审核' else '未审核' end as 审核状态
				  ,M.[货品编码],F.货品名称,F.规格
				  ,M.[数量]
                  ,E. 部门名称 [部门]
                  ,A.[单据日期] as 退料日期
                  ,M.[备注]
				  ,G.姓名 退料人
                  ,b.姓名 [创建人]
                  ,A.[创建日期]
                  ,c.姓名 [修改人]
                  ,A.[修改日期]
                  , d.姓名 [审核人]
                  ,A.[审核日期],M.订单编号 as 领料子编号,'' as 客户单号,L.领料单号
      
          
                FROM [库存_车间退料子表] M 
				left join [库存_车间退料主表] A on M.[退料单号]=A.[退料单号]    
                left join 人事_员工信息 B on A.[创建人]=B.工号
                left join 人事_员工信息 C on A.[修改人]=C.工号
                left join 人事_员工信息 D on A.[审核人]=D.工号
                left join [系统_部门机构] E on A.[申请部门]=E.编号
				left join [生产_货品物料] F on M.货品编码=F.货品编码
                left join 人事_员工信息 G on A.[退料人]=G.工号 
                 left join [系统_仓库资料] H on M.仓位=H.[仓库编码]
	         left join 库存_领料子表 L on M.订单编号=L.编号

where A.[退料类型]='车间退料' ";



            // When the company name contains "obvorio", the return query is replaced by one that
            // follows each return line back through its issue line and production plan to the
            // sales order, filling 客户单号. Otherwise 客户单号 is always an empty string.
            if (ZHANGTAO.corRealName.IndexOf("obvorio") != -1)
            {
                strSQL = @" (  SELECT M.[编号]
                  ,A.[退料单号],M.仓位 as 仓位编码,H.[仓库名称] 仓位
	              , case when A.[审核状态]=1 then '已审核' else '未审核' end as 审核状态
				  ,M.[货品编码],F.货品名称,F.规格
				  ,M.[数量]
                  ,E. 部门名称 [部门]
                  ,A.[单据日期] as 退料日期
                  ,M.[备注]
				  ,G.姓名 退料人
                  ,b.姓名 [创建人]
                  ,A.[创建日期]
                  ,c.姓名 [修改人]
                  ,A.[修改日期]
                  , d.姓名 [审核人]
                  ,A.[审核日期],M.订单编号 as 领料子编号,K.[炳文订单号] as 客户单号,L.领料单号
      
          
                FROM [库存_车间退料子表] M 
				left join [库存_车间退料主表] A on M.[退料单号]=A.[退料单号]    
                left join 人事_员工信息 B on A.[创建人]=B.工号
                left join 人事_员工信息 C on A.[修改人]=C.工号
                left join 人事_员工信息 D on A.[审核人]=D.工号
                left join [系统_部门机构] E on A.[申请部门]=E.编号
				left join [生产_货品物料] F on M.货品编码=F.货品编码
                left join 人事_员工信息 G on A.[退料人]=G.工号 
                 left join [系统_仓库资料] H on M.仓位=H.[仓库编码] left join 库存_领料子表 I on M.订单编号=I.编号
				left join 人事_工资_排产控制 J on I.计划单号=j.排产计划单号

				left join [销售_订单主表] K on J.销售订单=K.[订单号]  

                left join 库存_领料子表 L on M.订单编号=L.编号

                where A.[退料类型]='车间退料'   ";
            }



            // Uses the same department rule as bind2. The filter is appended to whichever query
            // the company-name check left in strSQL.
            if (frmLogin.loginCardNo != "admin" && frmLogin.loginDeptId != "75" && frmLogin.loginDeptId != "463" && frmLogin.loginDeptId != "79"
                 && frmLogin.loginDeptId != "80")
            {
                string deptId = (frmLogin.loginDeptId ?? "").Replace("'", "''");
                strSQL += " and ( A.[申请部门]='" + deptId + "' or H.[对应部门]='" + deptId + "' ) ";
            }

            // Closes the subquery after the optional department filter, as in bind2.
            strSQL += " ) myTable  ";

            string orderName = " 编号  ";
            int count = 0;
            int ResultPageCount = 0;
            // Fetches a page the same way as bind2: the page number in txt2 is sent zero-based,
            // and the page count and total come back through the ref arguments.
            dt = DbHelperSQL.FetchDataByPage(strSQL, orderName, QueryTJ, Convert.ToInt32(this.txt1.Text),
                              Convert.ToInt32(this.txt2.Text) - 1, ref ResultPageCount, ref count);

            this.lb3.Text = ResultPageCount.ToString();
            this.lb2.Text = count.ToString();

            orderName = " 编号  desc ";

            if (gv2.SortOrder != System.Windows.Forms.SortOrder.None)
            {
                if (gv2.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    // Here the sort key is the sorted column's HeaderText, not its Name. The
                    // header text must therefore be a column of dt.
                    orderName = gv2.SortedColumn.HeaderText + " ";
                }
                else
                {
                    orderName = gv2.SortedColumn.HeaderText + " desc";
                }
            }

            // On a null result the grid stays empty and the last total is not updated.
            if (dt == null)
                return;

            DataRow[] dtArr = dt.Select("", orderName);

            double myJinE = 0;

            for (int i = 0; i < dtArr.Length; i++)
            {
                // The positional order must match gv2's columns. Issue line code, customer order
                // number and issue number are the last three cells.
                gv2.Rows.Add(
                                    dtArr[i]["编号"].ToString(),
                                    false,
                                    dtArr[i]["退料单号"].ToString(),
                                    dtArr[i]["仓位编码"].ToString(),
                                      dtArr[i]["仓位"].ToString(),
                                    dtArr[i]["部门"].ToString(),
                                    dtArr[i]["退料人"].ToString(),
                                  dtArr[i]["审核状态"].ToString(),
                                    dtArr[i]["货品编码"].ToString(),
                                    dtArr[i]["货品名称"].ToString(),
                                    dtArr[i]["规格"].ToString(),
                                    dtArr[i]["数量"].ToString(),
                                    dtArr[i]["备注"].ToString(),
                                    dtArr[i]["退料日期"].ToString(),
                                    dtArr[i]["创建人"].ToString(),
                                    dtArr[i]["创建日期"].ToString(),
                                    dtArr[i]["修改人"].ToString(),
                                    dtArr[i]["修改日期"].ToString(),
                                    dtArr[i]["审核人"].ToString(),
                                    dtArr[i]["审核日期"].ToString(),
                                    dtArr[i]["领料子编号"].ToString(),
                                    dtArr[i]["客户单号"].ToString(),
                dtArr[i]["领料单号"].ToString()
                                 );

                // Sums 数量 over this page only and writes the result into the same lblHJ label the
                // other tabs use.
                myJinE += Convert.ToDouble(dtArr[i]["数量"].ToString());
            }
            lblHJ.Text = "合计:数量[" + myJinE + "]";

        }


        /// <summary>
        /// Loads one page of '委外领料' issue lines into gv3. Here 计划单号 is read as a purchase order
        /// number, so it is joined to 采购_订单主表 and that order's supplier. This query has no
        /// department filter: every user sees every line.
        /// </summary>
        public void bind4()
        {
            gv3.Rows.Clear();

            // Item names come from View_生产_货品信息 here, while bind2 reads 生产_货品物料. 处理状态 is selected
            // but never copied to the grid.
            string strSQL = @" ( SELECT M.[编号]
                  ,A.[领料单号]
	              , case when A.[审核状态]=1 then '已审核' else '未审核' end as 审核状态
                    ,M.[计划单号] as 委外订单,I.[供应商名称] as 供应商,M.仓位 as 仓位编码,J.[仓库名称] as 仓位
				  ,M.[货品编码],F.货品名称,F.规格
				  ,M.[数量]
                
                  ,E. 部门名称 [部门]
                  ,A.[单据日期] as 领料日期
                  ,M.[备注]
				  ,G.姓名 领料人
                  ,b.姓名 [创建人]
                  ,A.[创建日期]
                  ,c.姓名 [修改人]
                  ,A.[修改日期]
                  , d.姓名 [审核人]
                  ,A.[审核日期]

                  ,A.[处理状态]
                FROM 库存_领料子表 M 
				left join [库存_领料主表] A on M.[领料单号]=A.[领料单号]    
                left join 人事_员工信息 B on A.[创建人]=B.工号
                left join 人事_员工信息 C on A.[修改人]=C.工号
                left join 人事_员工信息 D on A.[审核人]=D.工号
                left join [系统_部门机构] E on A.[申请部门]=E.编号
				left join [View_生产_货品信息] F on M.货品编码=F.货品编码
                left join 人事_员工信息 G on A.[领料人]=G.工号
                left join [采购_订单主表] H on M.[计划单号]=H.[订单编号]
                left join [采购_供应商档案] I on H.[供应商编码]=I.[供应商编码]

                  left join [系统_仓库资料] J on M.仓位=J.[仓库编码] 






                where A.[领料类型]='委外领料'   ) myTable  ";

            string orderName = " 编号  ";
            int count = 0;
            int ResultPageCount = 0;
            // The call is the same as in the other loaders, so paging and the shared labels behave
            // identically on this tab.
            dt = DbHelperSQL.FetchDataByPage(strSQL, orderName, QueryTJ, Convert.ToInt32(this.txt1.Text),
                              Convert.ToInt32(this.txt2.Text) - 1, ref ResultPageCount, ref count);

            this.lb3.Text = ResultPageCount.ToString();
            this.lb2.Text = count.ToString();

            orderName = " 编号  desc ";

            if (gv3.SortOrder != System.Windows.Forms.SortOrder.None)
            {
                if (gv3.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    // Sorts by the sorted column's HeaderText, as bind3 and bind5 do.
                    orderName = gv3.SortedColumn.HeaderText + " ";
                }
                else
                {
                    orderName = gv3.SortedColumn.HeaderText + " desc";
                }
            }

            // A null page leaves gv3 empty and lblHJ unchanged.
            if (dt == null)
                return;

            DataRow[] dtArr = dt.Select("", orderName);

            double myJinE = 0;

            for (int i = 0; i < dtArr.Length; i++)
            {
                // Values follow gv3's column order. 委外订单 and 供应商 come right after the approval
                // status.
                gv3.Rows.Add(
                                    dtArr[i]["编号"].ToString(),
                                    false,
                                    dtArr[i]["领料单号"].ToString(),
                                    dtArr[i]["仓位编码"].ToString(),
                                      dtArr[i]["仓位"].ToString(),
                                    dtArr[i]["部门"].ToString(),
                                    dtArr[i]["领料人"].ToString(),
                                  dtArr[i]["审核状态"].ToString(),
                                  dtArr[i]["委外订单"].ToString(),
                                  dtArr[i]["供应商"].ToString(),
                                    dtArr[i]["货品编码"].ToString(),
                                    dtArr[i]["货品名称"].ToString(),
                                    dtArr[i]["规格"].ToString(),
                                    dtArr[i]["数量"].ToString(),
                                    dtArr[i]["备注"].ToString(),
                                    dtArr[i]["领料日期"].ToString(),
                                    dtArr[i]["创建人"].ToString(),
                                    dtArr[i]["创建日期"].ToString(),
                                    dtArr[i]["修改人"].ToString(),
                                    dtArr[i]["修改日期"].ToString(),
                                    dtArr[i]["审核人"].ToString(),
                                    dtArr[i]["审核日期"].ToString()
                                 );
                // Totals 数量 for the displayed page only.
                myJinE += Convert.ToDouble(dtArr[i]["数量"].ToString());

            }
            lblHJ.Text = "合计:数量[" + myJinE + "]";


        }



        /// <summary>
        /// Loads one page of '委外退料' return lines into gv4. Here the supplier is joined through the
        /// master row's 供应商 field, and the line's 订单编号 is shown as 委外订单. Like bind4, this query has
        /// no department filter.
        /// </summary>
        public void bind5()
        {
            gv4.Rows.Clear();

            string strSQL = @" (  SELECT M.[编号]
                  ,A.[退料单号]
	              , case when A.[审核状态]=1 then '已审核' else '未审核' end as 审核状态
                  ,H.供应商名称 as  [供应商],M.仓位 as 仓位编码,I.仓库名称 as 仓位

				  ,M.[货品编码],F.货品名称,F.规格
				  ,M.[数量]
                  ,E. 部门名称 [部门]
                  ,A.[单据日期] as 退料日期
                  ,M.[备注]
				  ,G.姓名 退料人
                  ,b.姓名 [创建人]
                  ,A.[创建日期]
                  ,c.姓名 [修改人]
                  ,A.[修改日期]
                  , d.姓名 [审核人]
                  ,A.[审核日期],M.订单编号 as 委外订单
              
                FROM [库存_车间退料子表] M 
				left join [库存_车间退料主表] A on M.[退料单号]=A.[退料单号]    
                left join 人事_员工信息 B on A.[创建人]=B.工号
                left join 人事_员工信息 C on A.[修改人]=C.工号
                left join 人事_员工信息 D on A.[审核人]=D.工号
                left join [系统_部门机构] E on A.[申请部门]=E.编号
				left join [View_生产_货品信息] F on M.货品编码=F.货品编码
                left join 人事_员工信息 G on A.[退料人]=G.工号 
                left join [采购_供应商档案] H on H.[供应商编码]=A.[供应商]
   left join [系统_仓库资料] I on M.仓位=I.[仓库编码]  


            where A.[退料类型]='委外退料'   ) myTable   ";

            string orderName = " 编号  ";
            int count = 0;
            int ResultPageCount = 0;
            // Same page fetch as the other loaders, with the zero-based page index and the counts
            // returned by reference.
            dt = DbHelperSQL.FetchDataByPage(strSQL, orderName, QueryTJ, Convert.ToInt32(this.txt1.Text),
                              Convert.ToInt32(this.txt2.Text) - 1, ref ResultPageCount, ref count);

            this.lb3.Text = ResultPageCount.ToString();
            this.lb2.Text = count.ToString();

            orderName = " 编号  desc ";

            if (gv4.SortOrder != System.Windows.Forms.SortOrder.None)
            {
                if (gv4.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    // Sorts by the sorted column's HeaderText, as bind3 and bind4 do.
                    orderName = gv4.SortedColumn.HeaderText + " ";
                }
                else
                {
                    orderName = gv4.SortedColumn.HeaderText + " desc";
                }
            }

            // A null page leaves gv4 empty and keeps the last total in lblHJ.
            if (dt == null)
                return;

            DataRow[] dtArr = dt.Select("", orderName);

            double myJinE = 0;

            for (int i = 0; i < dtArr.Length; i++)
            {
                // Positional values for gv4: 委外订单 is placed directly after the return number,
                // unlike bind4, where it follows the status.
                gv4.Rows.Add(
                                    dtArr[i]["编号"].ToString(),
                                    false,
                                    dtArr[i]["退料单号"].ToString(),dtArr[i]["委外订单"].ToString(),
                                    dtArr[i]["仓位编码"].ToString(),
                                      dtArr[i]["仓位"].ToString(),
                                    dtArr[i]["部门"].ToString(),
                                    dtArr[i]["退料人"].ToString(),
                                  dtArr[i]["审核状态"].ToString(),
                                    dtArr[i]["供应商"].ToString(),
                                    dtArr[i]["货品编码"].ToString(),
                                    dtArr[i]["货品名称"].ToString(),
                                    dtArr[i]["规格"].ToString(),
                                    dtArr[i]["数量"].ToString(),
                                    dtArr[i]["备注"].ToString(),
                                    dtArr[i]["退料日期"].ToString(),
                                    dtArr[i]["创建人"].ToString(),
                                    dtArr[i]["创建日期"].ToString(),
                                    dtArr[i]["修改人"].ToString(),
                                    dtArr[i]["修改日期"].ToString(),
                                    dtArr[i]["审核人"].ToString(),
                                    dtArr[i]["审核日期"].ToString()
                                 );

                // Only this page's quantities are added to the total.
                myJinE += Convert.ToDouble(dtArr[i]["数量"].ToString());
            }
            lblHJ.Text = "合计:数量[" + myJinE + "]";
        }




        /// <summary>
        /// Opens a blank entry form for the active tab. The form is owned by this list so it can
        /// refresh it after saving.
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    {
                        // Tab 0 opens ST_PickSingle, 1 opens ST_PickBackSingle, 2 opens
                        // ST_PickWWSingle and 3 opens ST_PickBackWWSingle. The same pairing is
                        // used in toolUpdate_Click.
                        ST_PickSingle sg = new ST_PickSingle();
                        sg.WindowState = FormWindowState.Normal;
                        sg.Owner = this;
                        // Show is modeless, so this list stays usable while the entry form is
                        // open.
                        sg.Show();
                        break;
                    }
                case 1:
                    {
                        ST_PickBackSingle sg = new ST_PickBackSingle();
                        sg.WindowState = FormWindowState.Normal;
                        sg.Owner = this;
                        sg.Show();
                        break;
                    }
                case 2:
                    {
                        ST_PickWWSingle sg = new ST_PickWWSingle();
                        sg.WindowState = FormWindowState.Normal;
                        sg.Owner = this;
                        sg.Show();
                        break;
                    }
                case 3:
                    {
                        ST_PickBackWWSingle sg = new ST_PickBackWWSingle();
                        sg.WindowState = FormWindowState.Normal;
                        sg.Owner = this;
                        sg.Show();
                        break;
                    }

            }
        }


        /// <summary>
        /// Opens the active tab's entry form for the current row. The document number goes in as id
        /// and the line code as returnGuidId. returnGuidId is read from the same code column that
        /// returnBind searches. With no current row nothing happens.
        /// </summary>
        private void toolUpdate_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (gv1.CurrentRow != null)
                {
                    ST_PickSingle sg = new ST_PickSingle();
                    sg.WindowState = FormWindowState.Normal;
                    // gv1's columns carry plain names; the other grids use suffixed ones such as
                    // 退料单号1 and 编号1.
                    sg.id = gv1.CurrentRow.Cells["领料单号"].Value.ToString();

                    sg.returnGuidId = gv1.CurrentRow.Cells["编号"].Value.ToString();

                    sg.Owner = this;
                    sg.Show();
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (gv2.CurrentRow != null)
                {
                    ST_PickBackSingle sg = new ST_PickBackSingle();
                    sg.WindowState = FormWindowState.Normal;
                    sg.id = gv2.CurrentRow.Cells["退料单号1"].Value.ToString();

                    sg.returnGuidId = gv2.CurrentRow.Cells["编号1"].Value.ToString();

                    sg.Owner = this;
                    sg.Show();
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (gv3.CurrentRow != null)
                {
                    ST_PickWWSingle sg = new ST_PickWWSingle();
                    sg.WindowState = FormWindowState.Normal;
                    sg.id = gv3.CurrentRow.Cells["领料单号3"].Value.ToString();

                    sg.returnGuidId = gv3.CurrentRow.Cells["编号3"].Value.ToString();

                    sg.Owner = this;
                    sg.Show();
                }
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (gv4.CurrentRow != null)
                {
                    ST_PickBackWWSingle sg = new ST_PickBackWWSingle();
                    sg.WindowState = FormWindowState.Normal;
                    sg.id = gv4.CurrentRow.Cells["退料单号4"].Value.ToString();

                    sg.returnGuidId = gv4.CurrentRow.Cells["编号4"].Value.ToString();

                    sg.Owner = this;
                    sg.Show();
                }
            }

          

        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the active tab at the current page and filter, so edits made elsewhere show
            // up.
            bind();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab lists other columns: a filter set on one tab does not apply to the next.
            QueryTJ = "";
            // Page counts differ from tab to tab, so the new tab always starts at page 1.
            txt2.Text = "1";
            bind();
        }

        //首页
        private void button1_Click(object sender, EventArgs e)
        {
            // Jumps to page 1 whatever the current page is, then reloads.
            txt2.Text = "1";
            bind();
        }

        //上一页
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Stops at page 1, so txt2 never drops below 1 and the fetch never gets a negative
            // page index. The page is reloaded even when it doesn't change.
            if (Convert.ToInt32(txt2.Text) > 1)
            {
                txt2.Text = (Convert.ToInt32(txt2.Text) - 1).ToString();
            }
            bind();
        }

        //下一页
        private void btnNext_Click(object sender, EventArgs e)
        {
            // lb3 holds the page count from the last fetch. For example, on page 5 of 5 the page
            // stays 5, but the tab is still reloaded.
            if (Convert.ToInt32(txt2.Text) < Convert.ToInt32(lb3.Text))
            {
                txt2.Text = (Convert.ToInt32(txt2.Text) + 1).ToString();
            }
            bind();
        }

        //尾页
        private void button2_Click(object sender, EventArgs e)
        {
            // When the last fetch found no pages, lb3 is 0 and the page is left as it is.
            // Otherwise txt2 would become 0 and be sent as page index -1.
            if (Convert.ToInt32(lb3.Text) > 0)
            {
                txt2.Text = lb3.Text;
            }
            bind();
        }

        //跳转
        private void btnQD_Click(object sender, EventArgs e)
        {
            // Reloads using whatever page number the user typed into txt2, with no range check
            // here.
            bind();
        }

    }
}
