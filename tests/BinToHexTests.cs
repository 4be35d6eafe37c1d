/*
 * Checks the Intel HEX converter against hand-worked records. It covers the checksum helper, the
 * text and packed-binary outputs, and where records are cut: at sixteen bytes and at 64 KiB
 * segment boundaries. It also covers empty input and output without the first extended-address
 * record.
 */
using System;
using System.Linq;
using Xunit;

namespace Tests
{
    public class BinToHexTests
    {
        /// <summary>
        /// Gives the bytes start, start+1 and so on for the given length, each cut to its low eight
        /// bits.
        /// </summary>
        private static byte[] count(int start, int length)
        {
            return Enumerable.Range(start, length).Select(b => (byte)b).ToArray();
        }

        private static string lines(params string[] records)
        {
            // Every record, the last one included, ends with Environment.NewLine, and the
            // converter's output is compared in that form.
            return string.Join(Environment.NewLine, records) + Environment.NewLine;
        }

        [Fact]
        public void LineWithCheckSumAppendsTwosComplementOfByteSum()
        {
            // 02+00+00+04+08+01 = 0F, 100-0F = F1
            Assert.Equal(":020000040801F1", BinToHex.BinToHex.lineWithCheckSum(":020000040801"));
        }

        [Fact]
        public void Bin2HexWritesAddressDataAndEndRecords()
        {
            // 03+12+34+00+AA+BB+CC = 27A, 100-7A = 86
            Assert.Equal(lines(":020000040800F2", ":03123400AABBCC86", ":00000001FF"),
                new BinToHex.BinToHex().bin2Hex(new byte[] { 0xAA, 0xBB, 0xCC }, 0x08001234, true));
        }

        [Fact]
        public void Bin2BhexPacksEachRecordBehindItsColon()
        {
            // These are the same records as in text form, but each pair of hex digits is packed
            // into one byte and the colon stays as 0x3A. For the data record, 01+00+00+00+5A = 5B
            // and 100-5B = A5.
            byte[] expected = { 0x3A, 0x02, 0x00, 0x00, 0x04, 0x08, 0x00, 0xF2,
                                0x3A, 0x01, 0x00, 0x00, 0x00, 0x5A, 0xA5,
                                0x3A, 0x00, 0x00, 0x00, 0x01, 0xFF };
            // ToArray gives an array, so Assert.Equal compares the contents byte by byte.
            Assert.Equal(expected, new BinToHex.BinToHex().bin2Bhex(new byte[] { 0x5A }, 0x08000000, true).ToArray());
        }

        [Fact]
        public void Bin2HexCutsRecordsAtSixteenBytesAndAtSegmentBoundaries()
        {
            // Reusing one converter for all three calls also shows that an earlier conversion does
            // not change the next one's output.
            BinToHex.BinToHex converter = new BinToHex.BinToHex();
            // 17 bytes: a full record of 16, then one of 1 at 0010
            // 10+00+00+00+(0..15=78) = 88 -> 78; 01+00+10+00+10 = 21 -> DF
            Assert.Equal(lines(":020000040800F2", ":10000000000102030405060708090A0B0C0D0E0F78", ":0100100010DF", ":00000001FF"),
                converter.bin2Hex(count(0, 17), 0x08000000, true));
            // 16 bytes from 0800FFF8: 8 before the boundary, an 04 record for 0801, 8 after it at 0000
            // 08+FF+F8+00+(0..7=1C) = 21B -> E5; 08+00+00+00+(8..15=5C) = 64 -> 9C
            Assert.Equal(lines(":020000040800F2", ":08FFF8000001020304050607E5", ":020000040801F1", ":0800000008090A0B0C0D0E0F9C", ":00000001FF"),
                converter.bin2Hex(count(0, 16), 0x0800FFF8, true));
            // data that ends exactly at 08010000 gets no 04 record after it
            // 08+FF+F8+00+1C = 21B -> E5
            Assert.Equal(lines(":020000040800F2", ":08FFF8000001020304050607E5", ":00000001FF"),
                converter.bin2Hex(count(0, 8), 0x0800FFF8, true));
        }

        [Fact]
        public void Bin2HexOfNoDataOrWithoutFirstAddressRecord()
        {
            BinToHex.BinToHex converter = new BinToHex.BinToHex();
            // With no data at all, the output still holds the extended-address record for 0800 and
            // the end record.
            Assert.Equal(lines(":020000040800F2", ":00000001FF"), converter.bin2Hex(new byte[0], 0x08000000, true));
            // 01+00+20+00+7F = A0 -> 60
            Assert.Equal(lines(":010020007F60", ":00000001FF"), converter.bin2Hex(new byte[] { 0x7F }, 0x08000020, false));
        }
    }
}
