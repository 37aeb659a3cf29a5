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
    /// 车间退料单: 新增或修改一张 退料类型 为 车间退料 的退料单, 退料行取自 ST_PickSelect 选出的已审核领料行
    /// (子表 订单编号 记领料子表编号), 保存后交回 ST_Pick
    /// </summary>
    public partial class ST_PickBackSingle : Form
    {
        /// <summary>退料单号, 空为新增</summary>
        public string id = "";
        /// <summary>交回 ST_Pick.returnBind 的子表编号</summary>
        public string returnGuidId = "";

        public ST_PickBackSingle()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            DbHelperSQL.BindDropOther("SELECT cast([编号] as nvarchar(50)) as 编号,[部门名称] FROM [系统_部门机构] order by [编号]", cmbDept, "部门名称", "编号");
            DbHelperSQL.BindDropOther("SELECT [工号],[姓名] FROM [人事_员工信息] where [是否在职]='是' order by [工号]", cmbEmp, "姓名", "工号");
            cmbDept.SelectedValue = frmLogin.loginDeptId;
            cmbEmp.SelectedValue = frmLogin.loginCardNo;
            txtDH.Text = DbHelperSQL.getOrderCode1("车间退料", dtp1.Value);
            txtCJR.Text = frmLogin.loginRealName;
            if (id != "")
            {
                DataTable dt = DbHelperSQL.ExecuteDataSet("SELECT [退料单号],[申请部门],[退料人],[单据日期],[创建人] FROM [库存_车间退料主表] where [退料单号]=@dh", new SqlParameter("@dh", id)).Tables[0];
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
                    // 可退数量 = 领料数量 - 已审核的退料数量 (本单未审核, 不在其中)
                    DataTable dt1 = DbHelperSQL.ExecuteDataSet(@"SELECT a.[订单编号],a.[货品编码],b.[货品名称],b.[规格],a.[数量],a.[仓位],c.[仓库名称],a.[备注]
                        ,isnull(d.[数量],0) - isnull((select sum(e.[数量]) from [库存_车间退料子表] e left join [库存_车间退料主表] f on e.[退料单号]=f.[退料单号]
                                                      where f.[审核状态]=1 and e.[订单编号]=a.[订单编号]),0) as 可退数量
                        FROM [库存_车间退料子表] a left join [生产_货品物料] b on a.[货品编码]=b.[货品编码]
                        left join [系统_仓库资料] c on a.[仓位]=c.[仓库编码]
                        left join [库存_领料子表] d on a.[订单编号]=d.[编号]
                        where a.[退料单号]=@dh order by a.[编号]", new SqlParameter("@dh", id)).Tables[0];
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        gv1.Rows.Add(dt1.Rows[i]["订单编号"].ToString(), dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["货品名称"].ToString(), dt1.Rows[i]["规格"].ToString(),
                            Convert.ToDouble(dt1.Rows[i]["可退数量"]).ToString(), Convert.ToDouble(dt1.Rows[i]["数量"]).ToString(),
                            dt1.Rows[i]["仓位"].ToString(), dt1.Rows[i]["仓库名称"].ToString(), dt1.Rows[i]["备注"].ToString());
                    }
                    dt1.Dispose();
                }
                dt.Dispose();
            }
        }

        //选择领料: 已在单中的领料行不再列出
        private void btnSelect_Click(object sender, EventArgs e)
        {
            string selectCodes = "";
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                selectCodes = selectCodes + gv1.Rows[i].Cells["领料子编号"].Value.ToString() + ",";
            }
            ST_PickSelect select = new ST_PickSelect();
            select.selectCodes = selectCodes;
            select.Owner = this;
            select.ShowDialog(this);
        }

        /// <summary>
        /// ST_PickSelect 选中的领料行: 子编号, 可退数量, 货品编码 三个列表按行对应; 数量先取可退数量
        /// </summary>
        public void getReturnCGDCode(ArrayList codes, ArrayList nums, ArrayList hpCodes)
        {
            for (int i = 0; i < codes.Count; i++)
            {
                DataTable dt = DbHelperSQL.ExecuteDataSet(@"SELECT a.[仓位],c.[仓库名称],b.[货品名称],b.[规格]
                    FROM [库存_领料子表] a left join [生产_货品物料] b on b.[货品编码]=@hp
                    left join [系统_仓库资料] c on a.[仓位]=c.[仓库编码] where a.[编号]=@bh",
                    new SqlParameter("@hp", hpCodes[i].ToString()), new SqlParameter("@bh", Convert.ToInt32(codes[i]))).Tables[0];
                if (dt.Rows.Count != 0)
                {
                    gv1.Rows.Add(codes[i].ToString(), hpCodes[i].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(),
                        nums[i].ToString(), nums[i].ToString(), dt.Rows[0]["仓位"].ToString(), dt.Rows[0]["仓库名称"].ToString(), "");
                }
                dt.Dispose();
            }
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
                MessageBox.Show("请选择退料货品!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
                if (Convert.ToDouble(sl) > Convert.ToDouble(gv1.Rows[i].Cells["可退数量"].Value))
                {
                    MessageBox.Show("退料数量不能大于可退数量!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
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
                sql = @"insert into [库存_车间退料主表] ([退料单号],[退料类型],[申请部门],[退料人],[单据日期],[创建人],[创建日期],[审核状态],[最后修改日期])
                        values (@dh,'车间退料',@dept,@emp,@date,@user,getdate(),0,getdate()); ";
            }
            else
            {
                sql = @"delete from [库存_车间退料子表] where [退料单号]=@dh;
                        update [库存_车间退料主表] set [申请部门]=@dept,[退料人]=@emp,[单据日期]=@date,[修改人]=@user,[修改日期]=getdate(),[最后修改日期]=getdate() where [退料单号]=@dh; ";
            }
            ps.Add(new SqlParameter("@dh", txtDH.Text));
            ps.Add(new SqlParameter("@dept", Convert.ToString(cmbDept.SelectedValue)));
            ps.Add(new SqlParameter("@emp", Convert.ToString(cmbEmp.SelectedValue)));
            ps.Add(new SqlParameter("@date", dtp1.Value.Date));
            ps.Add(new SqlParameter("@user", frmLogin.loginCardNo));
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                sql += " insert into [库存_车间退料子表] ([退料单号],[货品编码],[数量],[订单编号],[仓位],[备注]) values (@dh,@hp" + i + ",@sl" + i + ",@dd" + i + ",@cw" + i + ",@bz" + i + "); ";
                ps.Add(new SqlParameter("@hp" + i, Convert.ToString(gv1.Rows[i].Cells["货品编码"].Value)));
                ps.Add(new SqlParameter("@sl" + i, Convert.ToDouble(gv1.Rows[i].Cells["数量"].Value)));
                ps.Add(new SqlParameter("@dd" + i, Convert.ToString(gv1.Rows[i].Cells["领料子编号"].Value)));
                ps.Add(new SqlParameter("@cw" + i, Convert.ToString(gv1.Rows[i].Cells["仓位编码"].Value)));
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
