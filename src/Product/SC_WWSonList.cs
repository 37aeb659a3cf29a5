/*
 * Shows and edits the child-material list for one parent item within one plan. The caller fills
 * the public fields currentHp, jhdh and jhlx before the form loads, with currentHPSL as the parent
 * quantity. Load binds the warehouse combo and the label, then calls bindFrom, which either
 * reloads rows saved in 生产_子料用量 or, when none exist, expands the parent-child relations in 生产_货品关系
 * through InsertGV into a per-user temp table and groups it. Grid edits, the picker button with
 * getReturnUserCode and the two combos change rows in place, and button1_Click replaces the saved
 * rows for the same type, plan and parent with the grid contents. The previous/next buttons walk
 * the parallel lists obj, objSX, objSL and objJHDH, rewrite the current fields and rebind;
 * button2_Click prints the rows whose 供应类型 is 入库倒冲.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Product
{
    public partial class SC_WWSonList : System.Windows.Forms.Form
    {
        /// <summary>
        /// //主货品ID
        /// </summary>
        public ArrayList obj;
        /// <summary>
        /// //序号
        /// </summary>
        public ArrayList objSX;
        /// <summary>
        /// //数量
        /// </summary>
        public ArrayList objSL;
        /// <summary>
        /// //计划单号
        /// </summary>
        public ArrayList objJHDH;
        /// <summary>
        ///主货品编码  
        /// </summary>
        public string currentHp;
        /// <summary>
        /// 排序号
        /// </summary>
        public string currentHpSX;
        /// <summary>
        /// 数量
        /// </summary>
        public string currentHPSL;
        
        //查询条件
        public string QueryTJ = "";
        //计划单号 
        public string jhdh = "";
        //如果计划单号没有审核不能修改数据
        public string ifSH = "0";
        /// <summary>
        /// Plan type. bindFrom and button1_Click match it against the 类型 column of 生产_子料用量, so
        /// saved rows are kept apart per type. The value 排产 also makes bindFrom take save enabling
        /// from 人事_工资_排产控制, and makes the print look up 销售订单 there.
        /// </summary>
        public string jhlx = "";
        DataTable dt = new DataTable();

        public SC_WWSonList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal in the
            // concatenated SQL, e.g. ab'c becomes ab''c. A null input comes back as null, and
            // string concatenation then adds nothing for it.
            return value == null ? null : value.Replace("'", "''");
        }
         
        private void frmCorp_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Reads currentHp, currentHPSL and ifSH, so the caller must set them before the form is
        /// shown. The final bindFrom call also needs jhdh and jhlx.
        /// </summary>
        private void frmCorp_Load(object sender, EventArgs e)
        {
            // The combo shows 仓库名称 and carries 仓库编码 as its value. cmbCW_SelectedIndexChanged
            // copies that value into the hidden 仓位编码 column, and button1_Click saves that column.
            string cmbCWQuery = "  SELECT [仓库编码],[仓库名称] FROM [系统_仓库资料] order by 对应部门  desc   ";
            DbHelperSQL.BindDropOther(cmbCWQuery, cmbCW, "仓库名称", "仓库编码");
            // The header label is rebuilt in this same form by both navigation handlers and by the
            // print handler, so all of them show the same text.
            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]";
            // ifSH of "0" disables saving and any other value enables it. For 排产 plans bindFrom
            // overrides this right after.
            if (ifSH == "0")
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
            // Runs last because it depends on the fields read above and may change btnSave.Enabled
            // again.
            bindFrom();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void bindFrom()
        {
            // Clearing first means every call fully replaces the grid. This also drops any unsaved
            // edits when the user navigates.
            gv1.Rows.Clear();
            // For 排产 plans only an 审核状态 of "1" enables saving, whatever ifSH said. This check runs
            // again on every navigation, so it follows the plan of the entry being shown.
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
 
            string query =  "";
            // Defaults for the 基本用量 and 基础用量 columns. The loops below overwrite them for each row.
            string jbsl="1";
            string jcsl="1";
            // temp_临时_领料委外选择货品 本表作用是记录所有的父货品的需求数量  按货品分组  插入新的列表中
            query = "  SELECT A.[货品编码],B.货品名称,B.规格,A.仓位 as 仓位编码,c.[仓库名称] as 入库仓位,A.[供应类型] as [供应方式],b.单位,B.现存量\r\n       \r\n                      ,A.[数量]\r\n                      ,A.[计划单号]\r\n                      ,A.[类型],A.父货品编码\r\n                FROM [生产_子料用量] A  left join [View_生产_货品信息] B on A.货品编码=B.货品编码 \r\n                    left join [系统_仓库资料] c on a.仓位=c.[仓库编码]\r\n                where A.类型='"+SqlText(jhlx)+"' and A.计划单号='"+SqlText(jhdh)+"'  and A.父货品编码='"+SqlText(currentHp.ToString())+"' ";
            // Rows already saved for this type, plan and parent. The row count decides which
            // branch fills the grid.
            DataTable dtHp = DbHelperSQL.ExecuteDataSet(query).Tables[0];
            // Nothing has been saved yet, so the list is computed from the item relations instead
            // of read back.
            if (dtHp.Rows.Count == 0)
            {
                lblZB.Text = "保存状态:从未保存";
                // The temp rows for this login user are cleared before InsertGV adds new ones.
                // Without this step, amounts from an earlier run would be added into the grouped
                // sums below.
                DbHelperSQL.ExecuteNonQuery("delete from [temp_临时_领料委外选择货品] where [用户名]='" + SqlText(frmLogin.loginCardNo.ToString()) + "'  ");
                // The parent quantity is parsed here, so a currentHPSL that is not numeric throws
                // before any rows are shown.
                InsertGV(currentHp, Convert.ToDouble(currentHPSL));
                //绑定GV
                query = "select a.货品编码,a.数量 as 需领,b.货品名称,b.规格,B.[入库仓位],B.[供应方式],b.单位,b.现存量,B.仓位编码  from " +
                    " ( SELECT [货品编码]  ,isnull(sum([数量]),0) as 数量  FROM [temp_临时_领料委外选择货品]  where 用户名='"+SqlText(frmLogin.loginCardNo.ToString())+"' group by 货品编码 ) a " +
                        " left join [View_生产_货品信息] b on a.货品编码=b.货品编码 ";
                // This local dt hides the form-level field of the same name inside this block. The
                // query groups the temp rows by 货品编码, so a component reached through several paths
                // appears once with the summed amount.
                DataTable dt=DbHelperSQL.ExecuteDataSet(query).Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only a direct relation between currentHp and the child is looked up. isnull
                    // covers a NULL column, and the "" checks below default both values to 1 when
                    // the lookup comes back empty, e.g. for a component reached only through a
                    // 虚拟件.
                    jbsl = DbHelperSQL.ExecuteScalar("SELECT isnull(数量,1) as 基本数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" +  SqlText(dt.Rows[i]["货品编码"].ToString()) + "' ");
                    jcsl= DbHelperSQL.ExecuteScalar("SELECT isnull([基础数量],1) as 基础数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "' ");
                    if (jbsl=="")
                    {
                        jbsl = "1";
                    }
                    if (jcsl == "")
                    {
                        jcsl="1";
                    }
                    // The value order must match the 13 grid columns declared in the designer:
                    // code, name, spec, 仓位, 供应类型, unit, 基本用量, 基础用量, 需领, 已领, 未领, 现存量, and the
                    // hidden 仓位编码. 已领 is "0" and 未领 equals 需领 here because issue records are not
                    // read on this path.
                    gv1.Rows.Add(new object[]{dt.Rows[i]["货品编码"].ToString(),dt.Rows[i]["货品名称"].ToString(),
                        dt.Rows[i]["规格"].ToString(),
                        dt.Rows[i]["入库仓位"].ToString(),dt.Rows[i]["供应方式"].ToString(),dt.Rows[i]["单位"].ToString(),
                        jbsl,jcsl,dt.Rows[i]["需领"].ToString(),"0",dt.Rows[i]["需领"].ToString(),
                        dt.Rows[i]["现存量"].ToString(),
                        dt.Rows[i]["仓位编码"].ToString() });
                }
                dt.Dispose();
            }
            else
            {
                // Saved path: 需领 comes from the saved 数量, and 已领 is read from issue records. For
                // example, 数量 10 with 4 issued gives 未领 6.
                for (int i = 0; i < dtHp.Rows.Count; i++)
                {
                    jbsl = DbHelperSQL.ExecuteScalar("SELECT isnull(数量,1) as 基本数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(dtHp.Rows[i]["货品编码"].ToString()) + "' ");
                    jcsl = DbHelperSQL.ExecuteScalar("SELECT isnull([基础数量],1) as 基础数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(dtHp.Rows[i]["货品编码"].ToString()) + "' ");
                    if (jbsl == "")
                    {
                        jbsl = "1";
                    }
                    if (jcsl == "")
                    {
                        jcsl = "1";
                    }

                    string hpYL = "0";
                    // The issued total is summed by plan and item code only, not by parent item.
                    hpYL = DbHelperSQL.ExecuteScalar("  SELECT isnull(sum([数量]),0) as 数量 FROM [View_库存_领料子表] where 计划单号='" + SqlText(jhdh) + "' and 货品编码='" + SqlText(dtHp.Rows[i]["货品编码"].ToString()) + "' ");
                    gv1.Rows.Add(new object[]{dtHp.Rows[i]["货品编码"].ToString(),dtHp.Rows[i]["货品名称"].ToString(),
                    dtHp.Rows[i]["规格"].ToString(),
                    dtHp.Rows[i]["入库仓位"].ToString(),dtHp.Rows[i]["供应方式"].ToString(),dtHp.Rows[i]["单位"].ToString(),
                        jbsl,jcsl,dtHp.Rows[i]["数量"].ToString(),hpYL,(Convert.ToDouble(dtHp.Rows[i]["数量"].ToString()) - Convert.ToDouble(hpYL)),
                        dtHp.Rows[i]["现存量"].ToString(),
                    dtHp.Rows[i]["仓位编码"].ToString() });
                }
            }
            dtHp.Dispose();
        }

        /// <summary>
        /// 插入汇总货品 
        /// </summary>
        /// <param name="hpCode">货品编码</param>
        /// <param name="syNum">父货品数量</param>
        private void InsertGV(String hpCode, double syNum)
        {
            // 使用数量 is 数量 divided by 基础数量, with a NULL 基础数量 treated as 1, and children come in 顺序
            // order. For example, 数量 2 with 基础数量 4 gives 0.5, so a parent quantity of 5 yields
            // 2.5.
            string query = " SELECT a.[子货品编码],b.货品名称,b.规格\r\n                      ,a.[数量]/ isnull(a.[基础数量],1) as 使用数量,b.[领料方式],b.[生产形式]\r\n                      FROM [生产_货品关系]  a left join 生产_货品物料 b on a.子货品编码=b.货品编码\r\n                     where 父货品编码='" + SqlText(hpCode) + "' order by 顺序 ";
            DataTable dtz = DbHelperSQL.ExecuteDataSet(query).Tables[0];
            for (int j = 0; j < dtz.Rows.Count; j++)
            {
                if (dtz.Rows[j]["领料方式"].ToString() != "虚拟件")
                { //是不是虚拟件
                    double xql = syNum * Convert.ToDouble(dtz.Rows[j]["使用数量"].ToString());

                    // Each share is stored unrounded, so the later SUM keeps fractional amounts:
                    // two paths of 0.4 each total 0.8.
                    DbHelperSQL.ExecuteNonQuery(" insert into [temp_临时_领料委外选择货品]   ([货品编码] ,[数量],[用户名] ) values ('" + SqlText(dtz.Rows[j]["子货品编码"].ToString()) + "','" + xql + "','" + SqlText(frmLogin.loginCardNo.ToString()) + "') ");
                }
                else
                {
                    // A 虚拟件 is not stored itself; its own children are expanded with the quantity
                    // scaled through it. For example, with a parent quantity of 5, a 虚拟件 used 2
                    // per parent and a child used 3 per 虚拟件, the recursive call gets 10 and the
                    // child is recorded as 30.
                    InsertGV(dtz.Rows[j]["子货品编码"].ToString(), syNum * Convert.ToDouble(dtz.Rows[j]["使用数量"].ToString()));
                }
            }
            dtz.Dispose();
        }


        /// <summary>
        /// Treats objSX entries as list positions stored as text, so the first entry is "0". The
        /// entry whose objSX matches currentHpSX is found, and the fields are taken from the entry
        /// before it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            //上一笔
            if (currentHpSX=="0")
            {
                return;
            }
            // If no entry matches currentHpSX, the fields stay unchanged and the same item is
            // simply shown again.
            for (int i = 0; i < obj.Count; i++)
            {
                if (currentHpSX==objSX[i].ToString())
                {
                        currentHp=obj[i-1].ToString();
                        currentHpSX = objSX[i - 1].ToString();
                        currentHPSL = objSL[i - 1].ToString();
                        // jhdh is taken from the list as well, so stepping can move into another
                        // plan.
                        jhdh = objJHDH[i - 1].ToString();
                        break;
                }
            }
            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]"; //绑定 
            // Rebinding clears the grid, so unsaved edits to the item being left are lost.
            bindFrom();
        }

        /// <summary>
        /// The last position is obj.Count - 1 written as text, e.g. "4" for five entries. This
        /// relies on objSX holding positions 0 to Count - 1, in order.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            //下一笔
            if (currentHpSX == Convert.ToString(obj.Count-1).ToString())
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
                    // This break is required. After the move, currentHpSX equals objSX[i + 1], so
                    // without it the next iteration would match again and keep advancing to the
                    // end of the list.
                    break;
                }
            }
            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]"; //绑定 
            // Same refresh as in button3_Click: the label is rebuilt and bindFrom replaces the
            // grid.
            bindFrom();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Saving is a full replace. Every row saved for this type, plan and parent is deleted,
            // then one insert per coded grid row is batched and run as a single command.
            string query = "";
            //先删除  然后在新增
            query = "   delete FROM [生产_子料用量] where 类型='"+SqlText(jhlx)+"' and 计划单号='"+SqlText(jhdh)+"' and 父货品编码='"+SqlText(currentHp)+"' ";
            DbHelperSQL.ExecuteNonQuery(query);
            query = "";
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                // Rows with a null or empty 货品编码 are skipped. This covers the new-row placeholder
                // and rows that CellEndEdit blanked after a failed lookup.
                if ((gv1.Rows[i].Cells["货品编码"].Value != null) && (gv1.Rows[i].Cells["货品编码"].Value.ToString() != ""))
                {
                    // Only code, 需领 (as 数量), 仓位编码 and 供应类型 are kept, and 货品名称 is stored as ''. On
                    // reload, 已领 is recomputed and 基本/基础用量 are read again from 生产_货品关系.
                    query = query + " insert into [生产_子料用量] ([货品编码]\r\n                      ,[货品名称]\r\n                      ,[数量]\r\n                      ,[计划单号]\r\n                      ,[类型],父货品编码,[仓位],[供应类型]) values ('" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "','','" + SqlText(gv1.Rows[i].Cells["需领"].Value.ToString()) + "','" + SqlText(jhdh) + "','" 
+ SqlText(jhlx) + "','" + SqlText(currentHp) + "','" + SqlText(gv1.Rows[i].Cells["仓位编码"].Value.ToString()) + "','" + SqlText(gv1.Rows[i].Cells["供应类型"].Value.ToString()) + "')";
                }
            }
            // With no coded rows the batch text stays empty, and the delete above has already run.
            // The message appears only when the batch reports affected rows.
            if (DbHelperSQL.ExecuteNonQuery(query) > 0)
            {
                MessageBox.Show("保存成功!");
            }
        }

        /// <summary>
        /// Each time a cell is entered the picker button is hidden, then shown again only over a
        /// 货品编码 cell. Any exception, e.g. from a null CurrentCell, is swallowed.
        /// </summary>
        private void gv1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                btnShow.Visible = false;
                if (gv1.CurrentCell.OwningColumn.Name == "货品编码")
                {
                    // The designer marks these columns read-only. Unlocking the entered cell is
                    // what lets the user type a code or a quantity.
                    gv1.CurrentCell.ReadOnly = false;
                    btnShow.Visible = true;
                    // The button is 26 pixels wide, so subtracting 26 puts its right edge on the
                    // cell's right edge, inside the cell.
                    btnShow.Left = gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Right - 26;
                    btnShow.Top = gv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Top;
                    // Putting the button inside the grid's own controls makes the grid-relative
                    // rectangle above the right frame for Left and Top.
                    gv1.Controls.Add(btnShow);
                }
                else if (gv1.CurrentCell.OwningColumn.Name == "基本用量")
                {
                    gv1.CurrentCell.ReadOnly = false;
                }
                else if (gv1.CurrentCell.OwningColumn.Name == "基础用量")
                {
                    gv1.CurrentCell.ReadOnly = false;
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
            // Cells are picked by position below: 0 is 货品编码, 6 is 基本用量, 7 is 基础用量. Reordering the
            // designer columns would change which handler runs.
            if (gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                switch (e.ColumnIndex)
                {
                    case 0: //货品编码
                        // A typed code is accepted only if it exists in the item view and is not
                        // already used on another row. This keeps each item on one row.
                        string query = " SELECT [编号]\r\n                                  ,[货品编码]\r\n                                  ,[货品名称]\r\n                                  ,[规格]\r\n                                  ,[单位]\r\n                                  ,[货品类型编码]\r\n                                  ,[货品类型名称]\r\n                                  ,[货品类型]\r\n                                  ,[生产形式]\r\n                                  ,[备注]\r\n                                  ,[是否采购]\r\n                                  ,[是否销售]\r\n                                  ,[是否委外]\r\n                                  ,[是否自制]\r\n                                  ,[供应方式]\r\n                                  ,[仓位编码]\r\n                                  ,[入库仓位]\r\n                                  ,[倒冲部门]\r\n                                  ,[生产车间]\r\n                                  ,[现存量]\r\n                                  ,[采购总数]\r\n                                  ,[退货总数]\r\n                                  ,[到货总数]\r\n                                  ,[采购未回]\r\n                                  ,[需领数量]\r\n                                  ,[已领数量]\r\n                                  ,[可用库存]\r\n                              FROM [View_生产_货品信息]  where 货品编码='" + SqlText(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) + "'  ";
                            string ifHpCodeDM = "";
                            for (int i = 0; i < gv1.Rows.Count; i++)
                            {
                                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                                {
                                    // The edited row is left out, so re-entering the row's own
                                    // code still finds a match.
                                    if (gv1.Rows[i] != gv1.CurrentRow)
                                    { //排除自己
                                        ifHpCodeDM = ifHpCodeDM + "'" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "',";
                                    }
                                }
                            }
                            if (ifHpCodeDM != "")
                            {
                                // Drops the trailing comma, e.g. 'A','B', becomes 'A','B', ready
                                // for the not in list.
                                ifHpCodeDM = ifHpCodeDM.Substring(0, ifHpCodeDM.Length - 1);
                            }
                            if (ifHpCodeDM != "")
                            {
                                query = query + "  and 货品编码 not in (" + ifHpCodeDM + ") ";
                            }
                            DataTable ableHpCode = DbHelperSQL.ExecuteDataSet(query).Tables[0];
                            // 需领 is currentHPSL times 基本 divided by 基础, e.g. 10 × 2 / 4 = 5. With
                            // 3 already issued, 未领 becomes 2.
                            if (ableHpCode.Rows.Count != 0)
                            {
                                string jbsl = "1";
                                string jcsl = "1";
                                jbsl = DbHelperSQL.ExecuteScalar("SELECT isnull(数量,1) as 基本数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(ableHpCode.Rows[0]["货品编码"].ToString()) + "' ");
                                jcsl = DbHelperSQL.ExecuteScalar("SELECT isnull([基础数量],1) as 基础数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(ableHpCode.Rows[0]["货品编码"].ToString()) + "' ");
                                if (jbsl == "")
                                {
                                    jbsl = "1";
                                }
                                if (jcsl == "")
                                {
                                    jcsl = "1";
                                }
                                //已经领取
                                string hpYL;
                                hpYL = DbHelperSQL.ExecuteScalar("  SELECT isnull(sum([数量]),0) as 数量 FROM [库存_领料子表] where 计划单号='" + SqlText(jhdh) + "' and 货品编码='" + SqlText(ableHpCode.Rows[0]["货品编码"].ToString()) + "' ");
                                //需领
                                string xl = System.Convert.ToString(System.Convert.ToDouble(currentHPSL) * System.Convert.ToDouble(jbsl) / System.Convert.ToDouble(jcsl));
                                gv1.Rows[e.RowIndex].Cells[0].Value = ableHpCode.Rows[0]["货品编码"].ToString();
                                gv1.Rows[e.RowIndex].Cells[1].Value = ableHpCode.Rows[0]["货品名称"].ToString();
                                gv1.Rows[e.RowIndex].Cells[2].Value = ableHpCode.Rows[0]["规格"].ToString();
                                gv1.Rows[e.RowIndex].Cells[3].Value = ableHpCode.Rows[0]["入库仓位"].ToString();
                                gv1.Rows[e.RowIndex].Cells[12].Value = ableHpCode.Rows[0]["仓位编码"].ToString();
                                gv1.Rows[e.RowIndex].Cells[4].Value = ableHpCode.Rows[0]["供应方式"].ToString();
                                gv1.Rows[e.RowIndex].Cells[5].Value = ableHpCode.Rows[0]["单位"].ToString();
                                gv1.Rows[e.RowIndex].Cells[6].Value = jbsl;//基本用量
                                gv1.Rows[e.RowIndex].Cells[7].Value = jcsl;//基础用量
                                gv1.Rows[e.RowIndex].Cells[8].Value = xl;
                                gv1.Rows[e.RowIndex].Cells[9].Value = hpYL;//已领
                                gv1.Rows[e.RowIndex].Cells[10].Value = (Convert.ToDouble(xl) - Convert.ToDouble(hpYL));//未领
                                gv1.Rows[e.RowIndex].Cells[11].Value = ableHpCode.Rows[0]["现存量"].ToString();
                            }
                            else
                            {
                                // An unknown or duplicate code blanks the code and a few display
                                // cells. The other cells keep their old values, and Save skips the
                                // row because its code is empty.
                                gv1.Rows[e.RowIndex].Cells[0].Value = "";
                                gv1.Rows[e.RowIndex].Cells[1].Value = "";
                                gv1.Rows[e.RowIndex].Cells[2].Value = "";
                                gv1.Rows[e.RowIndex].Cells[8].Value = "";
                                gv1.Rows[e.RowIndex].Cells[11].Value = "";
                            }
                            ableHpCode.Dispose();
                        break;
                    // A value that is not a number is reset to "1". 需领 is then 基本 / 基础 × the
                    // parent quantity to two decimals, e.g. 3 / 2 × 5 gives "7.50". 已领 and 未领 are
                    // not recomputed here.
                    case 6://基本用量
                    case 7://基础用量
                            //验证 只能是数字
                            if (!DbHelperSQL.IsFloatNum(gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                            {
                                gv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                            }
                            //计算需领
                            gv1.Rows[e.RowIndex].Cells[8].Value = Convert.ToDouble(Convert.ToDouble(gv1.Rows[e.RowIndex].Cells[6].Value.ToString()) / Convert.ToDouble(gv1.Rows[e.RowIndex].Cells[7].Value.ToString()) * Convert.ToDouble(currentHPSL)).ToString("0.00");
                        break;
                }
            }
        }

        /// <summary>
        ///返回整理后的货品编码
        /// </summary>
        public void getReturnUserCode(String currentRowIndex,String hpCode)
        {
            // New-row insertion is switched off while the row is filled, so Rows.Count counts only
            // real rows in the index checks below. It is switched back on before focus moves.
            gv1.AllowUserToAddRows = false;
            string jbsl="1";
            string jcsl="1";
            string hpYL="0";
            string xl="0";
 
                string query = " SELECT [编号]\r\n                                  ,[货品编码]\r\n                                  ,[货品名称]\r\n                                  ,[规格]\r\n                                  ,[单位]\r\n                                  ,[货品类型编码]\r\n                                  ,[货品类型名称]\r\n                                  ,[货品类型]\r\n                                  ,[生产形式]\r\n                                  ,[备注]\r\n                                  ,[是否采购]\r\n                                  ,[是否销售]\r\n                                  ,[是否委外]\r\n                                  ,[是否自制]\r\n                                  ,[供应方式]\r\n                                  ,[仓位编码]\r\n                                  ,[入库仓位]\r\n                                  ,[倒冲部门]\r\n                                  ,[生产车间]\r\n                                  ,[现存量]\r\n                                  ,[采购总数]\r\n                                  ,[退货总数]\r\n                                  ,[到货总数]\r\n                                  ,[采购未回]\r\n                                  ,[需领数量]\r\n                                  ,[已领数量]\r\n                                  ,[可用库存]\r\n                              FROM [View_生产_货品信息]  where 货品编码='" + SqlText(hpCode) + "'  ";
                DataTable hpTable =DbHelperSQL.ExecuteDataSet(query).Tables[0];
                if (hpTable.Rows.Count != 0)
                {
                    jbsl = DbHelperSQL.ExecuteScalar("SELECT isnull(数量,1) as 基本数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(hpCode) + "' ");
                    jcsl = DbHelperSQL.ExecuteScalar("SELECT isnull([基础数量],1) as 基础数量  FROM [生产_货品关系] where 父货品编码='" + SqlText(currentHp.ToString()) + "' and 子货品编码='" + SqlText(hpCode) + "' ");
                    if (jbsl == "")
                    {
                        jbsl = "1";
                    }
                    if (jcsl == "")
                    {
                        jcsl = "1";
                    }
                    //已经领取
                    hpYL = DbHelperSQL.ExecuteScalar("  SELECT isnull(sum([数量]),0) as 数量 FROM [库存_领料子表] where 计划单号='" + SqlText(jhdh) + "' and 货品编码='" + SqlText(hpCode) + "' ");
                    //需领
                    xl = System.Convert.ToString(System.Convert.ToDouble(currentHPSL) * System.Convert.ToDouble(jbsl) / System.Convert.ToDouble(jcsl));
                    // Three cases: an empty grid gets a new row, an index at or past the last real
                    // row (such as the placeholder's index) appends one, and any other index
                    // overwrites that row's cells by column name.
                    if (gv1.Rows.Count == 0)
                    {
                        gv1.Rows.Add(new object[]{ hpTable.Rows[0]["货品编码"].ToString(),hpTable.Rows[0]["货品名称"].ToString(),
                            hpTable.Rows[0]["规格"].ToString(),
                            hpTable.Rows[0]["入库仓位"].ToString(),hpTable.Rows[0]["供应方式"].ToString(),
                            hpTable.Rows[0]["单位"].ToString(),
                            jbsl,jcsl,
                            xl,'0',(xl), 
                            hpTable.Rows[0]["现存量"].ToString(),
                            hpTable.Rows[0]["仓位编码"].ToString() });
                    }
                    else if (Convert.ToInt32(currentRowIndex) >= gv1.Rows.Count)
                    {
                        gv1.Rows.Add(new object[]{ hpTable.Rows[0]["货品编码"].ToString(),hpTable.Rows[0]["货品名称"].ToString(),
                        hpTable.Rows[0]["规格"].ToString(),
                        hpTable.Rows[0]["入库仓位"].ToString(),hpTable.Rows[0]["供应方式"].ToString(),hpTable.Rows[0]["单位"].ToString(),
                            jbsl,jcsl,
                            xl,"0", xl, 
                        hpTable.Rows[0]["现存量"].ToString(),
                        hpTable.Rows[0]["仓位编码"].ToString() });
                    }
                    else
                    {
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品编码"].Value = hpTable.Rows[0]["货品编码"].ToString();
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["货品名称"].Value = hpTable.Rows[0]["货品名称"].ToString();
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["规格"].Value = hpTable.Rows[0]["规格"].ToString();
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["仓位"].Value = hpTable.Rows[0]["入库仓位"].ToString();
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["供应类型"].Value = hpTable.Rows[0]["供应方式"].ToString();
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["单位"].Value = hpTable.Rows[0]["单位"].ToString();
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["基本用量"].Value = jbsl;
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["基础用量"].Value = jcsl;
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["需领"].Value = xl;
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["已领"].Value = hpYL;
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["未领"].Value = (Convert.ToDouble(xl) - Convert.ToDouble(hpYL));
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["现存量"].Value = hpTable.Rows[0]["现存量"].ToString();
                        gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["仓位编码"].Value = hpTable.Rows[0]["仓位编码"].ToString();

                    }
                }
                // If the code was not found, the grid is left as it was, but focus still moves as
                // below.
                hpTable.Dispose();
                gv1.Refresh();
                gv1.AllowUserToAddRows = true;
                // Focus moves to the next row's code cell. After an append, with new rows allowed
                // again, that is the placeholder row, ready for the next code.
                gv1.CurrentCell = gv1.Rows[Convert.ToInt32(currentRowIndex) + 1].Cells["货品编码"];
        }

        /// <summary>
        /// 统一修改仓位
        /// </summary>
        private void cmbCW_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the current row changes, and only if it has a code. The hidden 仓位编码 gets the
            // warehouse code that button1_Click saves, and the visible 仓位 gets its name.
            if (gv1.CurrentRow != null && gv1.CurrentRow.Cells["货品编码"].Value != null && gv1.CurrentRow.Cells["货品编码"].Value.ToString() !="")
            {
                gv1.CurrentRow.Cells["仓位编码"].Value = cmbCW.SelectedValue.ToString();
                gv1.CurrentRow.Cells["仓位"].Value = cmbCW.Text.ToString();
            }
        }
        /// <summary>
        /// 供应类型
        /// </summary>
        private void cmb2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text written here is saved with the row. It is also what button2_Click compares
            // against 入库倒冲 when choosing rows to print.
            if (gv1.CurrentRow != null && gv1.CurrentRow.Cells["货品编码"].Value != null && gv1.CurrentRow.Cells["货品编码"].Value.ToString() !="")
            {
                gv1.CurrentRow.Cells["供应类型"].Value = cmb2.Text.ToString();
            }
        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Hands the grid as it stands, unsaved edits included, to DbHelperSQL.SaveAsExcel
            // under the name 子料表.
            DbHelperSQL.SaveAsExcel(gv1,"子料表");
        }

        private void button2_Click(object sender, EventArgs e)
        {
             //打印入库倒冲
            CM_Print1 frm = new CM_Print1();
            frm.WindowState = FormWindowState.Maximized;
            // The first pass only counts matching rows so the report array can be sized exactly,
            // e.g. 3 of 8 rows gives a length of 3. The second pass must use the same condition,
            // or it would index past the end or leave null slots.
            int xj = 0;
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                // The null and empty checks on 货品编码 come first, so 供应类型 is read only on coded
                // rows.
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "" && gv1.Rows[i].Cells["供应类型"].Value.ToString() == "入库倒冲")
                {
                    xj++;
                }
            }
             double xlhj=0;
             double ylhj=0;
             double hch=0;
            Report.RP_Stock_All[] myobj = new Report.RP_Stock_All[xj];

            int forj = 0;
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "" && gv1.Rows[i].Cells["供应类型"].Value.ToString() == "入库倒冲")
                {
                    myobj[forj] = new Report.RP_Stock_All();
                    myobj[forj].货品编码 = gv1.Rows[i].Cells["货品编码"].Value.ToString();
                    myobj[forj].货品名称 = gv1.Rows[i].Cells["货品名称"].Value.ToString();
                    myobj[forj].规格 = gv1.Rows[i].Cells["规格"].Value.ToString();
                    myobj[forj].单位 =gv1.Rows[i].Cells["单位"].Value.ToString();
                    myobj[forj].数量1 = gv1.Rows[i].Cells["需领"].Value.ToString();
                    myobj[forj].数量2 = gv1.Rows[i].Cells["已领"].Value.ToString();
                    // The report's 金额 field carries 需领 minus 已领, 单价 carries 现存量 and 备注 carries 仓位.
                    // The totals below add up 需领, 已领 and that difference over the printed rows.
                    myobj[forj].金额 = Convert.ToString(Convert.ToDouble(gv1.Rows[i].Cells["需领"].Value.ToString())- Convert.ToDouble(gv1.Rows[i].Cells["已领"].Value.ToString()) );//倒冲
                    myobj[forj].单价 = gv1.Rows[i].Cells["现存量"].Value.ToString();
                    myobj[forj].备注 = gv1.Rows[i].Cells["仓位"].Value.ToString();
                    forj++;
                    xlhj=xlhj+Convert.ToDouble(gv1.Rows[i].Cells["需领"].Value.ToString());
                    ylhj=ylhj+Convert.ToDouble(gv1.Rows[i].Cells["已领"].Value.ToString());
                    hch=hch+(Convert.ToDouble(gv1.Rows[i].Cells["需领"].Value.ToString()) - Convert.ToDouble(gv1.Rows[i].Cells["已领"].Value.ToString()));//倒冲
                }
            }
            frm.myObj = myobj;
            string hpName = DbHelperSQL.ExecuteScalar(" select 货品名称 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            string hpSpe = DbHelperSQL.ExecuteScalar(" select 规格 from 生产_货品物料 where 货品编码='" + SqlText(currentHp) + "' ");
            lblMessage.Text = "货品:" + currentHp + "[" + hpName + "],数量[" + currentHPSL + "]"; //绑定 
            frm.dataSourceName = "WindowsFormsApplication1_Report_RP_SA_Plan";
            // The parameter list holds name/value pairs A to H, which is eight pairs and matches
            // myParametersNum.
            frm.myParametersNum = 8;
            ArrayList ob = new ArrayList();
            ob.Add("A");
            ob.Add(currentHp);
            ob.Add("B");
            ob.Add(hpName);
            ob.Add("C");
            ob.Add(hpSpe);
            ob.Add("D");
            ob.Add(currentHPSL);
            ob.Add("E");
            ob.Add(xlhj.ToString());
            ob.Add("F");
            ob.Add(ylhj.ToString());
            ob.Add("G");
            ob.Add(hch.ToString());
            string xsdd = "";
            // For 排产 plans parameter H is the 销售订单 from the plan control table; for other types it
            // is the plan number itself.
            if (jhlx == "排产")
            {
                xsdd = DbHelperSQL.ExecuteScalar("SELECT [销售订单] FROM [人事_工资_排产控制] where 排产计划单号='" + SqlText(jhdh) + "' ");
            }
            else
            {
                xsdd = jhdh;
            }
            ob.Add("H");
            ob.Add(xsdd);
            frm.myParameters = ob;
            frm.Owner = this;
            frm.ShowDialog(MdiParent);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentCell != null)
            {
                // Unlike CellEndEdit, the current row's own code is included too, so the picker
                // leaves out every code already in the grid.
                String ifHpCodeDM = "";//货品的唯一性
                for (int i = 0; i < gv1.Rows.Count; i++)
                {
                    if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                    {
                        ifHpCodeDM = ifHpCodeDM + "'" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "',";
                    }
                }
                if (ifHpCodeDM != "")
                {
                    ifHpCodeDM = ifHpCodeDM.Substring(0, ifHpCodeDM.Length - 1);
                }
                WindowsFormsApplication1.Common.frmGoodsInfo frm = new WindowsFormsApplication1.Common.frmGoodsInfo();
                frm.WindowState = FormWindowState.Normal;
                // The row index is passed as text, the same form getReturnUserCode takes for its
                // currentRowIndex.
                frm.currentRowIndex = gv1.CurrentCell.RowIndex.ToString();
                if (ifHpCodeDM != "")
                {
                    frm.whereStr = "  and A.货品编码 not in (" + ifHpCodeDM + ") ";
                }
                frm.Owner = this;
                frm.ShowDialog(this.MdiParent);
            }
        }
    }
}
