/*
 * Checks that the extension-tools page's 数据整合工具 button switches to the tab that hosts the
 * HexConnect control, and that it does so only after init has run.
 */
using System.Windows.Forms;
using ExternTools;
using Xunit;

namespace Tests
{
    public class ExternToolsTests
    {
        /// <summary>
        /// Shows the page on the form, clicks its 数据整合工具 button and gives the page that is selected then.
        /// </summary>
        private static TabPage clickHexConnect(Form form, bool init)
        {
            UserExternTools tools = new UserExternTools();
            form.Controls.Add(tools);
            if (init)
            {
                tools.init();
            }
            // The form has to be shown so the button is visible, because PerformClick raises Click
            // only for a control that can be selected.
            form.Show();
            ((Button)tools.Controls.Find("buttonHexConnect", true)[0]).PerformClick();
            return ((TabControl)tools.Controls.Find("tabControlExternTools", true)[0]).SelectedTab;
        }

        [Fact]
        public void ButtonOpensHexConnectPageOnlyAfterInit()
        {
            using (Form form = new Form())
            {
                TabPage page = clickHexConnect(form, true);
                Assert.Equal("tabPageHexConnect", page.Name);
                Assert.IsType<HexConnect.HexConnect>(page.Controls[0]);
            }
            using (Form form = new Form())
            {
                // Without init the click changes nothing, and the 导航 tab stays selected.
                Assert.Equal("导航", clickHexConnect(form, false).Text);
            }
        }
    }
}
