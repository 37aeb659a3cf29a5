/*
 * Shows the child parts of the product whose code is typed in, ordered by 顺序, with that product's
 * name in lblName; the query button reruns bind, and QueryTJ filters fetched rows in memory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Product
{
    /// <summary>
    /// 查阅BOM: 一个货品在 生产_货品关系 中的子件
    /// </summary>
    public partial class SC_BOM : Form
    {
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public SC_BOM()
        {
            InitializeComponent();
        }

        public void bind()
        {
            // An unknown code gives an empty label, since Convert.ToString turns null or DBNull
            // into an empty string.
            lblName.Text = Convert.ToString(DbHelperSQL.ExecuteScalar("select 货品名称 from 生产_货品物料 where 货品编码=@货品编码", new SqlParameter("@货品编码", txtCode.Text.Trim())));
            // The left join keeps child rows that lack a material record.
            string strSql = @"SELECT a.[子货品编码],b.[货品名称],b.[规格],a.[数量],a.[基础数量],b.[领料方式],b.[供应方式],a.[顺序]
                  FROM [生产_货品关系] a left join [生产_货品物料] b on a.子货品编码=b.货品编码
                  where a.父货品编码=@货品编码 order by a.顺序 ";
            dt = DbHelperSQL.ExecuteDataSet(strSql, new SqlParameter("@货品编码", txtCode.Text.Trim())).Tables[0];
            DataView dv = dt.DefaultView;
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            bind();
        }
    }
}
