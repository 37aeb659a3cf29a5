/*
 * Shows the current user's shortage rows from temp_临时库存不足 in one grid, adding item name, spec and
 * warehouse name through left joins, in 编号 order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 库存不足: 审核领料单时写入 temp_临时库存不足 的当前用户缺料行
    /// </summary>
    public partial class frmKCBZInfo : Form
    {
        public frmKCBZInfo()
        {
            InitializeComponent();
        }

        private void frmKCBZInfo_Load(object sender, EventArgs e)
        {
            string sql = @"SELECT a.[货品编码],b.[货品名称],b.[规格],a.[仓位] as 仓位编码,c.[仓库名称] as 仓位
                          ,a.[需求数量],a.[当前仓现存量],a.[全厂数量]
                      FROM [temp_临时库存不足] a left join [生产_货品物料] b on a.[货品编码]=b.[货品编码]
                      left join [系统_仓库资料] c on a.[仓位]=c.[仓库编码]
                      where a.[创建人]=@创建人 order by a.[编号]";
            // Only rows whose 创建人 equals the login card number are read, so each user sees just
            // their own rows. Left joins keep a row even when its item or warehouse code has no
            // match; those name columns come back empty.
            DataTable dt = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@创建人", frmLogin.loginCardNo)).Tables[0];
            gv1.DataSource = dt.DefaultView;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
