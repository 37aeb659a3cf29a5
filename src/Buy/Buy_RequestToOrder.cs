/*
 * Turns selected purchase-request lines into purchase orders, one order per supplier. On load,
 * initUpdate reads the request lines whose ids are listed in ids and fills the grid. It prefills
 * each line's supplier and price from the newest purchase-order line for the same goods. The user
 * can change a supplier by typing a code, which CellEndEdit looks up, or through the "..." button;
 * getReturnUserCode writes a picked supplier into a given row, and CellEnter moves that button
 * onto the supplier cell and decides which cells are editable. Generating (button or Ctrl+S) ends
 * any edit, validates every row, writes an order master, its lines and request links per supplier,
 * and closes; on close the owning Buy_Request form rebinds.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Buy
{
    public partial class Buy_RequestToOrder : Form
    {
        /// <summary>
        /// Comma-separated request-line ids, set before the form is shown; initUpdate loads nothing
        /// when it is empty, and ToQuotedList strips spaces and single quotes around each id.
        /// </summary>
        public string ids = "";
        public Buy_RequestToOrder()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            init();
            initUpdate();
            // Rows come only from initUpdate; turning off AllowUserToAddRows after loading removes
            // the blank new-row, so the loops over Rows.Count in InsertOrUpdate see only loaded
            // lines.
            gv1.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Owner must be a Buy_Request: the cast throws for any other owner type, and a null owner
        /// fails at bind. Every close refreshes the owner, whether or not orders were generated.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            Buy_Request frm = (Buy_Request)this.Owner;
            frm.bind();
        }
        #region 初始化
        public void init()
        {

        }
        public void initUpdate()
        {
            if (ids != "")
            {
                // Left joins keep request lines whose master, goods or unit row is missing, with
                // empty name, spec or unit; lines of the most recently modified request masters
                // come first, and the first row supplies the main production plan number for every
                // order.
                string strSql = @"SELECT A.[编号]
                          ,A.[请购单号]
                          ,A.[货品编码]
                          ,C.货品名称
                          ,A.[请购数量]
                          ,C.规格
                          ,D.名称 as 单位
                          ,A.[计划到货日期],A.[截止到货日期],B.[主生产计划单号],A.[备注]
                      FROM [采购_请购单子表] as A
                      left join [采购_请购单主表] as B on A.请购单号 = B.请购单号
                      left join [生产_货品物料] as C on A.货品编码=C.货品编码 
                      left join [系统_基础类别] as D on C.单位=D.编号
                    where A.编号  in (" + ToQuotedList(ids.ToString())+@")
                    order by B.[最后修改日期] desc";

                DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                gv1.Rows.Clear();
                if (dt.Rows.Count != 0)
                {                   
                    // txtMainPlan is hidden; it only carries this value into the 主生产计划 field of
                    // each order master.
                    this.txtMainPlan.Text = dt.Rows[0]["主生产计划单号"].ToString();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int rowIndex = this.gv1.Rows.Add();

                        this.gv1.Rows[rowIndex].Cells["编号"].Value = dt.Rows[i]["编号"].ToString();
                        this.gv1.Rows[rowIndex].Cells["请购单号"].Value = dt.Rows[i]["请购单号"].ToString();
                        this.gv1.Rows[rowIndex].Cells["货品编码"].Value = dt.Rows[i]["货品编码"].ToString();
                        this.gv1.Rows[rowIndex].Cells["货品名称"].Value = dt.Rows[i]["货品名称"].ToString();
                        this.gv1.Rows[rowIndex].Cells["规格"].Value = dt.Rows[i]["规格"].ToString();
                        this.gv1.Rows[rowIndex].Cells["单位"].Value = dt.Rows[i]["单位"].ToString();
                        this.gv1.Rows[rowIndex].Cells["数量"].Value = dt.Rows[i]["请购数量"].ToString();
                        // The Tag keeps the requested quantity so CellEndEdit can restore it when
                        // a non-numeric quantity is entered.
                        this.gv1.Rows[rowIndex].Cells["数量"].Tag = dt.Rows[i]["请购数量"].ToString();
                        // Both dates must be present and parseable, since an empty value makes
                        // Convert.ToDateTime throw; only the date part is shown, in yyyy-MM-dd
                        // form.
                        this.gv1.Rows[rowIndex].Cells["计划到货日期"].Value = Convert.ToDateTime(dt.Rows[i]["计划到货日期"].ToString()).ToString("yyyy-MM-dd");
                        this.gv1.Rows[rowIndex].Cells["截止交货期"].Value = Convert.ToDateTime(dt.Rows[i]["截止到货日期"].ToString()).ToString("yyyy-MM-dd");                       

                        // Newest purchase-order line for the same goods, by highest line id,
                        // whatever its supplier; its supplier and price become the row's default.
                        strSql = @"select top 1 B.[供应商编码],C.[供应商名称],A.[单价]  from [采购_订单子表] as A 
                               left join [采购_订单主表] as B on A.[订单编号] = B.[订单编号] " + @"
                               left join [采购_供应商档案] as C on B.[供应商编码] = C.[供应商编码]
                                where A.[货品编码] = " + dt.Rows[i]["货品编码"].ToString().QuotedToDBStr() + @"  order by A.编号 desc ";
                        DataTable dt1 = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                        if (dt1.Rows.Count>0)
                        {
                            this.gv1.Rows[rowIndex].Cells["供应商编码"].Value = dt1.Rows[0]["供应商编码"].ToString();
                            this.gv1.Rows[rowIndex].Cells["供应商名称"].Value = dt1.Rows[0]["供应商名称"].ToString();
                            this.gv1.Rows[rowIndex].Cells["单价"].Value = dt1.Rows[0]["单价"].ToString();                            
                        }
                        else
                        {
                            // No purchase history: the supplier is left empty for the user to
                            // fill, and the price is 0.
                            this.gv1.Rows[rowIndex].Cells["供应商编码"].Value ="";
                            this.gv1.Rows[rowIndex].Cells["供应商名称"].Value = "";
                            this.gv1.Rows[rowIndex].Cells["单价"].Value = "0";
                        }
                        this.gv1.Rows[rowIndex].Cells["备注"].Value = dt.Rows[i]["备注"].ToString();

                    }
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// Builds the SQL IN list: each comma-separated part is trimmed of spaces and surrounding
        /// single quotes, empty parts are dropped, and each remaining id is passed through
        /// QuotedToDBStr. For example " 12, '15',," yields the two items 12 and 15, joined by a
        /// comma. If no part remains, the result is an empty string.
        /// </summary>
        private static string ToQuotedList(string list)
        {
            ArrayList items = new ArrayList();
            foreach (string part in list.Split(','))
            {
                string item = part.Trim().Trim('\'').Trim();
                if (item != "")
                {
                    items.Add(item.QuotedToDBStr());
                }
            }
            return string.Join(",", (string[])items.ToArray(typeof(string)));
        }
        #endregion
        #region 添加,修改按钮
        /// <summary>
        /// Returns 1 after writing orders, 0 when there are no rows or a row fails validation. All
        /// rows are checked before anything is written, so a warning leaves the database unchanged.
        /// ary collects distinct supplier codes in first-seen order; rows with suppliers S1, S2, S1
        /// give two orders, the first holding rows 0 and 2.
        /// </summary>
        private int InsertOrUpdate()
        {
            if(gv1.Rows.Count==0)
            {
                return 0;
            }
            ArrayList ary=new ArrayList();
            // Seeding with row 0's supplier puts it first; the loop below then skips it as a
            // duplicate.
            if(gv1.Rows[0].Cells["供应商编码"].Value!=null)
            {
                if (gv1.Rows[0].Cells["供应商编码"].Value.ToString() != "")
                {
                    ary.Add(gv1.Rows[0].Cells["供应商编码"].Value.ToString());                    
                }       
            }
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if(gv1.Rows[i].Cells["供应商编码"].Value==null)
                {
                    MessageBox.Show("请输入供应商!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                else if(gv1.Rows[i].Cells["供应商编码"].Value.ToString()=="")
                {
                    MessageBox.Show("请输入供应商!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                bool bl = false;
                for(int k=0;k<ary.Count;k++)
                {
                    if (ary[k].ToString() == gv1.Rows[i].Cells["供应商编码"].Value.ToString())
                    {
                        bl = true;
                        break;
                    }
                }
                if(bl==false)
                {
                    string sen = gv1.Rows[i].Cells["供应商编码"].Value.ToString();
                    ary.Add(sen);
                }     
                if(gv1.Rows[i].Cells["单价"].Value==null)
                {
                    MessageBox.Show("请输入单价!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                else if (gv1.Rows[i].Cells["单价"].Value.ToString() == "")
                {
                    MessageBox.Show("请输入单价!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
            }
            string sql = "";
            // Each supplier gets its own order code and its own database calls, so an exception
            // for a later supplier leaves the orders already written for earlier suppliers in
            // place.
            for (int i = 0; i < ary.Count; i++)
            {
                sql="";
                string sup = ary[i].ToString();
                string orCode = DbHelperSQL. getOrderCode1("采购订单", System.DateTime.Now);

                for (int j = 0; j < gv1.Rows.Count; j++)
                {
                    if (gv1.Rows[j].Cells["供应商编码"].Value.ToString() == sup)
                    {                      
                        // One order line per grid row of this supplier: quantity, dates, price and
                        // remark come from the grid, 备损 is empty, and the request-line id goes
                        // into 请购编号 so the link table can be filled below.
                        string sen1 = @" INSERT INTO [采购_订单子表]
                                           ([订单编号]
                                           ,[货品编码]
                                           ,[采购数量]
                                           ,[截止交货期]
                                           ,[备损]
                                           ,[单价]
                                           ,[计划到货日期]
                                           ,[备注],[请购编号])
                                     VALUES
                                           ("+orCode.QuotedToDBStr()+@"
                                           ,"+ gv1.Rows[j].Cells["货品编码"].Value.ToString().QuotedToDBStr() +@"
                                            ,"+ gv1.Rows[j].Cells["数量"].Value.ToString().QuotedToDBStr() +@"
                                            ,"+ gv1.Rows[j].Cells["截止交货期"].Value.ToString().QuotedToDBStr() +@"
                                           ,"+ "".QuotedToDBStr() +@"
                                            ,"+ gv1.Rows[j].Cells["单价"].Value.ToString().QuotedToDBStr() +@"
                                            ,"+ gv1.Rows[j].Cells["计划到货日期"].Value.ToString().QuotedToDBStr() +@"
                                          ,"+ gv1.Rows[j].Cells["备注"].Value.ToString().QuotedToDBStr() +","+gv1.Rows[j].Cells["编号"].Value.ToString().QuotedToDBStr()+" )";
                        sql += sen1;

                    }
                }
               
                // Order master with fixed defaults (currency, rate, freight and shipping 0, tax
                // included 1, tax rate 17, source 请购单, audit status 0); creator and purchaser are
                // both the logged-in card number.
                string  sen = @" INSERT INTO [采购_订单主表]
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
                               ,[最后修改日期],[采购员],[主生产计划])
                         VALUES
                               ("+orCode.QuotedToDBStr() +@"
                               ,"+sup.QuotedToDBStr() +@"
                                ,"+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").QuotedToDBStr() +@"
                                ,"+0.QuotedToDBStr() +@"
                                ,"+0.QuotedToDBStr() +@"
                                ,"+0.QuotedToDBStr() +@"
                                ,"+"1".QuotedToDBStr() +@"
                                ,"+"17".QuotedToDBStr() +@"
                               ,"+0.QuotedToDBStr() +@"
                               ,"+"".QuotedToDBStr() +@"
                                ,"+"".QuotedToDBStr() +@"
                                ,"+"".QuotedToDBStr() +@"
                                ,"+"请购单".QuotedToDBStr() +@"
            
                                 ,"+frmLogin.loginCardNo.QuotedToDBStr()+@"
                               ,"+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").QuotedToDBStr() +@"
                               ,0
                              ,"+ System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").QuotedToDBStr()+@"
                              ,"+ frmLogin.loginCardNo.QuotedToDBStr()+@","+ this.txtMainPlan.Text.QuotedToDBStr()+"  )";
                sql += sen;

                // The lines and the master go to the database as one batch string.
                DbHelperSQL.ExecuteNonQuery(sql);

                // Runs after the batch because it copies the just-inserted lines of this order
                // code: each line's id and its request-line id become one link row.
                DbHelperSQL.ExecuteNonQuery(@" insert into [采购_关系_请购采购]([采购编号],[请购编号]) SELECT [编号] ,[请购编号]  FROM [采购_订单子表] where 订单编号="+orCode.QuotedToDBStr()+" ");
            }
            return 1;
        }

       
        #endregion

        private void button2_Click(object sender, EventArgs e)
        {
            // Ends any open edit so the last typed value is in its cell and CellEndEdit has
            // checked it before InsertOrUpdate reads the grid; the form closes only when orders
            // were written.
            gv1.EndEdit();
            if (InsertOrUpdate()> 0)
            {
                this.Close();
            }
        }
     

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

      

        /// <summary>
        /// KeyPreview is on, so these shortcuts work while the grid has focus: Ctrl+S generates
        /// just as the button does, Ctrl+F4 closes.
        /// </summary>
        private void Buy_SupplierSingle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.S)
                {
                    button2_Click(null, null);
                }
                if (e.KeyCode == Keys.F4)
                {
                    this.Close();
                }
            }
        }

        #region 选择供应商
        /// <summary>
        /// Runs on every cell entry: hides the "..." picker button, then for the supplier column
        /// unlocks the cell and shows the button on its right edge; for price, date and remark
        /// columns the cell is editable only when the row's supplier value is not null. The button
        /// is added to the grid's own controls so the cell rectangle coordinates apply to it. Any
        /// exception is ignored, keeping whatever state was set before it.
        /// </summary>
        private void gv1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {          
            try
            {
                this.btnShow.Visible = false;
                if (gv1.CurrentCell.OwningColumn.Name == "供应商编码")
                {
                    gv1.CurrentCell.ReadOnly = false;
                    this.btnShow.Visible = true;
                    // The button is 26 pixels wide, so Right - 26 keeps it inside the cell.
                    this.btnShow.Left = gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Right - 26;
                    this.btnShow.Top = gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    gv1.Controls.Add(this.btnShow);

                }
                else if(gv1.CurrentCell.OwningColumn.Name == "单价"|| gv1.CurrentCell.OwningColumn.Name == "起始交货期" || gv1.CurrentCell.OwningColumn.Name == "截止交货期" || gv1.CurrentCell.OwningColumn.Name == "备注")
                {

                    if (gv1.CurrentRow.Cells["供应商编码"].Value != null)
                    {
                        gv1.CurrentCell.ReadOnly = false;
                    }
                    else
                    {
                        gv1.CurrentCell.ReadOnly = true;
                    }
                    this.btnShow.Visible = false;
                }
                // Mono keeps a read-only column's cells locked though a cell is unlocked here
                // (.NET opens the column and locks its other cells): open it for that cell.
                if (!gv1.CurrentCell.ReadOnly) gv1.CurrentCell.OwningColumn.ReadOnly = false;
            }
            catch {
            }
            
        }

        /// <summary>
        /// Checks or completes a cell after editing, keyed by column index, which follows the
        /// designer's column order: 6 quantity, 7 and 8 dates, 9 supplier code, 11 price. Adding or
        /// reordering columns shifts these indexes.
        /// </summary>
        private void gv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }
            string cellValue = gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            switch (e.ColumnIndex)
            {
                case 9:
                    {
                        // Looks the typed supplier up in the supplier file; the price comes from
                        // the newest order line of this goods only when that line's supplier is
                        // the typed one. Example: if the newest line is from S1 at 5.2, typing S1
                        // gives 5.2 and typing S2 gives 0.
                        string strSql = @"SELECT A.[供应商编码]
                        ,A.[供应商名称]
                        ,B.[单价]
                        ,B.[损耗率]
                        FROM [采购_供应商档案] as A 
                        left join 
                        (select  top 1 C.供应商编码,D.单价,D.损耗率 from [采购_订单子表] as D inner join [采购_订单主表] as C on D.订单编号=C.订单编号 where D.[货品编码] = " + gv1.Rows[e.RowIndex].Cells["货品编码"].Value.ToString().QuotedToDBStr() + @" order by d.编号 desc ) as B
                        on B.供应商编码=A.供应商编码
                    where A.[供应商编码]=" + cellValue.QuotedToDBStr() + " ";
                        DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                        if (dt.Rows.Count != 0)
                        {
                            gv1.Rows[e.RowIndex].Cells["供应商编码"].Value = dt.Rows[0]["供应商编码"].ToString();
                            gv1.Rows[e.RowIndex].Cells["供应商名称"].Value = dt.Rows[0]["供应商名称"].ToString();
                            if (dt.Rows[0]["单价"].ToString() == "")
                            {
                                gv1.Rows[e.RowIndex].Cells["单价"].Value = "0";
                            }
                            else
                            {
                                gv1.Rows[e.RowIndex].Cells["单价"].Value = dt.Rows[0]["单价"].ToString();
                            }
                        }
                        else
                        {
                            // Unknown code: the supplier cell is cleared, which InsertOrUpdate
                            // then rejects.
                            gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                            gv1.Rows[e.RowIndex].Cells["供应商名称"].Value = "";
                            gv1.Rows[e.RowIndex].Cells["单价"].Value = "0";
                        }
                        dt.Dispose();
                        break;
                    }
                case 6:
                    if (!DbHelperSQL.IsFloatNum(cellValue))
                    {
                        // Restores the requested quantity that initUpdate saved in the Tag.
                        gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Convert.ToString(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag);
                    }
                    break;
                case 11:
                    if (!DbHelperSQL.IsFloatNum(cellValue))
                    {
                        // A non-numeric price becomes 0.
                        gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                    }
                    break;
                case 7:
                case 8:
                    if (!DbHelperSQL.IsDateNum(cellValue))
                    {
                        // An invalid date becomes today's date in yyyy-MM-dd form.
                        gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = System.DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    break;
            }
        }

        /// <summary>
        /// Commits each change as soon as the cell becomes dirty, so the cell's Value holds the
        /// edited text without waiting for the user to leave the cell.
        /// </summary>
        private void gv1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gv1.IsCurrentCellDirty)
            {
                gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Opens the supplier picker modally for the current row's goods, passing this form as
        /// Owner and the row index as a string, the same form of index that getReturnUserCode
        /// takes. Nothing opens when the goods code is empty.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentCell != null && gv1.CurrentRow.Cells["货品编码"].Value.ToString() != "")
            {
                frmSuppliersInfo frm = new frmSuppliersInfo();
                frm.goodsid = gv1.CurrentRow.Cells["货品编码"].Value.ToString();
                frm.Owner = this;
                frm.currentRowIndex = gv1.CurrentRow.Index.ToString();
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Writes a picked supplier into the row at currentRowIndex, replaces dj with the newest
        /// price of this goods from that supplier (0 when none), and moves to the next row's
        /// supplier cell. The price query reads the goods code from CurrentRow, so CurrentRow must
        /// still be the row at currentRowIndex.
        /// </summary>
        public void getReturnUserCode(string currentRowIndex, string supCode,string supName,string dj,string bsl)
        {
            // Mono keeps the supplier cell in edit under the picker, and ending that edit later
            // writes the editor's old text back over the pick: end it before the pick is set.
            gv1.EndEdit();
            gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["供应商编码"].Value = supCode;
            gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["供应商名称"].Value = supName;


            string strSql = @"select top 1 A.[单价] from [采购_订单子表] as A 
                               left join [采购_订单主表] as B on A.[订单编号] = B.[订单编号] " + @"
                               left join [采购_供应商档案] as C on B.[供应商编码] = C.[供应商编码]
                                where A.[货品编码] = " + gv1.CurrentRow.Cells["货品编码"].Value.ToString().QuotedToDBStr() + @" and B.[供应商编码]="+supCode.QuotedToDBStr()+@"   order by A.编号 desc ";
            dj = DbHelperSQL.ExecuteScalar(strSql);
            if(dj=="")
            {
                dj = "0";
            }
            gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["单价"].Value = dj;

            // On the last row the current cell stays put; otherwise setting CurrentCell fires
            // CellEnter, which moves the picker button to the next row.
            if (Convert.ToInt32(currentRowIndex) < gv1.Rows.Count - 1)
            {
                gv1.CurrentCell = gv1.Rows[Convert.ToInt32(currentRowIndex) + 1].Cells["供应商编码"];
            }
        }

        #endregion
    }
}
