using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Stock
{
    /// <summary>
    /// 领料单/退料单 (车间, 委外) 录入窗体共用的部分: 读出单据, 选货品, 选供应商, 删除行, 保存前的检查, 保存事务, 关闭时交回 ST_Pick.
    /// 各单据在构造函数里给出自己的单号类型, 主子表和列名, InitializeComponent 之后用 useControls 交来共用的控件.
    /// </summary>
    public class ST_PickSingleBase : Form
    {
        /// <summary>领料单号或退料单号, 空为新增</summary>
        public string id = "";
        /// <summary>交回 ST_Pick.returnBind 的子表编号</summary>
        public string returnGuidId = "";

        /// <summary>getOrderCode1 的单据类型: 领料单 / 车间退料</summary>
        string orderType;
        /// <summary>主表, 子表</summary>
        string headTable, lineTable;
        /// <summary>领料 / 退料: 单号列为 领料单号, 人员列为 领料人, 类型列为 领料类型, 数量提示为 领料数量错误</summary>
        string word;
        /// <summary>新增时写入类型列的值: 车间领料 / 车间退料 / 委外领料 / 委外退料</summary>
        string slipType;
        /// <summary>子表记计划单号或订单编号的列</summary>
        string lineOrderColumn;
        /// <summary>没有货品行时的提示</summary>
        protected string noLinesMessage = "请选择货品!";
        /// <summary>主表 供应商 记供应商 (委外退料单)</summary>
        protected bool supplierInHead = false;
        /// <summary>frmSuppliersInfo 交回的供应商编码</summary>
        string supplierCode = "";

        // 与各单据设计器里的同名控件为同一对象; 车间退料单没有 cmbCW, 车间单据没有 txtSupplier, cmbOrder (为 null)
        TextBox txtDH, txtCJR, txtSupplier;
        DateTimePicker dtp1;
        ComboBox cmbDept, cmbEmp, cmbCW, cmbOrder;
        DataGridView gv1;

        /// <summary>窗体设计器用</summary>
        public ST_PickSingleBase()
        {
        }

        protected ST_PickSingleBase(string orderType, string headTable, string lineTable, string word, string slipType, string lineOrderColumn)
        {
            this.orderType = orderType;
            this.headTable = headTable;
            this.lineTable = lineTable;
            this.word = word;
            this.slipType = slipType;
            this.lineOrderColumn = lineOrderColumn;
        }

        /// <summary>
        /// InitializeComponent 之后调用, 交来共用的控件
        /// </summary>
        protected void useControls(TextBox txtDH, TextBox txtCJR, DateTimePicker dtp1, ComboBox cmbDept, ComboBox cmbEmp, ComboBox cmbCW, DataGridView gv1, TextBox txtSupplier, ComboBox cmbOrder)
        {
            this.txtDH = txtDH;
            this.txtCJR = txtCJR;
            this.dtp1 = dtp1;
            this.cmbDept = cmbDept;
            this.cmbEmp = cmbEmp;
            this.cmbCW = cmbCW;
            this.gv1 = gv1;
            this.txtSupplier = txtSupplier;
            this.cmbOrder = cmbOrder;
        }

        /// <summary>修改时读主表的语句, @dh 为单号</summary>
        protected virtual string headSelect
        {
            get { return "SELECT [" + word + "单号],[申请部门],[" + word + "人],[单据日期],[创建人] FROM [" + headTable + "] where [" + word + "单号]=@dh"; }
        }

        protected void Form_Load(object sender, EventArgs e)
        {
            DbHelperSQL.BindDropOther("SELECT cast([编号] as nvarchar(50)) as 编号,[部门名称] FROM [系统_部门机构] order by [编号]", cmbDept, "部门名称", "编号");
            DbHelperSQL.BindDropOther("SELECT [工号],[姓名] FROM [人事_员工信息] where [是否在职]='是' order by [工号]", cmbEmp, "姓名", "工号");
            if (cmbCW != null)
            {
                DbHelperSQL.BindDropOther("SELECT [仓库编码],[仓库名称] FROM [系统_仓库资料] order by [对应部门] desc", cmbCW, "仓库名称", "仓库编码");
            }
            cmbDept.SelectedValue = frmLogin.loginDeptId;
            cmbEmp.SelectedValue = frmLogin.loginCardNo;
            txtDH.Text = DbHelperSQL.getOrderCode1(orderType, dtp1.Value);
            txtCJR.Text = frmLogin.loginRealName;
            if (id != "")
            {
                DataTable dt = DbHelperSQL.ExecuteDataSet(headSelect, new SqlParameter("@dh", id)).Tables[0];
                if (dt.Rows.Count != 0)
                {
                    txtDH.Text = id;
                    cmbDept.SelectedValue = dt.Rows[0]["申请部门"].ToString();
                    cmbEmp.SelectedValue = dt.Rows[0][word + "人"].ToString();
                    if (dt.Rows[0]["单据日期"].ToString() != "")
                    {
                        dtp1.Value = Convert.ToDateTime(dt.Rows[0]["单据日期"]);
                    }
                    txtCJR.Text = DbHelperSQL.getUserNameById(dt.Rows[0]["创建人"].ToString());
                    loadLines(dt.Rows[0]);
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// 修改时读出子表: 默认读货品行, 仓位取子表的仓位
        /// </summary>
        protected virtual void loadLines(DataRow head)
        {
            DataTable dt1 = DbHelperSQL.ExecuteDataSet(@"SELECT a.[货品编码],b.[货品名称],b.[规格],a.[数量],a.[" + lineOrderColumn + @"],a.[仓位],a.[备注]
                FROM [" + lineTable + @"] a left join [生产_货品物料] b on a.[货品编码]=b.[货品编码]
                where a.[" + word + "单号]=@dh order by a.[编号]", new SqlParameter("@dh", id)).Tables[0];
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                gv1.Rows.Add(goodsRow(dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["货品名称"].ToString(), dt1.Rows[i]["规格"].ToString(),
                    Convert.ToDouble(dt1.Rows[i]["数量"]).ToString(), dt1.Rows[i][lineOrderColumn].ToString(), dt1.Rows[i]["备注"].ToString()));
                cmbCW.SelectedValue = dt1.Rows[i]["仓位"].ToString();
            }
            dt1.Dispose();
        }

        /// <summary>
        /// 货品行各列的值: 货品编码, 货品名称, 规格, 数量, 备注 (车间领料单另有 排产计划)
        /// </summary>
        protected virtual object[] goodsRow(string hp, string name, string spec, string sl, string plan, string bz)
        {
            return new object[] { hp, name, spec, sl, bz };
        }

        //选择货品
        protected void btnAddHP_Click(object sender, EventArgs e)
        {
            frmGoodsInfo goodsInfo = new frmGoodsInfo();
            goodsInfo.currentRowIndex = gv1.Rows.Count.ToString();
            goodsInfo.Owner = this;
            goodsInfo.ShowDialog(this);
        }

        /// <summary>
        /// frmGoodsInfo 选中货品后调用: 行号不小于行数时加一行, 否则替换该行的货品
        /// </summary>
        public void getReturnUserCode(string currentRowIndex, string hpCode)
        {
            DataTable dt = DbHelperSQL.ExecuteDataSet("SELECT [货品编码],[货品名称],[规格] FROM [生产_货品物料] where [货品编码]=@hp", new SqlParameter("@hp", hpCode)).Tables[0];
            if (dt.Rows.Count != 0)
            {
                int index = Convert.ToInt32(currentRowIndex);
                if (index >= gv1.Rows.Count)
                {
                    gv1.Rows.Add(goodsRow(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(), "1", "", ""));
                }
                else
                {
                    gv1.Rows[index].Cells["货品编码"].Value = dt.Rows[0]["货品编码"].ToString();
                    gv1.Rows[index].Cells["货品名称"].Value = dt.Rows[0]["货品名称"].ToString();
                    gv1.Rows[index].Cells["规格"].Value = dt.Rows[0]["规格"].ToString();
                }
            }
            dt.Dispose();
        }

        //选择供应商 (委外单据)
        protected void btnSupplier_Click(object sender, EventArgs e)
        {
            frmSuppliersInfo suppliersInfo = new frmSuppliersInfo();
            suppliersInfo.Owner = this;
            suppliersInfo.ShowDialog(this);
        }

        /// <summary>
        /// frmSuppliersInfo 选中供应商后调用, 委外订单列出该供应商的委外订单
        /// </summary>
        public void getReturnSupplierCode(string supplierCode, string supplierName)
        {
            this.supplierCode = supplierCode;
            txtSupplier.Text = supplierName;
            DataTable dt = DbHelperSQL.ExecuteDataSet("SELECT [订单编号] FROM [采购_订单主表] where [供应商编码]=@gys and [订单类型]='委外' order by [订单编号] desc", new SqlParameter("@gys", supplierCode)).Tables[0];
            cmbOrder.DisplayMember = "订单编号";
            cmbOrder.ValueMember = "订单编号";
            cmbOrder.DataSource = dt.DefaultView;
        }

        //删除行
        protected void btnDelRow_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null)
            {
                gv1.Rows.Remove(gv1.CurrentRow);
            }
        }

        /// <summary>
        /// 保存时第 i 行的另外检查 (数量已大于0), 不通过时提示并返回 false
        /// </summary>
        protected virtual bool checkLine(int i, string sl)
        {
            return true;
        }

        /// <summary>
        /// 子表第 i 行 计划单号/订单编号 和 仓位 两列的值, 需要的参数加入 ps; 默认为整单的委外订单 @jh 和仓位 @cw
        /// </summary>
        protected virtual string lineValues(int i, List<SqlParameter> ps)
        {
            return "@jh,@cw";
        }

        //保存
        protected void btnSave_Click(object sender, EventArgs e)
        {
            gv1.EndEdit();
            if (gv1.Rows.Count == 0)
            {
                MessageBox.Show(noLinesMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                string sl = Convert.ToString(gv1.Rows[i].Cells["数量"].Value);
                if (!DbHelperSQL.IsFloatNum(sl) || Convert.ToDouble(sl) <= 0)
                {
                    MessageBox.Show(word + "数量错误:数量必须大于0!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!checkLine(i, sl))
                {
                    return;
                }
            }
            if (cmbOrder != null && cmbOrder.SelectedValue == null)
            {
                MessageBox.Show("请选择委外订单!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbCW != null && cmbCW.SelectedValue == null)
            {
                MessageBox.Show("仓位不允许为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (id != "" && Convert.ToString(DbHelperSQL.ExecuteScalar("select [审核状态] from [" + headTable + "] where [" + word + "单号]=@dh", new SqlParameter("@dh", id))) == "1")
            {
                MessageBox.Show("该单已经审核,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<SqlParameter> ps = new List<SqlParameter>();
            string sql;
            if (id == "")
            {
                // 单号在保存时重取, 以免与同时打开的单据重号
                txtDH.Text = DbHelperSQL.getOrderCode1(orderType, dtp1.Value);
                sql = "insert into [" + headTable + "] ([" + word + "单号],[" + word + "类型],[申请部门],[" + word + "人]," + (supplierInHead ? "[供应商]," : "") + @"[单据日期],[创建人],[创建日期],[审核状态],[最后修改日期])
                        values (@dh,'" + slipType + "',@dept,@emp," + (supplierInHead ? "@gys," : "") + "@date,@user,getdate(),0,getdate()); ";
            }
            else
            {
                sql = "delete from [" + lineTable + "] where [" + word + @"单号]=@dh;
                        update [" + headTable + "] set [申请部门]=@dept,[" + word + "人]=@emp," + (supplierInHead ? "[供应商]=@gys," : "") + "[单据日期]=@date,[修改人]=@user,[修改日期]=getdate(),[最后修改日期]=getdate() where [" + word + "单号]=@dh; ";
            }
            ps.Add(new SqlParameter("@dh", txtDH.Text));
            ps.Add(new SqlParameter("@dept", Convert.ToString(cmbDept.SelectedValue)));
            ps.Add(new SqlParameter("@emp", Convert.ToString(cmbEmp.SelectedValue)));
            ps.Add(new SqlParameter("@date", dtp1.Value.Date));
            ps.Add(new SqlParameter("@user", frmLogin.loginCardNo));
            if (cmbCW != null)
            {
                ps.Add(new SqlParameter("@cw", cmbCW.SelectedValue.ToString()));
            }
            if (cmbOrder != null)
            {
                ps.Add(new SqlParameter("@jh", cmbOrder.SelectedValue.ToString()));
            }
            if (supplierInHead)
            {
                ps.Add(new SqlParameter("@gys", supplierCode));
            }
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                ps.Add(new SqlParameter("@hp" + i, Convert.ToString(gv1.Rows[i].Cells["货品编码"].Value)));
                ps.Add(new SqlParameter("@sl" + i, Convert.ToDouble(gv1.Rows[i].Cells["数量"].Value)));
                string orderAndCW = lineValues(i, ps);
                ps.Add(new SqlParameter("@bz" + i, Convert.ToString(gv1.Rows[i].Cells["备注"].Value)));
                sql += " insert into [" + lineTable + "] ([" + word + "单号],[货品编码],[数量],[" + lineOrderColumn + "],[仓位],[备注]) values (@dh,@hp" + i + ",@sl" + i + "," + orderAndCW + ",@bz" + i + "); ";
            }
            Hashtable sqls = new Hashtable();
            sqls.Add(sql, ps.ToArray());
            DbHelperSQL.ExecuteSqlTran(sqls);

            id = txtDH.Text;
            returnGuidId = Convert.ToString(DbHelperSQL.ExecuteScalar("select min([编号]) from [" + lineTable + "] where [" + word + "单号]=@dh", new SqlParameter("@dh", id)));
            this.Close();
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((ST_Pick)this.Owner).returnBind(returnGuidId);
        }
    }
}
