/*
 * Lists sales price entries joined with their goods name and spec, newest 编号 first, and lets the
 * user filter the list or open SA_PriceSingle to add or edit an entry. bind reloads dt from the
 * database and applies QueryTJ as the row filter. The query button hands dt, QueryTJ and the
 * method name "bind" to frmQuery.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    /// <summary>
    /// 销售价目列表: 销售_货品价目 及货品名称; 新增/修改打开 SA_PriceSingle
    /// </summary>
    public partial class SA_Price : Form
    {
        /// <summary>
        /// Used as the DataView RowFilter expression in bind; the empty default filters nothing.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public SA_Price()
        {
            InitializeComponent();
        }

        private void SA_Price_Load(object sender, EventArgs e)
        {
            bind();
        }

        public void bind()
        {
            string SqlStr = @" select A.[编号],A.[存货编码] as 货品编码,B.[货品名称],B.[规格]
                          ,A.[最低售价],A.[最高售价],A.[预设售价1],A.[预设售价2],A.[预设售价3],A.[预设售价4],A.[预设售价5]
                          ,A.[修改日期]
                      from [销售_货品价目] as A left join [生产_货品物料] as B on A.[存货编码] = B.[货品编码]
                     order by A.[编号] desc ";
            // Kept in the field so toolQuery_Click can pass the same table to frmQuery.
            dt = DbHelperSQL.ExecuteDataSet(SqlStr).Tables[0];
            DataView DataPay = dt.DefaultView;
            DataPay.RowFilter = QueryTJ;
            gv1.DataSource = DataPay;
            // Hidden rather than removed, because toolUpdate_Click reads this column of the
            // current row.
            gv1.Columns["编号"].Visible = false;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            SA_PriceSingle sg = new SA_PriceSingle();
            sg.WindowState = FormWindowState.Normal;
            sg.Owner = this;
            sg.Show();
        }

        private void toolUpdate_Click(object sender, EventArgs e)
        {
            // With no selected row there is nothing to edit, so the click is ignored.
            if (gv1.CurrentRow == null)
            {
                return;
            }
            SA_PriceSingle sg = new SA_PriceSingle();
            sg.WindowState = FormWindowState.Normal;
            sg.id = gv1.CurrentRow.Cells["编号"].Value.ToString();
            sg.Owner = this;
            sg.Show();
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            string p_Binding = "bind";   //绑定返回数据的函数名
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "SA_Price", p_Binding);
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }
    }
}
