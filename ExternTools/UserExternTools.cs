/*
 * A navigation tab's button switches to the data-integration tab; the button does nothing until
 * init attaches its click handler.
 */
using System;
using System.Windows.Forms;

namespace ExternTools
{
    public partial class UserExternTools : UserControl
    {
        public UserExternTools()
        {
            InitializeComponent();
        }
        public void init()
        {
            buttonHexConnect.Click += ButtonHexConnect_Click;
        }
        private void ButtonHexConnect_Click(object sender, EventArgs e)
        {
            // Selects by the page's Name property, so a designer rename still matches.
            tabControlExternTools.SelectTab(tabPageHexConnect.Name);
        }
    }
}
