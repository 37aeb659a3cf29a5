using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// The database side of the tests: logs in as admin once through the login window (as the
    /// program does), then reads and writes through DbHelperSQL. The SQL Server stand-in must be
    /// running; ERP_SQL_PORT, when set, points the account at another port of this machine.
    /// </summary>
    public static class Db
    {
        private static bool loggedIn;
        public static List<string> LoginMessages = new List<string>();

        /// <summary>Logs in with user and password through frmLogin; returns the messages shown.</summary>
        public static List<string> Login(string user, string password, out DialogResult result)
        {
            using (frmLogin login = new frmLogin())
            {
                login.Show();
                string port = Environment.GetEnvironmentVariable("ERP_SQL_PORT");
                if (!string.IsNullOrEmpty(port))
                {
                    for (int i = 0; i < login.AccountCons.Length; i++)
                    {
                        login.AccountCons[i] = login.AccountCons[i].Replace("Data Source=127.0.0.1;", "Data Source=127.0.0.1," + port + ";");
                    }
                }
                Ui.Find<TextBox>(login, "tbUserName").Text = user;
                Ui.Find<TextBox>(login, "tbPass").Text = password;
                List<string> said = Ui.Answering(() => Ui.Click(login, "button1_Click"));
                result = login.DialogResult;
                login.Close();
                return said;
            }
        }

        /// <summary>Logs in as admin once for the whole test run.</summary>
        public static void LoginAdmin()
        {
            if (loggedIn) return;
            DialogResult result;
            LoginMessages = Login("admin", "admin", out result);
            if (result != DialogResult.OK) throw new InvalidOperationException("admin login failed: " + string.Join(" | ", LoginMessages));
            loggedIn = true;
        }

        public static int Exec(string sql, params SqlParameter[] args)
        {
            LoginAdmin();
            return DbHelperSQL.ExecuteNonQuery(sql, args);
        }

        public static DataTable Query(string sql, params SqlParameter[] args)
        {
            LoginAdmin();
            return DbHelperSQL.ExecuteDataSet(sql, args).Tables[0];
        }

        public static string Scalar(string sql, params SqlParameter[] args)
        {
            LoginAdmin();
            return Convert.ToString(DbHelperSQL.ExecuteScalar(sql, args));
        }

        /// <summary>A code no earlier run has used, so tests need no cleanup between runs.</summary>
        public static string NewCode(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
