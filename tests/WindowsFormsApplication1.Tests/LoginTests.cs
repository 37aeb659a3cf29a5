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
                login.Show();
                ComboBox cmb1 = Ui.Find<ComboBox>(login, "cmb1");
                Assert.Equal(new object[] { "KKK20帐套" }, cmb1.Items.Cast<object>());
                Assert.Equal("KKK20帐套", cmb1.Text);
                login.Close();
            }
        }
    }
}
