/*
 * Turns a byte array placed at a 32-bit start address into Intel HEX records. bin2Hex walks the
 * bytes once and cuts them into data records of at most 16 bytes, each prefixed by its length and
 * the low 16 address bits. Whenever the address reaches the next 64 KB boundary, it inserts a type
 * 04 extended linear address record. Every generated record passes through lineWithCheckSum, and
 * the list ends with the fixed end-of-file record. bin2Bhex reuses that text, keeping each colon
 * as a byte and packing the hex digit pairs into binary.
 */
using System;
using System.Collections.Generic;

namespace BinToHex
{
    public class BinToHex
    {
        /// <summary>
        /// End-of-file record (count 00, type 01) with its checksum FF already included, so it is
        /// appended without going through lineWithCheckSum.
        /// </summary>
        private const string END_LINE = ":00000001FF";//文件尾标识
        /// <summary>
        /// 字符串求和校验
        /// </summary>
        /// <param name="line">要求校验的字符串行</param>
        /// <returns>返回补充校验和的字符串行</returns>
        public static string lineWithCheckSum(string line)
        {
            // Expects a leading colon and an even number of hex digits after it, otherwise
            // Substring throws.
            line = line.Remove(0, 1);//去掉冒号
            List<string> hexStringList = new List<string>();
            for (int i = 0; i < line.Length; i += 2)
            {//字符串从0开始，每组2个
                hexStringList.Add(line.Substring(i, 2));
            }
            byte sum = 0;
            foreach (string s in hexStringList)
            {
                sum = Convert.ToByte((sum + Convert.ToByte(s, 16)) & 0xFF);
            }
            // Two's complement of the byte sum, so all bytes including the checksum add to zero
            // mod 256; e.g. ":00000001" sums to 01 and gets FF.
            sum = Convert.ToByte((256 - sum) & 0xFF);
            line = ":" + line + sum.ToString("X2");//补两位校验和，转换为16进制
            return line;
        }
        /// <summary>
        /// 创建扩展线性地址记录行
        /// </summary>
        /// <param name="externLinearAddress">扩展线性地址</param>
        /// <returns>记录行</returns>
        private string createExternLinearAddressLine(uint externLinearAddress)
        {
            // Only the upper 16 address bits are written as data; e.g. 0x08010000 gives
            // ":020000040801" plus checksum F1.
            return lineWithCheckSum(":02000004" + (externLinearAddress >> 16).ToString("X4"));
        }
        /// <summary>
        /// 将所给的二进制数组转换为16进制数数组
        /// </summary>
        /// <param name="bin">要转换的二进制数据数组</param>
        /// <param name="startAddress">数据存放起始(物理)地址</param>
        /// <param name="hasFirstLineExternLinearAddress">是否存在第一行扩展线性地址</param>
        /// <returns>转换后的16进制数ASCII码字符串</returns>
        public string bin2Hex(byte[] bin, uint startAddress, bool hasFirstLineExternLinearAddress)
        {
            string hex = "";//要生成的HEX文本
            uint externLinearAddress = 0;//用于记录扩展线性地址值，以确定地址跨越时是否加入扩展线性地址记录
            List<string> hexList = new List<string>();//保存已经处理的HEX行，最后拼接的各个行
            uint temporaryAddress = 0;//用于保存当前地址

            // Base of the current 64 KB segment; the inner loop watches for temporaryAddress
            // reaching this value plus 0x10000.
            externLinearAddress = (startAddress & 0xFFFF0000);
            temporaryAddress = (startAddress & 0xFFFFFFFF);
            // When false, no type 04 record precedes the first data, so the upper bits of
            // startAddress appear only after a boundary is crossed.
            if (hasFirstLineExternLinearAddress)
            {
                hexList.Add(createExternLinearAddressLine(externLinearAddress));//创建线性扩展地址行，放到第一行
            }
            int i = 0;
            while (true)
            {//逐个取出字节并将其转换为ASCII码
                uint data_length = 0;
                string lineContent = "";
                // The data count is prefixed only when the record is closed, since it isn't known
                // yet.
                lineContent = ((temporaryAddress % 0x00010000).ToString("X4")) + "00";//每行的开始处的四位代表16位地址，后两位固定填00
                for (int j = 0; j < 16; j++)
                {//每一行中最多有16个数据
                    // The boundary is checked before each byte is taken. For start 0x0800FFF8 with
                    // 16 bytes, 8 bytes go into a record at FFF8, then a 04 record with 0801
                    // follows, and a new record at 0000 takes the other 8. The i < bin.Length test
                    // means data ending exactly at a boundary gets no trailing 04 record.
                    if (temporaryAddress == externLinearAddress + 0x00010000 && i < bin.Length)
                    {//数据存储地址跨了64kB，扩展线性地址得重新设置
                        if (data_length != 0)//当前行有数据
                        {
                            lineContent = ":" + data_length.ToString("X2") + lineContent;
                            lineContent = lineWithCheckSum(lineContent);
                            hexList.Add(lineContent);//保存已有数据行
                        }
                        externLinearAddress += 0x00010000;//更新扩展线性地址的值
                        hexList.Add(createExternLinearAddressLine(externLinearAddress));//生成扩展线性地址行并存储
                        // Leaving the for loop makes the outer while start a fresh record whose
                        // address field restarts at 0000.
                        break;//跳出跨域处理
                    }
                    if (i < bin.Length)
                    {
                        lineContent += bin[i].ToString("X2");//把字节数据转换为16进制，再将其拼接到一行的数据中
                        data_length++;//长度增加
                        temporaryAddress++;//地址增加
                        i++;//数据指针增加
                    }
                    else
                    {//数据终止
                        // Empty input reaches here at once, so the output holds only the optional
                        // 04 record and the end record.
                        if (data_length != 0)//当前行有数据
                        {
                            lineContent = ":" + data_length.ToString("X2") + lineContent;
                            lineContent = lineWithCheckSum(lineContent);
                            hexList.Add(lineContent);//保存已有数据行
                        }
                        hexList.Add(END_LINE);//添加文件尾行

                        foreach (string line in hexList)
                        {
                            hex = hex + line + Environment.NewLine;
                        }
                        return hex;
                    }

                    // If the last byte fills a record, the next outer pass finds no data at j = 0
                    // and just adds the end record.
                    if (data_length == 16)
                    {//这一行的数据填满了，存下这一行
                        lineContent = ":" + data_length.ToString("X2") + lineContent;
                        lineContent = lineWithCheckSum(lineContent);
                        hexList.Add(lineContent);//保存已满数据行
                        break;//没填满的情况已在for循环尾部处理
                    }
                }
            }
        }
        /// <summary>
        /// 将所给的二进制数组转换为16进制数数组
        /// </summary>
        /// <param name="bin">要转换的二进制数据数组</param>
        /// <param name="startAddress">数据存放起始(物理)地址</param>
        /// <param name="hasFirstLineExternLinearAddress">是否存在第一行扩展线性地址</param>
        /// <returns>转换后的16进制数byte数组</returns>
        public List<byte> bin2Bhex(byte[] bin, uint startAddress, bool hasFirstLineExternLinearAddress)
        {
            List<byte> bhex = new List<byte>();
            // Builds the full text first and re-parses it, so the records match bin2Hex exactly.
            string hex = bin2Hex(bin, startAddress, hasFirstLineExternLinearAddress);
            List<string> hexStrings = new List<string>(hex.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            for (int i = 0; i < hexStrings.Count; i++)
            {
                // The colon stays as its ASCII byte 0x3A while the digit pairs become raw bytes;
                // e.g. ":00000001FF" becomes 3A 00 00 00 01 FF.
                bhex.Add(Convert.ToByte(':'));
                for (int j = 1; j < hexStrings[i].Length; j+=2)
                {
                    bhex.Add(Convert.ToByte(hexStrings[i].Substring(j, 2), 16));
                }
            }
            return bhex;
        }
    }
}
