/*
 * Edits the child-material list of one parent item (currentHp) under one plan number (jhdh) and
 * plan type (jhlx), showing each child's needed, issued and remaining quantities in gv1. The
 * caller sets the public fields before the form loads. Load binds the warehouse list and then
 * calls bindFrom. bindFrom shows the rows saved in 生产_子料用量; if there are none, it expands the
 * parent's relations through InsertGV into a per-user temp table and totals them. Rows are filled
 * by typing a code, or through the frmGoodsInfo picker and getReturnUserCode; saving replaces
 * every saved row for the key. The previous and next buttons step through parallel lists and
 * rebind, and the print button builds a report from the 入库倒冲 rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using WindowsFormsApplication1.Common;
using WindowsFormsApplication1.Report;

namespace WindowsFormsApplication1.Product
{
    public partial class SC_WWSonList2 : Form
    {
        public string QueryTJ = "";
        /// <summary>
        /// Plan number, used as 计划单号 in every lookup and in save; the previous and next buttons
        /// replace it with the stepped record's value.
        /// </summary>
        public string jhdh = "";
        /// <summary>
        /// Save is disabled on load when this is "0" and enabled for any other value; for 排产 plans
        /// bindFrom then overrides that choice.
        /// </summary>
        public string ifSH = "0";
        /// <summary>
        /// Plan type: written to 类型 on save, and compared with "排产" to decide save enablement and
        /// which order number the print uses.
        /// </summary>
        public string jhlx = "";
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// obj, objSX, objSL and objJHDH are read as parallel lists: index i in each gives the item
        /// code, sequence, quantity and plan number of one record.
        /// </summary>
        public ArrayList obj;
        public ArrayList objSX;
        public ArrayList objSL;
        public ArrayList objJHDH;
        /// <summary>
        /// Parent item whose children are listed. Several methods call ToString on it, so it must
        /// be set before the form loads.
        /// </summary>
        public string currentHp;
        /// <summary>
        /// Sequence of the current record, as a string; it is matched against objSX, and the bound
        /// checks compare it with "0" and with obj.Count-1.
        /// </summary>
        public string currentHpSX;
        public string currentHPSL;

        public SC_WWSonList2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void frmCorp_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Order matters: the combo is bound and the label filled first, then save is enabled from
        /// ifSH, and bindFrom runs last because it may change btnSave again.
        /// </summary>
        private void frmCorp_Load(object sender, EventArgs e)
        {
            string strSql = @"  SELECT [仓库编码],[仓库名称] FROM [系统_仓库资料] order by 对应部门  desc   ";
            DbHelperSQL.BindDropOther(strSql, cmbCW, "仓库名称", "仓库编码");

            // The name is read only for the label; if no item matches, the brackets show whatever
            // ExecuteScalar returns.
            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]";
            if (ifSH == "0")
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
            bindFrom();
        }

        /// <summary>
        /// Rebuilds gv1 from scratch. Clearing the rows first means any unsaved edits are dropped
        /// whenever this runs, including after a step to another record.
        /// </summary>
        public void bindFrom()
        {
            gv1.Rows.Clear();

            // For 排产 plans, save is enabled only when 审核状态 of the plan-control row is "1"; this
            // check runs on every rebind, after Load has applied ifSH.
            if (jhlx == "排产")
            {
                if (DbHelperSQL.ExecuteScalar("SELECT [审核状态] FROM [人事_工资_排产控制] where [排产计划单号]='" + SqlText(jhdh) + "'") == "1")
                {
                    btnSave.Enabled = true;
                }
                else
                {
                    btnSave.Enabled = false;
                }
            }

            string strSql = "";
            // j and m hold the base and basis usage shown in columns 基本用量 and 基础用量; each falls
            // back to "1".
            string j = "1";
            string m = "1";

            // Saved rows for this type, plan and parent. The query joins the item view for name,
            // spec and stock; the warehouse table for the 仓位 name; the relation table for 数量 and
            // 基础数量, each defaulting to 1; and the issued quantities from the 领料子表 view summed per
            // plan and item, defaulting to 0.
            strSql = @"  SELECT A.[货品编码],B.货品名称,B.规格,A.仓位 as 仓位编码,c.[仓库名称] as 入库仓位,A.[供应类型] as [供应方式],b.单位,B.现存量
       
                      ,A.[数量]
                      ,A.[计划单号]
                      ,A.[类型],A.父货品编码,isnull(d.数量,1) as 基本数量,isnull(d.基础数量,1) as 基础数量,isnull(e.数量,0) as 领用数量 
                FROM [生产_子料用量] A  left join [View_生产_货品信息] B on A.货品编码=B.货品编码 
                    left join [系统_仓库资料] c on a.仓位=c.[仓库编码]

left join [生产_货品关系] d on a.父货品编码=d.父货品编码 and a.货品编码=d.子货品编码

left join (select sum(数量) as 数量,计划单号,货品编码 from [View_库存_领料子表] group by 计划单号,货品编码)   e on a.计划单号=e.计划单号 and a.货品编码=e.货品编码



                where A.类型='" + SqlText(jhlx) + "' and A.计划单号='" + SqlText(jhdh) + "'  and A.父货品编码='" + SqlText(currentHp.ToString()) + "' ";

            System.Data.DataTable dt1 = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];

            //如果没有已保存的数据  就按货品关系展开
            if (dt1.Rows.Count == 0)
            {
                // The first-time path. The temp rows for this login are deleted first so that an
                // earlier expansion does not add into the totals; InsertGV then writes the scaled
                // child quantities.
                lblZB.Text = "保存状态:从未保存";
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时_领料委外选择货品] where [用户名]='" + SqlText(frmLogin.loginCardNo.ToString()) + "'  ");
                this.InsertGV(currentHp, Convert.ToDouble(currentHPSL));

                // Grouping by 货品编码 sums a child reached along several paths. For example, 2 direct
                // and 3 through a 虚拟件 appear as one row with 需领 5.
                strSql = "select a.货品编码,a.数量 as 需领,b.货品名称,b.规格,B.[入库仓位],B.[供应方式],b.单位,b.现存量,B.仓位编码  from ( SELECT [货品编码]  ,isnull(sum([数量]),0) as 数量  FROM [temp_临时_领料委外选择货品]  where 用户名='" + SqlText(frmLogin.loginCardNo.ToString()) + "' group by 货品编码 ) a left join [View_生产_货品信息] b on a.货品编码=b.货品编码 ";
                System.Data.DataTable dt11 = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                for (int i = 0; i < dt11.Rows.Count; i++)
                {
                    // The relation is looked up against currentHp directly. A child reached only
                    // through a 虚拟件 has no such row, so the empty result turns into 1.
                    j = DbHelperSQL.ExecuteScalar("SELECT isnull(数量,1) as 基本数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(dt11.Rows[i]["货品编码"].ToString()) + "' ");
                    m = DbHelperSQL.ExecuteScalar("SELECT isnull([基础数量],1) as 基础数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(dt11.Rows[i]["货品编码"].ToString()) + "' ");

                    if (j == "")
                    {
                        j = "1";
                    }
                    if (m == "")
                    {
                        m = "1";
                    }

                    // Values follow the column order of gv1: code, name, spec, 仓位 name, 供应类型, 单位,
                    // 基本用量, 基础用量, 需领, 已领 fixed at "0", 未领 equal to 需领, 现存量, and the hidden 仓位编码.
                    gv1.Rows.Add(dt11.Rows[i]["货品编码"].ToString(), dt11.Rows[i]["货品名称"].ToString(), dt11.Rows[i]["规格"].ToString(), dt11.Rows[i]["入库仓位"].ToString(), dt11.Rows[i]["供应方式"].ToString(), dt11.Rows[i]["单位"].ToString(), j, m, dt11.Rows[i]["需领"].ToString(), "0", dt11.Rows[i]["需领"].ToString(), dt11.Rows[i]["现存量"].ToString(), dt11.Rows[i]["仓位编码"].ToString());
                }
                dt11.Dispose();
            }
            else//从已保存的数据取
            {
                // The saved path. 需领 is the saved 数量, 已领 is the summed 领用数量, and 未领 is their
                // difference; for example 数量 10 and 领用 4 show 未领 6.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    j = dt1.Rows[i]["基本数量"].ToString();
                    m = dt1.Rows[i]["基础数量"].ToString();

                    if (j == "")
                    {
                        j = "1";
                    }
                    if (m == "")
                    {
                        m = "1";
                    }
                    string tw = "0";
                    tw = dt1.Rows[i]["领用数量"].ToString();
                    gv1.Rows.Add(dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["货品名称"].ToString(), dt1.Rows[i]["规格"].ToString(), dt1.Rows[i]["入库仓位"].ToString(), dt1.Rows[i]["供应方式"].ToString(), dt1.Rows[i]["单位"].ToString(), j, m, dt1.Rows[i]["数量"].ToString(), tw, Convert.ToDouble(dt1.Rows[i]["数量"].ToString()) - Convert.ToDouble(tw), dt1.Rows[i]["现存量"].ToString(), dt1.Rows[i]["仓位编码"].ToString());
                }
            }
            dt1.Dispose();
        }

        /// <summary>
        /// Expands hpCode's relations in 顺序 order, scaling syNum by 数量/基础数量 (basis 1 when null).
        /// For example, parent quantity 10 with 数量 3 and 基础数量 2 gives 1.5 per unit, so 15 is
        /// inserted. A 虚拟件 child is not inserted; it recurses with its own scaled quantity, so its
        /// children multiply through. For example, 10 × 2 for the 虚拟件, then 0.5 for its child,
        /// inserts 10.
        /// </summary>
        private void InsertGV(string hpCode, double syNum)
        {
            string strSql = @" SELECT a.[子货品编码],b.货品名称,b.规格
                      ,a.[数量]/ isnull(a.[基础数量],1) as 使用数量,b.[领料方式],b.[生产形式]
                      FROM [生产_货品关系]  a left join 生产_货品物料 b on a.子货品编码=b.货品编码
                     where 父货品编码='" + SqlText(hpCode) + "' order by 顺序 ";
            System.Data.DataTable dt1 = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // The test uses the child's 领料方式. A child with no record in 生产_货品物料 gets an empty
                // value from the left join and is inserted like an ordinary part.
                if (dt1.Rows[i]["领料方式"].ToString() != "虚拟件")
                {
                    double num = syNum * Convert.ToDouble(dt1.Rows[i]["使用数量"].ToString());
                    // The scaled quantity is stored as is, so fractional quantities such as 2.5
                    // are kept.
                    DbHelperSQL.ExecuteNonQuery(" insert into [temp_临时_领料委外选择货品]   ([货品编码] ,[数量],[用户名] ) values ('" + SqlText(dt1.Rows[i]["子货品编码"].ToString()) + "','" + num + "','" + SqlText(frmLogin.loginCardNo.ToString()) + "') ");
                }
                else
                {
                    this.InsertGV(dt1.Rows[i]["子货品编码"].ToString(), syNum * Convert.ToDouble(dt1.Rows[i]["使用数量"].ToString()));
                }
            }
            dt1.Dispose();
        }

        /// <summary>
        /// Steps to the previous record. Sequence "0" counts as the first record; otherwise the
        /// entries at the index before the matching objSX are loaded. The label and grid are then
        /// rebuilt, without saving the current grid first.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)//上一笔
        {
            if (currentHpSX == "0")
            {
                return;
            }
            for (int i = 0; i < obj.Count; i++)
            {
                if (currentHpSX == objSX[i].ToString())
                {
                    currentHp = obj[i - 1].ToString();
                    currentHpSX = objSX[i - 1].ToString();
                    currentHPSL = objSL[i - 1].ToString();
                    jhdh = objJHDH[i - 1].ToString();
                    break;
                }
            }
            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]";
            bindFrom();
        }

        private void button4_Click(object sender, EventArgs e)//下一笔
        {
            // This treats the last record as the one whose sequence equals obj.Count-1, so both
            // bound checks hold only when objSX values are the positions "0" to "n-1".
            if (currentHpSX == Convert.ToString(obj.Count - 1).ToString())
            {
                return;
            }
            for (int i = 0; i < obj.Count; i++)
            {
                if (currentHpSX == objSX[i].ToString())
                {
                    currentHp = obj[i + 1].ToString();
                    currentHpSX = objSX[i + 1].ToString();
                    currentHPSL = objSL[i + 1].ToString();
                    jhdh = objJHDH[i + 1].ToString();
                    break;
                }
            }
            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]";
            bindFrom();
        }

        //流程按钮
        private void button1_Click(object sender, EventArgs e)//保存
        {
            string strSql;

            strSql = @"   delete FROM [生产_子料用量] where 类型='" + SqlText(jhlx) + "' and 计划单号='" + SqlText(jhdh) + "' and 父货品编码='" + SqlText(currentHp) + "' ";
            DbHelperSQL.ExecuteNonQuery(strSql);
            strSql = "";
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                // The empty new-row placeholder has a null code, so this check leaves it out along
                // with rows whose code was cleared.
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                {
                    strSql = strSql + @" insert into [生产_子料用量] ([货品编码]
                      ,[货品名称]
                      ,[数量]
                      ,[计划单号]
                      ,[类型],父货品编码,[仓位],[供应类型]) values ('" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "','','" + SqlText(gv1.Rows[i].Cells["需领"].Value.ToString()) + "','" + SqlText(jhdh) + "','" + SqlText(jhlx) + "','" + SqlText(currentHp) + "','" + SqlText(gv1.Rows[i].Cells["仓位编码"].Value.ToString()) + "','" + SqlText(gv1.Rows[i].Cells["供应类型"].Value.ToString()) + "')";
                }
            }


            // The success message appears only when the batch reports more than zero affected
            // rows.
            if (DbHelperSQL.ExecuteNonQuery(strSql) > 0)
            {
                MessageBox.Show("保存成功!");
            }
        }

        /// <summary>
        /// Columns are read-only by design; this handler unlocks the code cell and the two usage
        /// cells when one is entered. The do/while(false) only groups the checks, and any
        /// exception, for example with no current cell, is ignored.
        /// </summary>
        private void gv1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                do
                {
                    btnShow.Visible = false;//需出现按钮的表
                    if (gv1.CurrentCell.OwningColumn.Name == "货品编码")//货品基本信息
                    {
                        gv1.CurrentCell.ReadOnly = false;

                        btnShow.Visible = true;
                        // The button is 26 px wide, so subtracting 26 from the cell's right edge
                        // puts it flush inside the cell.
                        btnShow.Left = this.gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Right - 26;
                        btnShow.Top = this.gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                        // Adding the button to the grid's controls makes the grid its parent,
                        // which is needed because GetCellDisplayRectangle returns grid-relative
                        // coordinates.
                        gv1.Controls.Add(btnShow);
                    }
                    if (gv1.CurrentCell.OwningColumn.Name == "基本用量" || gv1.CurrentCell.OwningColumn.Name == "基础用量")
                    {
                        gv1.CurrentCell.ReadOnly = false;
                    }
                } while (false);
                // Mono keeps a read-only column's cells locked though a cell is unlocked here
                // (.NET opens the column and locks its other cells): open it for that cell.
                if (!gv1.CurrentCell.ReadOnly) gv1.CurrentCell.OwningColumn.ReadOnly = false;
            }
            catch { }
        }

        private void gv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                // The cases are column indexes from the AddRange order: 0 is 货品编码, and 6 and 7 are
                // 基本用量 and 基础用量. Reordering the columns changes which case runs.
                switch (e.ColumnIndex)
                {
                    case 0://填写商品编码时,自动填入该商品的其他资料
                        string strSql = @" SELECT [编号]
                                  ,[货品编码]
                                  ,[货品名称]
                                  ,[规格]
                                  ,[单位]
                                  ,[货品类型编码]
                                  ,[货品类型名称]
                                  ,[货品类型]
                                  ,[生产形式]
                                  ,[备注]
                                  ,[是否采购]
                                  ,[是否销售]
                                  ,[是否委外]
                                  ,[是否自制]
                                  ,[供应方式]
                                  ,[仓位编码]
                                  ,[入库仓位]
                                  ,[倒冲部门]
                                  ,[生产车间]
                                  ,[现存量]
                                  ,[采购总数]
                                  ,[退货总数]
                                  ,[到货总数]
                                  ,[采购未回]
                                  ,[需领数量]
                                  ,[已领数量]
                                  ,[可用库存]
                              FROM [View_生产_货品信息]  where 货品编码='" + SqlText(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) + @"'  ";

                        // Codes already in other rows are excluded from the lookup. For example,
                        // with rows A and B, typing A in a third row finds nothing and the row is
                        // blanked.
                        string hpcode = "";
                        for (int i = 0; i < gv1.Rows.Count; i++)
                        {
                            if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "" && gv1.Rows[i] != gv1.CurrentRow)
                            {
                                hpcode = hpcode + "'" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "',";
                            }
                        }

                        if (hpcode != "")
                        {
                            // Strips the trailing comma from the quoted list, so 'A','B', becomes
                            // 'A','B'.
                            hpcode = hpcode.Substring(0, hpcode.Length - 1);
                        }
                        if (hpcode != "")
                        {
                            strSql = strSql + "  and 货品编码 not in (" + hpcode + ") ";
                        }

                        System.Data.DataTable myData = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                        if (myData.Rows.Count != 0)
                        {
                            string j = "1";
                            string m = "1";
                            // The usage comes from the relation with currentHp, and each value
                            // falls back to "1" when there is no relation row.
                            j = DbHelperSQL.ExecuteScalar("SELECT isnull(数量,1) as 基本数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(myData.Rows[0]["货品编码"].ToString()) + "' ");
                            m = DbHelperSQL.ExecuteScalar("SELECT isnull([基础数量],1) as 基础数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(myData.Rows[0]["货品编码"].ToString()) + "' ");

                            if (j == "")
                            {
                                j = "1";
                            }
                            if (m == "")
                            {
                                m = "1";
                            }

                            string tw;
                            // The issued amount here is summed from the 库存_领料子表 table for this
                            // plan, defaulting to 0.
                            tw = DbHelperSQL.ExecuteScalar("  SELECT isnull(sum([数量]),0) as 数量 FROM [库存_领料子表] where 计划单号='" + SqlText(jhdh) + "' and 货品编码='" + SqlText(myData.Rows[0]["货品编码"].ToString()) + "' ");
                            // 需领 is the parent quantity × base / basis; for example 10 × 3 / 2
                            // gives "15".
                            string p = Convert.ToString(Convert.ToDouble(currentHPSL) * Convert.ToDouble(j) / Convert.ToDouble(m));

                            gv1.Rows[e.RowIndex].Cells["货品编码"].Value = myData.Rows[0]["货品编码"].ToString();
                            gv1.Rows[e.RowIndex].Cells["货品名称"].Value = myData.Rows[0]["货品名称"].ToString();
                            gv1.Rows[e.RowIndex].Cells["规格"].Value = myData.Rows[0]["规格"].ToString();
                            gv1.Rows[e.RowIndex].Cells["仓位"].Value = myData.Rows[0]["入库仓位"].ToString();
                            gv1.Rows[e.RowIndex].Cells["仓位编码"].Value = myData.Rows[0]["仓位编码"].ToString();
                            gv1.Rows[e.RowIndex].Cells["供应类型"].Value = myData.Rows[0]["供应方式"].ToString();
                            gv1.Rows[e.RowIndex].Cells["单位"].Value = myData.Rows[0]["单位"].ToString();
                            gv1.Rows[e.RowIndex].Cells["基本用量"].Value = j;
                            gv1.Rows[e.RowIndex].Cells["基础用量"].Value = m;

                            gv1.Rows[e.RowIndex].Cells["需领"].Value = p;
                            gv1.Rows[e.RowIndex].Cells["已领"].Value = tw;
                            gv1.Rows[e.RowIndex].Cells["未领"].Value = Convert.ToDouble(p) - Convert.ToDouble(tw);
                            gv1.Rows[e.RowIndex].Cells["现存量"].Value = myData.Rows[0]["现存量"].ToString();
                        }
                        else
                        {
                            // When there is no match, only these five cells are blanked; the other
                            // cells of the row keep their values.
                            gv1.Rows[e.RowIndex].Cells["货品编码"].Value = "";
                            gv1.Rows[e.RowIndex].Cells["货品名称"].Value = "";
                            gv1.Rows[e.RowIndex].Cells["规格"].Value = "";
                            gv1.Rows[e.RowIndex].Cells["需领"].Value = "";
                            gv1.Rows[e.RowIndex].Cells["现存量"].Value = "";
                        }
                        myData.Dispose();
                        break;
                    case 6://修改基本用量时,重新计算需领
                    case 7://修改基础用量时,重新计算需领
                        // Non-numeric usage is reset to "1" before the recompute. 需领 then becomes
                        // base / basis × parent quantity with two decimals, so 3 / 2 × 10 gives
                        // "15.00".
                        if (!DbHelperSQL.IsFloatNum(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))//用量不是数字时
                        {
                            gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                        }
                        gv1.Rows[e.RowIndex].Cells["需领"].Value = Convert.ToDouble(Convert.ToDouble(gv1.Rows[e.RowIndex].Cells["基本用量"].Value.ToString()) / Convert.ToDouble(gv1.Rows[e.RowIndex].Cells["基础用量"].Value.ToString()) * Convert.ToDouble(currentHPSL)).ToString("0.00");
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the item picker for the current row. The picker gets the row index as a string and
        /// a filter that excludes every code already in the grid, including the current row's code.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentCell != null)
            {
                frmGoodsInfo child1 = new frmGoodsInfo();
                child1.WindowState = FormWindowState.Normal;
                child1.currentRowIndex = gv1.CurrentCell.RowIndex.ToString();

                #region 获取其它行数据
                string hpcode = "";
                for (int i = 0; i < gv1.Rows.Count; i++)
                {
                    if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                    {
                        hpcode = hpcode + "'" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "',";
                    }
                }

                if (hpcode != "")
                {
                    hpcode = hpcode.Substring(0, hpcode.Length - 1);
                }
                if (hpcode != "")
                {
                    child1.whereStr = "  and A.货品编码 not in (" + hpcode + ") ";
                }
                #endregion

                // The picker gets this form as Owner and opens modally, so control returns here
                // only after it closes.
                child1.Owner = this;
                child1.ShowDialog(MdiParent);
            }
        }
        /// <summary>
        /// Fills row currentRowIndex with item hpCode, or appends a row. Add-row mode is turned off
        /// while this runs so the placeholder row does not count. For example, with three data
        /// rows, a pick from the placeholder at index 3 sees Count 3, so 3 &gt;= 3 and a row is
        /// appended. Turning add-row mode back on brings back a placeholder at index 4, which
        /// becomes the current row.
        /// </summary>
        public void getReturnUserCode(string currentRowIndex, string hpCode)
        {
            gv1.AllowUserToAddRows = false;
            string j = "1";
            string m = "1";

            string strSql = @" SELECT [编号]
                                  ,[货品编码]
                                  ,[货品名称]
                                  ,[规格]
                                  ,[单位]
                                  ,[货品类型编码]
                                  ,[货品类型名称]
                                  ,[货品类型]
                                  ,[生产形式]
                                  ,[备注]
                                  ,[是否采购]
                                  ,[是否销售]
                                  ,[是否委外]
                                  ,[是否自制]
                                  ,[供应方式]
                                  ,[仓位编码]
                                  ,[入库仓位]
                                  ,[倒冲部门]
                                  ,[生产车间]
                                  ,[现存量]
                                  ,[采购总数]
                                  ,[退货总数]
                                  ,[到货总数]
                                  ,[采购未回]
                                  ,[需领数量]
                                  ,[已领数量]
                                  ,[可用库存]
                              FROM [View_生产_货品信息]  where 货品编码='" + SqlText(hpCode) + "'  ";

            System.Data.DataTable myData = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            if (myData.Rows.Count != 0)
            {
                string tw, p;
                // Base and basis are looked up against currentHp, as in CellEndEdit, and fall back
                // to "1" when empty.
                j = DbHelperSQL.ExecuteScalar("SELECT isnull(数量,1) as 基本数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(hpCode) + "' ");
                m = DbHelperSQL.ExecuteScalar("SELECT isnull([基础数量],1) as 基础数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(hpCode) + "' ");

                if (j == "")
                {
                    j = "1";
                }
                if (m == "")
                {
                    m = "1";
                }

                tw = DbHelperSQL.ExecuteScalar("  SELECT isnull(sum([数量]),0) as 数量 FROM [库存_领料子表] where 计划单号='" + SqlText(jhdh) + "' and 货品编码='" + SqlText(hpCode) + "' ");
                p = Convert.ToString(Convert.ToDouble(currentHPSL) * Convert.ToDouble(j) / Convert.ToDouble(m));
                

                // In an empty grid, the line gets 需领 and 未领 of the computed quantity.
                if (gv1.Rows.Count == 0)
                {
                    gv1.Rows.Add(myData.Rows[0]["货品编码"].ToString(), myData.Rows[0]["货品名称"].ToString(), myData.Rows[0]["规格"].ToString(), myData.Rows[0]["入库仓位"].ToString(), myData.Rows[0]["供应方式"].ToString(), myData.Rows[0]["单位"].ToString(), j, m, p, "0", p, myData.Rows[0]["现存量"].ToString(), myData.Rows[0]["仓位编码"].ToString());
                }
                else if (Convert.ToInt32(currentRowIndex) >= gv1.Rows.Count)
                {
                    // An index at or past the last data row, such as the former placeholder,
                    // appends a new line with 已领 "0" and 未领 equal to 需领.
                    gv1.Rows.Add(myData.Rows[0]["货品编码"].ToString(), myData.Rows[0]["货品名称"].ToString(), myData.Rows[0]["规格"].ToString(), myData.Rows[0]["入库仓位"].ToString(), myData.Rows[0]["供应方式"].ToString(), myData.Rows[0]["单位"].ToString(), j, m, p, "0", p, myData.Rows[0]["现存量"].ToString(), myData.Rows[0]["仓位编码"].ToString());
                }
                else
                {
                    // An existing row is updated in place; here 已领 is the issued sum and 未领 is 需领
                    // minus that sum.
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品编码"].Value = myData.Rows[0]["货品编码"].ToString();
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品名称"].Value = myData.Rows[0]["货品名称"].ToString();
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["规格"].Value = myData.Rows[0]["规格"].ToString();
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["仓位"].Value = myData.Rows[0]["入库仓位"].ToString();
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["供应类型"].Value = myData.Rows[0]["供应方式"].ToString();
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["单位"].Value = myData.Rows[0]["单位"].ToString();
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["基本用量"].Value = j;
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["基础用量"].Value = m;

                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["需领"].Value = p;
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["已领"].Value = tw;
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["未领"].Value = Convert.ToDouble(p) - Convert.ToDouble(tw);
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["现存量"].Value = myData.Rows[0]["现存量"].ToString();
                    gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["仓位编码"].Value = myData.Rows[0]["仓位编码"].ToString();
                }
            }
            myData.Dispose();
            gv1.Refresh();
            gv1.AllowUserToAddRows = true;
            // The row at index+1 exists here, because either a data row follows or the re-enabled
            // placeholder does.
            gv1.CurrentCell = gv1.Rows[Convert.ToInt32(currentRowIndex) + 1].Cells["货品编码"];
        }

        /// <summary>
        /// Only the grid changes: the current row gets the chosen warehouse code and name when it
        /// has a code, and the code is written as 仓位 on the next save.
        /// </summary>
        private void cmbCW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null && gv1.CurrentRow.Cells["货品编码"].Value != null && gv1.CurrentRow.Cells["货品编码"].Value.ToString() != "")
            {
                gv1.CurrentRow.Cells["仓位编码"].Value = cmbCW.SelectedValue.ToString();
                gv1.CurrentRow.Cells["仓位"].Value = cmbCW.Text.ToString();
            }
        }

        /// <summary>
        /// The chosen text, such as 入库倒冲, goes into 供应类型; the print button selects rows by exactly
        /// that text.
        /// </summary>
        private void cmb2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null && gv1.CurrentRow.Cells["货品编码"].Value != null && gv1.CurrentRow.Cells["货品编码"].Value.ToString() != "")
            {
                gv1.CurrentRow.Cells["供应类型"].Value =cmb2.Text.ToString();
            }
        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)//导出
        {
            // Exports gv1 as currently displayed, with "子料表" passed as the name.
            DbHelperSQL.SaveAsExcel(gv1,"子料表");
        }

        /// <summary>
        /// Makes two passes over the same filter: the first counts the 入库倒冲 rows to size the array,
        /// the second fills it, so both conditions must stay identical.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)//打印倒冲
        {
            CM_Print1 child1 = new CM_Print1();
            child1.WindowState = FormWindowState.Maximized;

            int rowsCount = 0;
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "" && gv1.Rows[i].Cells["供应类型"].Value.ToString() == "入库倒冲")
                {
                    rowsCount++;
                }
            }

            double zsl1 = 0, zsl2 = 0, zsl3 = 0;
            int myindex = 0;
            RP_Stock_All[] tempObj = new RP_Stock_All[rowsCount];
            for (int i = 0; i < gv1.Rows.Count; i++)
            {

                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "" && gv1.Rows[i].Cells["供应类型"].Value.ToString() == "入库倒冲")
                {
                    tempObj[myindex] = new RP_Stock_All();
                    tempObj[myindex].货品编码 = gv1.Rows[i].Cells["货品编码"].Value.ToString();
                    tempObj[myindex].货品名称 = gv1.Rows[i].Cells["货品名称"].Value.ToString();
                    tempObj[myindex].规格 = gv1.Rows[i].Cells["规格"].Value.ToString();
                    tempObj[myindex].单位 = gv1.Rows[i].Cells["单位"].Value.ToString();
                    // Report fields are reused: 数量1 holds 需领, 数量2 holds 已领, 金额 holds their
                    // difference, 单价 holds 现存量 and 备注 holds the 仓位 name.
                    tempObj[myindex].数量1 = gv1.Rows[i].Cells["需领"].Value.ToString();
                    tempObj[myindex].数量2 = gv1.Rows[i].Cells["已领"].Value.ToString();
                    // The difference is recomputed from 需领 and 已领 instead of read from 未领; for
                    // example 15 and 4 give "11".
                    tempObj[myindex].金额 = Convert.ToString(Convert.ToDouble(gv1.Rows[i].Cells["需领"].Value.ToString()) - Convert.ToDouble(gv1.Rows[i].Cells["已领"].Value.ToString()));
                    tempObj[myindex].单价 = gv1.Rows[i].Cells["现存量"].Value.ToString();
                    tempObj[myindex].备注 = gv1.Rows[i].Cells["仓位"].Value.ToString();
                    myindex++;

                    // zsl1, zsl2 and zsl3 are the totals of 需领, 已领 and remaining over the printed
                    // rows only.
                    zsl1 = zsl1 + Convert.ToDouble(gv1.Rows[i].Cells["需领"].Value.ToString());
                    zsl2 = zsl2 + Convert.ToDouble(gv1.Rows[i].Cells["已领"].Value.ToString());
                    zsl3 = zsl3 + Convert.ToDouble(gv1.Rows[i].Cells["需领"].Value.ToString()) - Convert.ToDouble(gv1.Rows[i].Cells["已领"].Value.ToString());
                }
            }

            child1.myObj = tempObj;

            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            string hpGG = DbHelperSQL.ExecuteScalar(" select 规格 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]";

            child1.dataSourceName = "WindowsFormsApplication1_Report_RP_SA_Plan";
            // Parameters are passed as name/value pairs A to H, eight in total, which matches this
            // count.
            child1.myParametersNum = 8;
            ArrayList myArrayList = new ArrayList();
            myArrayList.Add("A");
            myArrayList.Add(currentHp);
            myArrayList.Add("B");
            myArrayList.Add(hpName);
            myArrayList.Add("C");
            myArrayList.Add(hpGG);
            myArrayList.Add("D");
            myArrayList.Add(currentHPSL);
            myArrayList.Add("E");
            myArrayList.Add(zsl1.ToString());
            myArrayList.Add("F");
            myArrayList.Add(zsl2.ToString());
            myArrayList.Add("G");
            myArrayList.Add(zsl3.ToString());
            string jhdh1 = "";
            // For 排产 plans, parameter H is the 销售订单 from the plan-control row; for other types it
            // is the plan number itself.
            if (jhlx == "排产")
            {
                jhdh1 = DbHelperSQL.ExecuteScalar("SELECT [销售订单] FROM [人事_工资_排产控制] where 排产计划单号='" + SqlText(jhdh) + "' ");
            }
            else
            {
                jhdh1 = jhdh;
            }
            myArrayList.Add("H");
            myArrayList.Add(jhdh1);
            child1.myParameters = myArrayList;
            child1.Owner = this;
            child1.ShowDialog(this.MdiParent);
        }
    }
}
