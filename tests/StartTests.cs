/*
 * Creates screens by name through Program.CreateForm. "product" gives a popup hosting the product
 * control, whose tabs, grid and buttons are checked. An unknown name or an empty argument list
 * gives null.
 */
using Garretor.Product.UI.UserControls;
using Garretor.User.UI.Forms;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Garretor.Tests
{
    /// <summary>
    /// 启动：按名称打开画面
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void ProductScreenOpensWithGridTabsAndButtons()
        {
            Ui.Run(() =>
            {
                // The cast fails if "product" yields any other form type.
                var form = (FrmPopupBase<UcProduct>)Program.CreateForm(new[] { "product" });
                form.Show();
                Ui.Pump(200);
                var product = form.Controls[0].Controls.OfType<UcProduct>().Single();
                Assert.Equal(DockStyle.Fill, product.Dock);
                Assert.Equal(2, Ui.Field<TabControl>(product, "tcProductShow").TabPages.Count);
                Assert.True(Ui.Field<DataGridView>(product, "DgvMain").Visible);
                // Names are sorted so the test does not depend on their order in the layout panel.
                Assert.Equal(new[] { "btnAppend", "btnDelete", "btnLoad", "btnUpdate" }, Ui.Field<TableLayoutPanel>(product, "tlpButtons").Controls.OfType<Button>().Select(b => b.Name).OrderBy(n => n));
            });
        }

        [Fact]
        public void UnknownScreenNameOpensNothing()
        {
            // No form is created, so this runs on the test thread without Ui.Run.
            Assert.Null(Program.CreateForm(new[] { "nothing" }));
            Assert.Null(Program.CreateForm(new string[0]));
        }
    }
}
