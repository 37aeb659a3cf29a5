/*
 * Opens the main window as admin and clicks every button in the flp1 panel of it and of each
 * module window it opens. It then checks that each expected window is open exactly once, and that
 * closing them clears the static fields that hold them. Forms already open before the test are
 * recorded first and left out of every count and every close.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Returns the type names of forms opened since `before` was taken. A type opened twice
        /// appears twice, which the once-each count relies on.
        /// </summary>
        private static string[] OpenNames(Form[] before)
        {
            return Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Select(f => f.GetType().Name).ToArray();
        }

        private static void ClickAll(Form form)
        {
            foreach (Button b in Ui.Find<FlowLayoutPanel>(form, "flp1").Controls.OfType<Button>())
            {
                Ui.Answering(() => b.PerformClick());
            }
        }

        [Fact]
        public void MainWindowReachesEveryModuleWindowOnceEach()
        {
            Db.LoginAdmin();
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (frmMain main = new frmMain())
            {
                main.Show();
                ClickAll(main);
                // ToList takes a snapshot of the module windows first, because the clicks below
                // open more forms and would change OpenForms while it is being enumerated.
                foreach (Form module in Application.OpenForms.Cast<Form>().Where(f => f.Name.EndsWith("Main") && f != main && !before.Contains(f)).ToList())
                {
                    // Each module's buttons are clicked twice. A second click that opened a new
                    // window instead of reusing the first would then show up as a count of 2.
                    ClickAll(module);
                    ClickAll(module);
                }
                string[] open = OpenNames(before);
                foreach (string name in new[] { "frmStockMain", "frmSaleMain", "frmProductMain", "frmHRMain", "Buy_Request", "RP_CG_SaleInfo",
                    "ST_Pick", "ST_Arrival", "SA_Price", "SA_CustManage", "SA_Back", "SA_OrderSingle", "SA_Warning", "SC_PaiChan", "SC_MRPCreate",
                    "Hr_Emp", "Hr_EmpClass", "GX_TP", "GX_GongShuPersonSingle", "GX_GongShuGroupSingle", "YC_Info" })
                {
                    Assert.Equal(1, open.Count(n => n == name));
                }
                // The OpenForms indexer looks a form up by its Name. The static field on
                // frmStockMain must hold that same instance.
                Assert.Same(frmStockMain.frmpick, Application.OpenForms["ST_Pick"]);
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && !before.Contains(f)).ToList())
                {
                    Ui.Answering(() => f.Close());
                }
                // Closing the windows is expected to set these static references back to null, so
                // a later click opens a fresh window.
                Assert.Null(frmStockMain.frmpick);
                Assert.Null(frmSaleMain.frmwarning);
                Assert.Null(frmHRMain.hr_EmpClass);
                Assert.Null(frmMain.objRP_CG_SaleInfo);
                main.Close();
            }
        }
    }
}
