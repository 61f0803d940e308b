using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static NALYSIS.Tests.StartTests;

namespace NALYSIS.Tests
{
    public class ConvertTests
    {
        private static readonly DateTime Stamp = new DateTime(2026, 12, 14, 10, 20, 30, 500);
        private static readonly int[] Digits = { 1, 4, 1, 2, 2, 6, 1, 0, 2, 0, 3, 0, 5 };   // Stamp as the units log it

        /// <summary>
        /// Writes a real-time log (.BIN): the names of the 643 channels of its eleven blocks, each ended by a NUL (all blank but
        /// VOLT, the first analog; THROT, the first system message; DI1, digital input 1), with the parse-file flag in the top
        /// bit of byte 0; 1544 bytes of show flags; then two 490-byte little-endian records: data (rtc digits, stamp, analogs, ..., digital inputs at 258,
        /// system messages at 430) and, last, fault 300 (49, code, rtc digits in every other byte).
        /// </summary>
        private static void WriteRtd(string path, bool bParseFile)
        {
            List<byte> log = new List<byte>();
            for (int i = 0; i < 643; i++)
                log.AddRange(Encoding.ASCII.GetBytes((i == 0 ? "VOLT" : i == 180 ? "THROT" : i == 196 ? "DI1" : "") + "\0"));
            log[0] |= (byte)(bParseFile ? 0x80 : 0);
            log.AddRange(new byte[1544]);
            byte[] data = new byte[490], fault = new byte[490];
            for (int i = 0; i < 13; i++)
                data[2 * i] = fault[4 + 2 * i] = (byte)Digits[i];
            BitConverter.GetBytes((short)-120).CopyTo(data, 30);
            data[258] = 2;
            data[430] = 3;
            fault[0] = 49;
            BitConverter.GetBytes((short)300).CopyTo(fault, 2);
            File.WriteAllBytes(path, log.Concat(data).Concat(fault).ToArray());
        }

        // File > Convert > NAlysis RTD (.BIN) writes <name>.txt: a header of the named channels, then per record the date,
        // time and "data" with each named value (throttle state as text), or the fault's text from the English fault list.
        [Fact]
        public void RealTimeLogIsConvertedToText()
        {
            using (RunFolder run = new RunFolder())
            {
                File.WriteAllText("C:\\nalysis\\languages\\EnglishFaults.txt", "FAULT LIST\r\n0300 OVERSPEED\r\n9999 END\r\n");
                string bin = Path.Combine(run.Path, "rtd.bin");
                WriteRtd(bin, false);
                List<string> messages = new List<string>();
                using (CloseDialogs(Answer(messages, bin)))
                using (MdiParentForm selector = OpenNCorder())
                {
                    Field<ToolStripMenuItem>(selector, "diagnosticToolStripMenuItem").PerformClick();
                    Assert.Contains("File conversion complete", messages);
                    string time = string.Format("{0:dd/MM/yy, HH:mm:ss.f,}", Stamp);
                    Assert.Equal(new[] { "", "", "", "DATE, TIME, TYPE, VOLT,THROT,DI1,", time + " data, -120,NOTCH2,1,",
                                         time + "0300 OVERSPEED," },
                                 File.ReadAllLines(Path.ChangeExtension(bin, ".txt")));
                    selector.Close();
                }
            }
        }

        // A real-time log that asks for its parse file: the user is told, picks the parse file, and the fault texts come from
        // its fault descriptions, whether the NO FAULTS line comes early in the block the parse file is searched by, or lies
        // across two such blocks.
        [Theory]
        [InlineData("")]
        [InlineData(" FOR FIRMWARE RELEASE 820-0441-A12 OF THE LOCOMOTIVE EVENT RECORDER (TEST)")]
        public void RealTimeLogTakesFaultTextsFromItsParseFile(string startLine)
        {
            using (RunFolder run = new RunFolder())
            {
                string bin = Path.Combine(run.Path, "rtd.bin"), parse = Path.Combine(run.Path, "parse.txt");
                WriteRtd(bin, true);
                File.WriteAllText(parse, "PARSE FILE 820-0441\r\n//START FAULT DESCRIPTIONS" + startLine + "\r\n" +
                                        "0000,NO FAULTS\r\n0300,PARSE OVERSPEED\r\n1234,PARSE GROUND FAULT\r\n9999,END\r\n");
                List<string> messages = new List<string>();
                using (CloseDialogs(Answer(messages, bin, parse)))
                using (MdiParentForm selector = OpenNCorder())
                {
                    Field<ToolStripMenuItem>(selector, "diagnosticToolStripMenuItem").PerformClick();
                    Assert.Contains("Parse file required, please use the browser to locate the file or click cancel to continue", messages);
                    Assert.Contains("File conversion complete", messages);
                    Assert.EndsWith("0300 PARSE OVERSPEED,", File.ReadAllLines(Path.ChangeExtension(bin, ".txt"))[5]);
                    selector.Close();
                }
            }
        }

        /// <summary>
        /// Writes an NVision parse file for firmware 441 (characters 2-4 of its first line): the RTD_PARSE rows in record
        /// order (13 time rows, then one a field, "*" for no column, the 48 I/O rows 8 bit names each joined by @; BATT V,
        /// SPEED, FWD, REV and THROTTLE named, THROTTLE read through system message table 1), a fault text and SM1.
        /// </summary>
        private static void WriteParseFile(string path)
        {
            List<string> lines = new List<string> { "//441 NVISION", "START RTD_PARSE", "Header Desc,Bits,Sub" };
            foreach (var row in new[] { ("TIME,U16,", 13), ("BATT V,S16,", 1), ("*,S16,", 69), ("SPEED,U16,", 1), ("*,U16,", 6),
                                        ("FWD@REV@*@*@*@*@*@*,32,", 1), ("*@*@*@*@*@*@*@*,32,", 47), ("*,S16,", 29),
                                        ("THROTTLE,U16,SM1", 1), ("*,U16,", 21) })
                lines.AddRange(Enumerable.Repeat(row.Item1, row.Item2));
            lines.AddRange(new[] { "END RTD_PARSE", "START FAULT_DESC", "17,GROUND RELAY", "END FAULT_DESC",
                                   "START SM1", "8,NOTCH 8", "END SM1" });
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Writes an NVision log (.NV3): a 16-byte packet, the 528-byte config (firmware "0441" at byte 42 as little-endian
        /// characters), then big-endian records: 36 49 and fault 17, rtc digits, stamp, end marker 36 32; 36 50 and the EPL
        /// data (rtc, stamp, BATT V, ..., SPEED at word 85, I/O in from word 92, THROTTLE at 145), end marker 36 eol2, then
        /// tail zero words.
        /// </summary>
        private static void WriteNv3(string path, int eol2, int tail)
        {
            int[] epl = new int[169];
            Digits.CopyTo(epl, 0);
            epl[15] = -1200;
            epl[85] = 45;
            epl[93] = 1;
            epl[145] = 8;
            epl[167] = 36;
            epl[168] = eol2;
            IEnumerable<int> words = new[] { 36, 49, 17 }.Concat(Digits).Concat(new[] { 0, 0, 36, 32, 36, 50 }).Concat(epl).Concat(new int[tail]);
            byte[] head = new byte[16 + 528];
            Encoding.Unicode.GetBytes("0441").CopyTo(head, 16 + 42);
            File.WriteAllBytes(path, head.Concat(words.SelectMany(w => new[] { (byte)(w >> 8), (byte)w })).ToArray());
        }

        // The Make NVision DB Import Files handler (its menu item is never enabled), answered with the parse file
        // typed in and the database and language left as offered, puts the parse file into the database; then File > Convert
        // > NVision Fault/EPL (.NV3) writes <name>.txt with the named header, the fault's text and the EPL values (I/O bits as
        // H/L, the throttle through its system message table). An EPL record with a wrong end marker is marked as corrupt and
        // the conversion reported as failed; one that ends at the end of the file is converted too. A parse file that breaks
        // off in its rows, imported after that, is refused and leaves the rows of the one before.
        [Theory]
        [InlineData(32, "NV3 file was processed successfully!", "", 1)]
        [InlineData(99, "NV3 file processing encountered errors!", ",Corruption found in record.", 1)]
        [InlineData(32, "NV3 file was processed successfully!", "", 0)]
        public void NVisionLogIsConvertedWithItsImportedParseFile(int eol2, string message, string mark, int tail)
        {
            using (RunFolder run = new RunFolder())
            {
                string nv3 = Path.Combine(run.Path, "log.nv3"), parse = Path.Combine(run.Path, "parse.txt"), typed = parse;
                WriteParseFile(parse);
                WriteNv3(nv3, eol2, tail);
                List<string> messages = new List<string>();
                Action<Form> answer = Answer(messages, nv3);
                using (CloseDialogs(f =>
                {
                    answer(f);
                    if (f is GUI.FormImportNVisionParseFile import)
                    {
                        Field<TextBox>(import, "textBoxParseFile").Text = typed;
                        Field<Button>(import, "buttonOkay").PerformClick();
                    }
                }))
                using (MdiParentForm selector = OpenNCorder())
                {
                    MethodInfo importParseFile = typeof(MdiParentForm).GetMethod("makeNVisionDBImportFilesToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    importParseFile.Invoke(selector, new object[] { null, EventArgs.Empty });
                    typed = Path.Combine(run.Path, "broken.txt");
                    File.WriteAllLines(typed, File.ReadAllLines(parse).Select(line => line == "BATT V,S16," ? "BATT V" : line));
                    importParseFile.Invoke(selector, new object[] { null, EventArgs.Empty });
                    Assert.Contains(messages, m => m.StartsWith("CNVisionParseDAO::InsertRTDParseData at record"));
                    Field<ToolStripMenuItem>(selector, "nVision3ToolStripMenuItem").PerformClick();
                    Assert.Contains(message, messages);
                    string time = Stamp.ToString("yyyy/MM/dd, HH:mm:ss.f");
                    Assert.Equal(new[] { "", "DATE,TIME,TYPE,BATT V,SPEED,FWD,REV,THROTTLE,", time + ",GROUND RELAY",
                                         time + ",data,-1200,45,H,L,NOTCH 8," + mark },
                                 File.ReadAllLines(Path.ChangeExtension(nv3, ".txt")));
                    selector.Close();
                }
            }
        }
    }
}
