/*
 * Feeds single keys into the text box through its own KeyPress handling and checks which keys each
 * CHAR_TYPE lets through.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using XwTextBox;

namespace Tests
{
    public class XwTextBoxTests
    {
        /// <summary>
        /// Raises KeyPress through the control's own handling and tells whether the key is let through.
        /// </summary>
        private class TypedTextBox : XwTextBox.XwTextBox
        {
            public bool takes(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                // OnKeyPress is protected, which is why this subclass exists. A key whose Handled
                // flag comes back true has been dropped.
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        private static void check(CHAR_TYPE charType, string taken, string dropped)
        {
            using (TypedTextBox box = new TypedTextBox())
            {
                box.CharType = charType;
                Assert.True(taken.All(box.takes), "taken: " + taken);
                Assert.False(dropped.Any(box.takes), "dropped: " + dropped);
            }
        }

        [Fact]
        public void FiltersTypedKeysByCharType()
        {
            // Backspace ("\b") is let through along with hex digits in either case.
            check(CHAR_TYPE.HEX, "0123456789abcdefABCDEF\b", "g-");
            check(CHAR_TYPE.DEC, "0123456789\b", "a");
            check(CHAR_TYPE.ANY, "g", "");
            // A value that is not one of the named members lets no digit through.
            check((CHAR_TYPE)7, "", "05");
        }
    }
}
