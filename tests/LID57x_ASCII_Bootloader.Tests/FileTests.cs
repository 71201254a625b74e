/*
 * Checks how the two firmware file readers parse and check their input, and how hex text becomes
 * bytes. Each test writes its input to a temporary file through TestFile.Write and builds a reader
 * on that path. It calls CheckFile before it asks for the version, the line count or the lines,
 * which come out one at a time in file order. EhxLine and Record build encoded .ehx lines, so each
 * expected value can be traced back to plain bytes.
 */
using System;
using System.Linq;
using System.Text;
using Bootloader;
using Xunit;

namespace LID57x_ASCII_Bootloader.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Encodes bytes as a .ehx line: the last pair is both the two's-complement checksum and the
        /// key; each byte gets the key's high nibble added and is rotated left by its low nibble.
        /// </summary>
        private static string EhxLine(params byte[] data)
        {
            // The key is the byte that brings the sum of all bytes plus the key to zero mod 256.
            // For 01 02 03 the sum is 6, so the key is -6 & 0xFF = 0xFA.
            int key = (-data.Sum(b => b)) & 0xFF;
            StringBuilder line = new StringBuilder();
            foreach (byte b in data)
            {
                // key / 16 is the high nibble. For key 0xFA, 0x0F is added, so 0x01 becomes 0x10.
                int value = (b + key / 16) & 0xFF;
                // key % 16 can reach 15. Rotating a byte left 8 times gives the byte back, so key
                // 0xFA's 10 steps act like 2 and turn 0x10 into 0x40.
                for (int i = 0; i < key % 16; i++)
                {
                    value = ((value << 1) | (value >> 7)) & 0xFF;
                }
                line.Append(value.ToString("X2"));
            }
            // The key goes last, as plain hex, without the nibble encoding.
            return line.Append(key.ToString("X2")).ToString();
        }

        private static byte[] Record(string header, string text)
        {
            // Header hex pairs become bytes (for example "101F9000" gives 10 1F 90 00). Each text
            // character becomes two bytes with a zero high byte, so "LID5" gives 4C 00 49 00 44 00
            // 35 00.
            return Enumerable.Range(0, header.Length / 2).Select(i => Convert.ToByte(header.Substring(i * 2, 2), 16))
                .Concat(text.SelectMany(ch => new[] { (byte)ch, (byte)0 })).ToArray();
        }

        [Fact]
        public void EhxDecodesItsLinesAndTakesTheVersionFromTheVersionRecordAndTheLineAfterIt()
        {
            // The version is expected to be joined from the text of the record headed 101F9000 and
            // the line after it. The assert shows "LID5" and "7x.2" read as "LID57x2", without the
            // '.'.
            string[] lines = { EhxLine(0x01, 0x02, 0x03), EhxLine(Record("101F9000", "LID5")), EhxLine(Record("101F9010", "7x.2")) };
            Ehx ehx = new Ehx(TestFile.Write(string.Join("\n", lines), ".ehx"));
            Assert.True(ehx.CheckFile());
            Assert.Equal("LID57x2", ehx.GetHexFileVersion());
            Assert.Equal(3, ehx.GetTotalNumberOfLines());
            // GetNextLine hands back each line exactly as written, still encoded.
            Assert.Equal(lines, new[] { ehx.GetNextLine(), ehx.GetNextLine(), ehx.GetNextLine() });

            // Replacing the last pair changes the key. The bytes no longer sum to zero, CheckFile
            // fails, and the version query returns the error text.
            string wrongChecksum = lines[0].Substring(0, lines[0].Length - 2) + "00";
            ehx = new Ehx(TestFile.Write(wrongChecksum + "\n" + lines[1] + "\n", ".ehx"));
            Assert.False(ehx.CheckFile());
            Assert.Equal("Error in hexfile", ehx.GetHexFileVersion());

            // "ZZ" is not a hex pair, so the second line cannot be read and the file is refused in
            // the same way.
            ehx = new Ehx(TestFile.Write(lines[0] + "\nZZ" + lines[1].Substring(2) + "\n", ".ehx"));
            Assert.False(ehx.CheckFile());
            Assert.Equal("Error in hexfile", ehx.GetHexFileVersion());
        }

        [Fact]
        public void EncDidHexHandsOutEveryDataLineAfterTheVersionLine()
        {
            foreach (string text in new[] { "0000DEA\r\n0A1B\r\n2C3D\r\n", "0000DEA\n0A1B\n2C3D" })
            {
                EncDidHex file = new EncDidHex(TestFile.Write(text, ".eDidHex"));
                Assert.True(file.CheckFile());
                Assert.Equal("0000DEA", file.GetHexFileVersion());
                Assert.Equal(3, file.GetTotalNumberOfLines());
                Assert.Equal(1, file.GetCurrentLineNumber());
                Assert.Equal("0A1B", file.GetNextLine());
                Assert.Equal("2C3D", file.GetNextLine());
                Assert.Equal(file.GetTotalNumberOfLines(), file.GetCurrentLineNumber());
            }
        }

        [Fact]
        public void StringToByteArrayReadsHexPairs()
        {
            Assert.Equal(new byte[] { 0x0A, 0x1B }, frmAsciiBootloader.StringToByteArray("0A1B"));
        }
    }
}
