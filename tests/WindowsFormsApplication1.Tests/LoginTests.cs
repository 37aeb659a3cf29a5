/*
 * Checks the login window and the login rules against the database. The tests cover the account
 * list the window fills in, a successful admin login with the user fields it leaves on frmLogin,
 * and four refused logins. The refusal test first inserts one disabled and one departed employee,
 * so each rejection message has an account that reaches it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginWindowListsTheAccountsOfAppConfig()
        {
            using (frmLogin login = new frmLogin())
            {
                // Show runs the form's Load, so the account combo box is filled before it is read.
                login.Show();
                ComboBox cmb1 = Ui.Find<ComboBox>(login, "cmb1");
                Assert.Equal(new object[] { "KKK20帐套" }, cmb1.Items.Cast<object>());
                Assert.Equal("KKK20帐套", cmb1.Text);
                login.Close();
            }
        }

        [Fact]
        public void AdminLogsInOnTheTrialAccount()
        {
            DialogResult result;
            List<string> said = Db.Login("admin", "admin", out result);
            Assert.Equal(DialogResult.OK, result);
            // The trial message is matched by its start only; whatever follows the day count is
            // not checked.
            Assert.Contains(said, m => m.StartsWith("您的试用期还有90天"));
            Assert.Equal("admin", frmLogin.loginUserName);
            Assert.Equal("admin", frmLogin.loginCardNo);
            Assert.Equal("管理员", frmLogin.loginRealName);
            // A successful login is also expected to leave the company founding time in the system
            // config non-empty.
            Assert.NotEqual("", Db.Scalar("select [公司成立时间] from [系统_系统配置]"));
        }

        [Fact]
        public void LoginRefusesEmptyUserWrongPasswordDisabledAndLeftAccounts()
        {
            string off = Db.NewCode("off"), left = Db.NewCode("left");
            // 开启状态 0 with 在职 '是' isolates the disabled-account rule. The next row has 开启状态 1 with
            // '否', so it passes that rule and reaches the departure rule instead.
            Db.Exec("insert into [人事_员工信息] ([工号],[姓名],[密码],[开启状态],[是否在职]) values (@c,'停用','p',0,'是')", new SqlParameter("@c", off));
            Db.Exec("insert into [人事_员工信息] ([工号],[姓名],[密码],[开启状态],[是否在职]) values (@c,'离职','p',1,'否')", new SqlParameter("@c", left));
            DialogResult result;
            Assert.Contains("请输入登陆名!", Db.Login("", "", out result));
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Contains("登陆名与密码不匹配,请重新输入!", Db.Login("admin", "wrong", out result));
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Contains("您的帐户未开启,请联系管理员!", Db.Login(off, "p", out result));
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Contains("您已离职不允许登陆,请联系管理员!", Db.Login(left, "p", out result));
            Assert.NotEqual(DialogResult.OK, result);
        }
    }
}
