/*
 * Runs one demo, picked by the first command-line argument. The two hex converters print to the
 * console, the text box and the extension-tools page each open in a window of their own, and the
 * driver case prints what the installer finds and does. A case throws if an argument it reads is
 * missing, and an unknown first argument does nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// 各部件的示例启动程序，第一个参数选择要演示的部件
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            switch (args[0])
            {
                case "bin2hex":
                    // args[2] is read as hex, so "08000000" gives 0x08000000. Any fourth argument
                    // except "noext", or none at all, passes true.
                    Console.Write(new BinToHex.BinToHex().bin2Hex(File.ReadAllBytes(args[1]), Convert.ToUInt32(args[2], 16), args.Length < 4 || args[3] != "noext"));
                    break;
                case "bin2bhex":
                    byte[] bhex = new BinToHex.BinToHex().bin2Bhex(File.ReadAllBytes(args[1]), Convert.ToUInt32(args[2], 16), args.Length < 4 || args[3] != "noext").ToArray();
                    // The packed bytes are written to the standard output stream directly, so no
                    // console text encoding touches them.
                    Console.OpenStandardOutput().Write(bhex, 0, bhex.Length);
                    break;
                case "textbox":
                    XwTextBox.XwTextBox textBox = new XwTextBox.XwTextBox();
                    if (args.Length > 1)
                    {
                        // Enum.Parse accepts a member name or a number and throws on anything
                        // else.
                        textBox.CharType = (XwTextBox.CHAR_TYPE)Enum.Parse(typeof(XwTextBox.CHAR_TYPE), args[1]);
                    }
                    show(textBox);
                    break;
                case "externtools":
                    ExternTools.UserExternTools externTools = new ExternTools.UserExternTools();
                    // init has to run before the page is shown, because without it the 数据整合工具
                    // button does not switch tabs.
                    externTools.init();
                    externTools.Dock = DockStyle.Fill;
                    show(externTools);
                    break;
                case "driver":
                    DriverInstaller.Stm8ProgDriverInstaller installer = new DriverInstaller.Stm8ProgDriverInstaller();
                    installer.infName = args[1];
                    // The string is built left to right, so autoFindInf fills vid and pid from the
                    // INF before they are printed.
                    Console.WriteLine("autoFindInf: " + installer.autoFindInf() + ", vid " + installer.vid.ToString("X4") + ", pid " + installer.pid.ToString("X4"));
                    Console.WriteLine("shouldInstallDriver: " + installer.shouldInstallDriver());
                    if (args.Length > 2)
                    {
                        // args[2] is the device id to install for, and shouldInstallDriver is
                        // printed again to show what installing changed.
                        Console.WriteLine("installDriver: " + installer.installDriver(args[2]));
                        Console.WriteLine("shouldInstallDriver: " + installer.shouldInstallDriver());
                    }
                    break;
            }
        }

        /// <summary>
        /// 在窗口中显示控件
        /// </summary>
        private static void show(Control control)
        {
            Form form = new Form();
            form.Controls.Add(control);
            // Application.Run blocks until the window closes, and Windows Forms needs the
            // STAThread attribute on Main.
            Application.Run(form);
        }
    }
}
