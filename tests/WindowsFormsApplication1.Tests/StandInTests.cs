/*
 * Checks, through DbHelperSQL as the program calls it, how the database layer handles paging,
 * transactions, batched statements, parameters and errors. AddGoods seeds goods rows under a code
 * prefix, so each test reads back only its own rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// The rules of the SQL Server stand-in that the jobs rest on, driven through DbHelperSQL as
    /// the program calls it.
    /// </summary>
    public class StandInTests
    {
        /// <summary>
        /// Inserts goods with codes prefix+1 to prefix+count and names 货品1 onward, and returns the
        /// prefix for use in LIKE filters.
        /// </summary>
        private static string AddGoods(string prefix, int count)
        {
            for (int i = 1; i <= count; i++)
            {
                Db.Exec("insert into [生产_货品物料] ([货品编码],[货品名称]) values (@c, @n)",
                    new SqlParameter("@c", prefix + i), new SqlParameter("@n", "货品" + i));
            }
            return prefix;
        }

        [Fact]
        public void FetchDataByPageReadsOnePageOfADerivedTable()
        {
            // Five rows are seeded and the condition drops the fifth, leaving 4 records, which
            // make 2 pages of 2. The expected p2 then p1 shows that page rows come by 编号
            // descending.
            string p = AddGoods(Db.NewCode("PG"), 5);
            int pageCount = 0, recordCount = 0;
            DataTable page = DbHelperSQL.FetchDataByPage("(select 编号, 货品编码 from [生产_货品物料] where 货品编码 like '" + p + "%') myTable",
                "编号", "货品编码<>'" + p + "5'", 2, 1, ref pageCount, ref recordCount);
            Assert.Equal(4, recordCount);
            Assert.Equal(2, pageCount);
            Assert.Equal(new[] { p + "2", p + "1" }, new[] { page.Rows[0]["货品编码"], page.Rows[1]["货品编码"] });
            // 编号 must come back typed as int, not as text.
            Assert.Equal(typeof(int), page.Columns["编号"].DataType);
        }

        [Fact]
        public void AFailingStatementRollsTheTransactionBack()
        {
            Db.LoginAdmin();
            string code = Db.NewCode("TX");
            ArrayList list = new ArrayList();
            list.Add("insert into [生产_货品物料] ([货品编码]) values ('" + code + "')");
            // The second statement names a table that does not exist, so the batch fails after the
            // first insert has already run.
            list.Add("insert into [没有这张表] ([a]) values (1)");
            bool ok = true;
            Ui.Answering(() => ok = DbHelperSQL.ExecuteSqlTran(list));
            Assert.False(ok);
            // A count of "0" shows the first insert was undone along with the failed statement.
            Assert.Equal("0", Db.Scalar("select count(*) from [生产_货品物料] where 货品编码=@c", new SqlParameter("@c", code)));
        }

        [Fact]
        public void ParametersAndABatchWithoutSemicolonsRunAsSqlServerRunsThem()
        {
            Db.LoginAdmin();
            string code = Db.NewCode("PR");
            // Three statements with no semicolons between them: an insert, an update of its name
            // to 'b', then a second insert with no name or date.
            DbHelperSQL.ExecuteNonQuery("insert into [生产_货品物料] ([货品编码],[货品名称],[创建日期]) values ('" + code + "', 'a', getdate()) update [生产_货品物料] set 货品名称=N'b' where 货品编码='" + code + "' insert into [生产_货品物料] ([货品编码]) values ('" + code + "')");
            DataTable dt = Db.Query("select isnull(货品名称,'无')+'['+货品编码+']' as 名称, 创建日期 from [生产_货品物料] where 货品编码=@c order by 编号",
                new SqlParameter("@c", code));
            // Ordering by 编号 puts the updated row first. isnull turns the second row's null name
            // into '无'.
            Assert.Equal(new object[] { "b[" + code + "]", "无[" + code + "]" }, new[] { dt.Rows[0][0], dt.Rows[1][0] });
            Assert.Equal(typeof(DateTime), dt.Columns["创建日期"].DataType);
            Assert.Equal(DateTime.Now.Date, ((DateTime)dt.Rows[0]["创建日期"]).Date);
            // Errors are expected to surface as a plain Exception whose message names the missing
            // table.
            Exception error = Assert.Throws<Exception>(() => DbHelperSQL.ExecuteDataSet("select * from [没有这张表]", new SqlParameter[0]));
            Assert.Contains("没有这张表", error.Message);
        }
    }
}
