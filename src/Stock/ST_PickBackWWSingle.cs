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
    /// 委外退料单: 新增或修改一张 退料类型 为 委外退料 的车间退料单, 主表 供应商 记供应商, 子表 订单编号 记委外订单, 保存后交回 ST_Pick
    /// </summary>
    public partial class ST_PickBackWWSingle : Form
    {
        /// <summary>退料单号, 空为新增</summary>
        public string id = "";
        /// <summary>交回 ST_Pick.returnBind 的子表编号</summary>
        public string returnGuidId = "";
        /// <summary>frmSuppliersInfo 交回的供应商编码</summary>
        string supplierCode = "";

        public ST_PickBackWWSingle()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            DbHelperSQL.BindDropOther("SELECT cast([编号] as nvarchar(50)) as 编号,[部门名称] FROM [系统_部门机构] order by [编号]", cmbDept, "部门名称", "编号");
            DbHelperSQL.BindDropOther("SELECT [工号],[姓名] FROM [人事_员工信息] where [是否在职]='是' order by [工号]", cmbEmp, "姓名", "工号");
            DbHelperSQL.BindDropOther("SELECT [仓库编码],[仓库名称] FROM [系统_仓库资料] order by [对应部门] desc", cmbCW, "仓库名称", "仓库编码");
            cmbDept.SelectedValue = frmLogin.loginDeptId;
            cmbEmp.SelectedValue = frmLogin.loginCardNo;
            txtDH.Text = DbHelperSQL.getOrderCode1("车间退料", dtp1.Value);
            txtCJR.Text = frmLogin.loginRealName;
            if (id != "")
            {
                DataTable dt = DbHelperSQL.ExecuteDataSet(@"SELECT a.[退料单号],a.[申请部门],a.[退料人],a.[单据日期],a.[创建人],a.[供应商],b.[供应商名称]
                    FROM [库存_车间退料主表] a left join [采购_供应商档案] b on a.[供应商]=b.[供应商编码] where a.[退料单号]=@dh", new SqlParameter("@dh", id)).Tables[0];
                if (dt.Rows.Count != 0)
                {
                    txtDH.Text = id;
                    cmbDept.SelectedValue = dt.Rows[0]["申请部门"].ToString();
                    cmbEmp.SelectedValue = dt.Rows[0]["退料人"].ToString();
                    if (dt.Rows[0]["单据日期"].ToString() != "")
                    {
                        dtp1.Value = Convert.ToDateTime(dt.Rows[0]["单据日期"]);
                    }
                    txtCJR.Text = DbHelperSQL.getUserNameById(dt.Rows[0]["创建人"].ToString());
                    getReturnSupplierCode(dt.Rows[0]["供应商"].ToString(), dt.Rows[0]["供应商名称"].ToString());
                    cmbOrder.SelectedValue = Convert.ToString(DbHelperSQL.ExecuteScalar("select top 1 [订单编号] from [库存_车间退料子表] where [退料单号]=@dh order by [编号]", new SqlParameter("@dh", id)));
                    DataTable dt1 = DbHelperSQL.ExecuteDataSet(@"SELECT a.[货品编码],b.[货品名称],b.[规格],a.[数量],a.[仓位],a.[备注]
                        FROM [库存_车间退料子表] a left join [生产_货品物料] b on a.[货品编码]=b.[货品编码]
                        where a.[退料单号]=@dh order by a.[编号]", new SqlParameter("@dh", id)).Tables[0];
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        gv1.Rows.Add(dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["货品名称"].ToString(), dt1.Rows[i]["规格"].ToString(),
                            Convert.ToDouble(dt1.Rows[i]["数量"]).ToString(), dt1.Rows[i]["备注"].ToString());
                        cmbCW.SelectedValue = dt1.Rows[i]["仓位"].ToString();
                    }
                    dt1.Dispose();
                }
                dt.Dispose();
            }
        }

        //选择货品
        private void btnAddHP_Click(object sender, EventArgs e)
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
                    gv1.Rows.Add(dt.Rows[0]["货品编码"].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(), "1", "");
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

        //选择供应商
        private void btnSupplier_Click(object sender, EventArgs e)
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
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null)
            {
                gv1.Rows.Remove(gv1.CurrentRow);
            }
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            gv1.EndEdit();
            if (gv1.Rows.Count == 0)
            {
                MessageBox.Show("请选择货品!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                string sl = Convert.ToString(gv1.Rows[i].Cells["数量"].Value);
                if (!DbHelperSQL.IsFloatNum(sl) || Convert.ToDouble(sl) <= 0)
                {
                    MessageBox.Show("退料数量错误:数量必须大于0!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (cmbOrder.SelectedValue == null)
            {
                MessageBox.Show("请选择委外订单!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbCW.SelectedValue == null)
            {
                MessageBox.Show("仓位不允许为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (id != "" && Convert.ToString(DbHelperSQL.ExecuteScalar("select [审核状态] from [库存_车间退料主表] where [退料单号]=@dh", new SqlParameter("@dh", id))) == "1")
            {
                MessageBox.Show("该单已经审核,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<SqlParameter> ps = new List<SqlParameter>();
            string sql;
            if (id == "")
            {
                // 单号在保存时重取, 以免与同时打开的单据重号
                txtDH.Text = DbHelperSQL.getOrderCode1("车间退料", dtp1.Value);
                sql = @"insert into [库存_车间退料主表] ([退料单号],[退料类型],[申请部门],[退料人],[供应商],[单据日期],[创建人],[创建日期],[审核状态],[最后修改日期])
                        values (@dh,'委外退料',@dept,@emp,@gys,@date,@user,getdate(),0,getdate()); ";
            }
            else
            {
                sql = @"delete from [库存_车间退料子表] where [退料单号]=@dh;
                        update [库存_车间退料主表] set [申请部门]=@dept,[退料人]=@emp,[供应商]=@gys,[单据日期]=@date,[修改人]=@user,[修改日期]=getdate(),[最后修改日期]=getdate() where [退料单号]=@dh; ";
            }
            ps.Add(new SqlParameter("@dh", txtDH.Text));
            ps.Add(new SqlParameter("@dept", Convert.ToString(cmbDept.SelectedValue)));
            ps.Add(new SqlParameter("@emp", Convert.ToString(cmbEmp.SelectedValue)));
            ps.Add(new SqlParameter("@date", dtp1.Value.Date));
            ps.Add(new SqlParameter("@user", frmLogin.loginCardNo));
            ps.Add(new SqlParameter("@cw", cmbCW.SelectedValue.ToString()));
            ps.Add(new SqlParameter("@jh", cmbOrder.SelectedValue.ToString()));
            ps.Add(new SqlParameter("@gys", supplierCode));
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                sql += " insert into [库存_车间退料子表] ([退料单号],[货品编码],[数量],[订单编号],[仓位],[备注]) values (@dh,@hp" + i + ",@sl" + i + ",@jh,@cw,@bz" + i + "); ";
                ps.Add(new SqlParameter("@hp" + i, Convert.ToString(gv1.Rows[i].Cells["货品编码"].Value)));
                ps.Add(new SqlParameter("@sl" + i, Convert.ToDouble(gv1.Rows[i].Cells["数量"].Value)));
                ps.Add(new SqlParameter("@bz" + i, Convert.ToString(gv1.Rows[i].Cells["备注"].Value)));
            }
            Hashtable sqls = new Hashtable();
            sqls.Add(sql, ps.ToArray());
            DbHelperSQL.ExecuteSqlTran(sqls);

            id = txtDH.Text;
            returnGuidId = Convert.ToString(DbHelperSQL.ExecuteScalar("select min([编号]) from [库存_车间退料子表] where [退料单号]=@dh", new SqlParameter("@dh", id)));
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((ST_Pick)this.Owner).returnBind(returnGuidId);
        }
    }
}
