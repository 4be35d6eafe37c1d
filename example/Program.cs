using System;
using System.IO;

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
                    Console.Write(new BinToHex.BinToHex().bin2Hex(File.ReadAllBytes(args[1]), Convert.ToUInt32(args[2], 16), args.Length < 4 || args[3] != "noext"));
                    break;
                case "bin2bhex":
                    byte[] bhex = new BinToHex.BinToHex().bin2Bhex(File.ReadAllBytes(args[1]), Convert.ToUInt32(args[2], 16), args.Length < 4 || args[3] != "noext").ToArray();
                    Console.OpenStandardOutput().Write(bhex, 0, bhex.Length);
                    break;
            }
        }
    }
}
