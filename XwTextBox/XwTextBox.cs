/*
 * Restricts which typed characters a Windows Forms text box accepts. The constructor hooks a
 * KeyPress handler. For each keystroke, the handler reads CharType and sets Handled to true to
 * drop any character outside the allowed set: decimal digits, hex digits, or anything. Control
 * characters such as Backspace also pass in the DEC and HEX modes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace XwTextBox
{
    public class XwTextBox : TextBox
    {
        private IContainer components;

        public XwTextBox()
        {
            InitializeComponent();
            // The handler reads CharType on every keystroke, so changing it later takes effect
            // from the next key.
            this.KeyPress += new KeyPressEventHandler(XwTextBox_KeyPress);
        }

        /// <summary>
        /// Starts as ANY, so a new box accepts every character until CharType is set.
        /// </summary>
        private CHAR_TYPE charType = CHAR_TYPE.ANY;
        public CHAR_TYPE CharType
        {
            get { return charType; }
            set { charType = value; }
        }

        private void XwTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lowering the case lets 'A' to 'F' pass the hex check, so 'C' is compared as 'c'; the
            // character actually inserted keeps its case.
            char c = char.ToLower(e.KeyChar);

            switch (CharType)
            {
                case CHAR_TYPE.HEX:
                    {
                        if (((c >= '0') && (c <= '9')) || char.IsControl(c))
                        {
                            e.Handled = false;
                            break;
                        }

                        if ((c >= 'a') && (c <= 'f'))
                        {
                            e.Handled = false;
                            break;
                        }

                        // Setting Handled to true drops the character before it reaches the text;
                        // control keys such as Backspace have passed with the digits above.
                        e.Handled = true;
                    } break;

                case CHAR_TYPE.DEC:
                    {
                        if (((c >= '0') && (c <= '9')) || char.IsControl(c))
                        {
                            e.Handled = false;
                            break;
                        }

                        e.Handled = true;
                    } break;
                case CHAR_TYPE.ANY:
                    {
                        e.Handled = false;
                    } break;

                // Only a cast value outside the three members, such as (CHAR_TYPE)5, reaches here;
                // it blocks every key, control keys included.
                default:
                    {
                        e.Handled = true;
                    } break;
            }

        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// DEC is 0, so HEX is 1 and ANY is 2; default(CHAR_TYPE) is therefore DEC, although the field
    /// starts as ANY.
    /// </summary>
    public enum CHAR_TYPE
    {
        DEC = 0,
        HEX,
        ANY
    }
}
