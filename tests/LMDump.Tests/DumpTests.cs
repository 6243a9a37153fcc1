/*
 * Runs the parse-and-dump pipeline on small files in a temporary folder that each test instance
 * creates and deletes. Dump sets the static Common options, parses the input with
 * LmFileGenerator.Generate, writes its DumpData with DumpWriter beside the input as .txt, and
 * reads that file back.
 */
using System;
using System.IO;
using LmDump;
using Xunit;

namespace LMDump.Tests
{
    /// <summary>
    /// Reads and writes files as frmSetting.ExecDump does: LmFileGenerator.Generate, then DumpWriter.Write.
    /// </summary>
    public class DumpTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public DumpTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        private string WriteInput(string name, params string[] lines)
        {
            string path = Path.Combine(m_Dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private string[] Dump(string path, bool upperCase, bool textOut, int blank)
        {
            // Common holds the options as static state, so every option, including the blank text,
            // is set again before each dump.
            Common.UpperCase = upperCase;
            Common.TextOut = textOut;
            Common.BlankString = "xx";
            Common.Blank = blank;
            new DumpWriter(LmFileGenerator.Generate(path).DumpData).Write(path + ".txt");
            return File.ReadAllLines(path + ".txt");
        }

        [Fact]
        public void MotFileIsDumpedWithBlanksGapAndTextColumn()
        {
            string mot = WriteInput("a.mot",
                "S0030000FC",
                "S107100241427E7F66",
                "S206001030300A7F",
                "S9030000FC");

            // Data at 0x1002 leaves two blanks at the start of the 0x1000 row, and the empty
            // 0x1010–0x102F span becomes one range line between empty lines.
            string[] dump = Dump(mot, false, true, Common.BLANK_ADDR_ENABLE);

            Assert.Equal(new[] {
                "00001000  xx xx 41 42 7e 7f xx xx xx xx xx xx xx xx xx xx  ..AB~...........",
                "",
                "blank 00001010 - 0000102f",
                "",
                "00001030  30 0a xx xx xx xx xx xx xx xx xx xx xx xx xx xx  0...............",
            }, dump);
        }

        [Fact]
        public void HexFileDataLandsAtSegmentTimesSixteenPlusOffset()
        {
            string hex = WriteInput("a.hex",
                ":020000021000EC",
                ":02001000AABB89",
                ":01004000CCF3",
                ":00000001FF");

            // Segment 0x1000 × 16 plus offset 0x10 gives 0x10010; with blank addresses disabled,
            // the empty rows up to 0x10040 are simply skipped.
            string[] dump = Dump(hex, true, false, Common.BLANK_ADDR_DISABLE);

            Assert.Equal(new[] {
                "00010010  AA BB xx xx xx xx xx xx xx xx xx xx xx xx xx xx",
                "00010040  CC xx xx xx xx xx xx xx xx xx xx xx xx xx xx xx",
            }, dump);
        }

        [Fact]
        public void BadInputAndOutputAreReportedByKind()
        {
            // An input named .txt is refused even though its only line is an S-record.
            Assert.Throws<LmDumpNotSupportedException>(() => LmFileGenerator.Generate(WriteInput("a.txt", "S9030000FC")));
            Assert.Throws<LmDumpNotSupportedException>(() => LmFileGenerator.Generate(WriteInput("b.bin", "neither format")));
            Assert.Throws<LmDumpGenerateException>(() => LmFileGenerator.Generate(Path.Combine(m_Dir, "missing.mot")));

            string mot = WriteInput("c.mot", "S0030000FC", "", "S107100241427E7F67");
            var badSum = Assert.Throws<LmDumpInvalidFormatException>(() => LmFileGenerator.Generate(mot));
            // The message starts with the path and the line number in parentheses; the empty
            // second line is counted, so the bad checksum on the third line reports (3).
            Assert.StartsWith(mot + "(3)", badSum.Message);

            // A type 04 extended linear address record is rejected as invalid format rather than
            // as unsupported.
            var linear = Assert.Throws<LmDumpInvalidFormatException>(() => LmFileGenerator.Generate(WriteInput("d.hex", ":020000040001F9")));
            Assert.Contains("未対応", linear.Message);

            var writer = new DumpWriter(LmFileGenerator.Generate(WriteInput("e.mot", "S107100241427E7F66")).DumpData);
            // Writing into a folder that does not exist surfaces from Write as
            // LmDumpGenerateException.
            Assert.Throws<LmDumpGenerateException>(() => writer.Write(Path.Combine(m_Dir, "no-dir", "e.mot.txt")));
        }
    }
}
