/*
 * Builds and shows the factory-audit payroll for one selected year and month. Loading fills the
 * pickers and calls bind, which queries that month's pay rows, adds employee and department names,
 * and applies the QueryTJ filter to the grid. The create button first runs CreateCommon to delete
 * the month's audit records of employees not flagged for audit, then calls CreateGZ for each
 * flagged employee and rebinds. The query form receives the loaded table and the current filter,
 * and the export writes the grid as shown. GetKouSuiPercent turns a salary into a tax amount using
 * a bracket table.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace WindowsFormsApplication1.YC
{
    public partial class YC_Info : Form
    {
        /// <summary>
        /// Row filter expression applied to the loaded table's default view in bind; an empty
        /// string shows every row.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        /// <summary>
        /// Holds the last result of bind and is handed to the query form, so filters are built over
        /// these same columns.
        /// </summary>
        private DataTable dt = new DataTable();

        public YC_Info()
        {
            InitializeComponent();
        }

        private void YC_Info_Load(object sender, EventArgs e)
        {
            // Offers the current year and the five before it, six items in all.
            for (int y = DateTime.Now.Year - 5; y <= DateTime.Now.Year; y++)
            {
                cmbSelectYear.Items.Add(y.ToString());
            }
            cmbSelectYear.Text = DateTime.Now.Year.ToString();
            cmbSelectMonth.Text = DateTime.Now.Month.ToString();
            bind();
        }

        /// <summary>
        /// Rebinds only when both pickers have text, since bind needs both to build the first day
        /// of the month.
        /// </summary>
        private void cmbSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSelectYear.Text != "" && cmbSelectMonth.Text != "")
            {
                bind();
            }
        }

        /// <summary>
        /// 所选月份的验厂工资, 姓名取自员工信息, 部门名称取自部门机构; QueryTJ 筛选已载入的行
        /// </summary>
        public void bind()
        {
            if (cmbSelectYear.Text == "" || cmbSelectMonth.Text == "")
            {
                return;
            }
            // The month text has no leading zero, and the parsed value is the first day of that
            // month. The query takes dates from it up to, but not including, the first of the next
            // month, so times on the last day still match.
            DateTime month = Convert.ToDateTime(cmbSelectYear.Text + "-" + cmbSelectMonth.Text + "-01");
            dt = DbHelperSQL.ExecuteDataSet(@"select A.[编号], A.[工号], B.[姓名], C.[部门名称] as [部门], A.[日期], A.[时薪], A.[出勤时数], A.[出勤工资],
                A.[休假时数], A.[休假工资], A.[普通加班], A.[平时加班工资], A.[周末加班工时], A.[周末加班工资], A.[法定假日加班时], A.[法定加班工资],
                A.[绩效奖金], A.[额外奖金], A.[应发合计], A.[社保], A.[个税], A.[自费伙食], A.[借款], A.[其他扣款], A.[实发工资]
                from [验厂_工资表] A left join [人事_员工信息] B on A.工号=B.工号 left join [系统_部门机构] C on B.[部门]=C.[编号] where A.[日期]>=@d1 and A.[日期]<@d2 order by A.工号",
                new SqlParameter("@d1", month), new SqlParameter("@d2", month.AddMonths(1))).Tables[0];
            DataView view = dt.DefaultView;
            // Re-applied on every bind because dt is replaced by a new table each time.
            view.RowFilter = QueryTJ;
            gv1.DataSource = view;
        }

        /// <summary>
        /// 生成所选月份的验厂工资: 先清理不需验厂的员工, 再逐个需验厂员工生成
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Cleanup runs before generation so employees no longer flagged keep no rows for the
            // month.
            CreateCommon();
            DataTable emps = DbHelperSQL.ExecuteDataSet("select 工号 from [人事_员工信息] where 是否需验厂=@yc", new SqlParameter("@yc", "是")).Tables[0];
            foreach (DataRow row in emps.Rows)
            {
                CreateGZ(row["工号"].ToString());
            }
            bind();
            MessageBox.Show("生成完成!", "系统提示");
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "YC_Info", "bind");
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            DbHelperSQL.SaveAsExcel(gv1, "验厂工资");
        }

        private void CreateCommon()
        {
            DateTime DTStart = Convert.ToDateTime(this.cmbSelectYear.Text + "-" + this.cmbSelectMonth.Text + "-01");
            // Last day of the month; the deletes below use >= and <= on it, so the range includes
            // both ends.
            DateTime DTEnd = DTStart.AddMonths(1).AddDays(-1);

            string sqlStr = "";
            sqlStr = sqlStr + "  delete from  [验厂_工数表] where 工号 in (select 工号 from [人事_员工信息] where 是否需验厂<>'是' ) and [生产日期]>='" + DTStart.ToString("yyyy-MM-dd") + "' and 生产日期<='" + DTEnd.ToString("yyyy-MM-dd") + "'  ";//工数表
            sqlStr = sqlStr + "  delete from  [验厂_工资表] where 工号 in (select 工号 from [人事_员工信息] where 是否需验厂<>'是' ) and [日期]>='" + DTStart.ToString("yyyy-MM-dd") + "' and 日期<='" + DTEnd.ToString("yyyy-MM-dd") + "' ";//工资表
            // This table is filtered by year and month columns instead of dates, as year =
            // selected and month = selected.
            sqlStr = sqlStr + "  delete from  [验厂_考核表] where 工号 in (select 工号 from [人事_员工信息] where 是否需验厂<>'是' ) and [年份]='" + this.cmbSelectYear.Text.Replace("'", "''") + "' and 月份='" + this.cmbSelectMonth.Text.ToString().Replace("'", "''") + "' ";//考核表

            sqlStr = sqlStr + "  delete from  [验厂_加班信息] where 工号 in (select 工号 from [人事_员工信息] where 是否需验厂<>'是' ) and [加班日期]>='" + DTStart.ToString("yyyy-MM-dd") + "' and 加班日期<='" + DTEnd.ToString("yyyy-MM-dd") + "' ";//加班信息
            sqlStr = sqlStr + "  delete from  [验厂_考勤明细] where 工号 in (select 工号 from [人事_员工信息] where 是否需验厂<>'是' ) and [日期]>='" + DTStart.ToString("yyyy-MM-dd") + "' and 日期<='" + DTEnd.ToString("yyyy-MM-dd") + "'  ";//考勤明细
            sqlStr = sqlStr + "  delete from  [验厂_请假单_正式] where 工号 in (select 工号 from [人事_员工信息] where 是否需验厂<>'是' ) and [日期]>='" + DTStart.ToString("yyyy-MM-dd") + "' and 日期<='" + DTEnd.ToString("yyyy-MM-dd") + "'  ";//请假单

            // All six deletes are sent in one call as a single batch string.
            DbHelperSQL.ExecuteNonQueryNoTran(sqlStr);
        }
    }

    partial class YC_Info
    {

        private double GetKouSuiPercent(double salary)
        {
            // Only the part above 3500 is taxed; at or below it the result is 0 and the table is
            // never read.
            salary = salary - 3500.0;
            if (salary > 0)
            {
                double percent = 0;
                double sudKouChu = 0;

                string sqlStr = @"SELECT [编号]
                      ,[最低值]
                      ,[最高值]
                      ,[税率]
                      ,[速算扣除数]
                  FROM [人事_工资_个税税率] ";

                DataTable dt = DbHelperSQL.ExecuteDataSet(sqlStr).Tables[0];
                // Each row whose inclusive min/max range holds the amount sets the rate and
                // deduction. If ranges overlap, the last match wins; with no match both stay 0, so
                // the result is 0.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (salary >= Convert.ToDouble(dt.Rows[i]["最低值"].ToString()) && salary <= Convert.ToDouble(dt.Rows[i]["最高值"].ToString()))
                    {
                        percent = Convert.ToDouble(dt.Rows[i]["税率"].ToString());
                        sudKouChu = Convert.ToDouble(dt.Rows[i]["速算扣除数"].ToString());
                    }

                }
                dt.Dispose();

                // The rate is a percent. For example, a salary of 8000 leaves 4500, and a row with
                // rate 10 and deduction 105 yields 450 − 105 = 345. The value is rounded to one
                // decimal by formatting it and parsing it back.
                return Convert.ToDouble((salary * percent / 100 - sudKouChu).ToString("0.0"));
            }
            else
            {
                return 0;
            }
        }
    }

}
