using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ERRORCHECK;
using Xunit;
using static NALYSIS.Tests.StartTests;

namespace NALYSIS.Tests
{
    public class PlotTests
    {
        private static readonly DateTime Start = new DateTime(2026, 12, 14, 10, 20, 30);

        /// <summary>
        /// Writes a downloaded NCorder log (.bli): the 16-byte LUNA header (file version 1), the 528-byte config (little-endian,
        /// firmware "0441-A12" at byte 42, analog channels 0-2 set in the mask at byte 108), then one 132-byte record 6 minutes
        /// apart for each speed (tenths of mph), of big-endian words ending in the CRC-16 (seed 0) of the bytes before it: rtc
        /// digits, loco id, speed, digitals, analogs (brake pipe, throttle code 5 then 9, volts), packet, distance, wheel
        /// diameter, PPR.
        /// </summary>
        private static void WriteLog(string path, int[] speeds, int[] wheels = null, int badCrc = -1)
        {
            List<byte> log = new List<byte>();
            log.AddRange(BitConverter.GetBytes(1437248085).Concat(new byte[] { 0x78, 0x56, 0x34, 0x12, 1, 0, 12, 0, 0, 0, 0, 0 }));
            byte[] config = new byte[528];
            for (int i = 0; i < 8; i++)
                config[42 + 2 * i] = (byte)"0441-A12"[i];
            config[108] = 0x07;
            log.AddRange(config);
            for (int k = 0; k < speeds.Length; k++)
            {
                DateTime t = Start.AddMinutes(6 * k);
                List<int> w = new[] { t.Day, t.Month, t.Year % 100, t.Hour, t.Minute, t.Second }.SelectMany(v => new[] { v / 10, v % 10 }).ToList();
                w.AddRange(new[] { 0, '1', '2', '3', '4', 0, speeds[k], k % 2 });
                w.AddRange(new int[4]);
                w.AddRange(new[] { 90 - k, k == 0 ? 5 : 9, 740 + k });
                w.AddRange(new int[25]);
                w.AddRange(new[] { k, 0, 100 * k, 0, wheels?[k] ?? 400, 60 });
                w.AddRange(new int[8]);
                byte[] rec = w.SelectMany(v => new[] { (byte)(v >> 8), (byte)v }).ToArray();
                int crc = new cErrorCheck().Xmodem_crc(130, 0, rec) ^ (k == badCrc ? 1 : 0);
                rec[130] = (byte)(crc >> 8);
                rec[131] = (byte)crc;
                log.AddRange(rec);
            }
            File.WriteAllBytes(path, log.ToArray());
        }

        /// <summary>Signals of firmware 820-0441 as put in by hand: three analogs (brake pipe and volts in tenths) and two digitals.</summary>
        private static void AddSignals(RunFolder run)
        {
            run.Sql("INSERT INTO tblCustomer VALUES ('Test Rail', '820-0441', '920-0441', 441, 'single', 'K1', 0);" +
                    "INSERT INTO tblNCorderUnit VALUES (1, 'PSI'), (2, 'V'), (3, 'ON/OFF');" +
                    "INSERT INTO tblNCorderSignal VALUES ('820-0441', 0, 'Brake Pipe', 1, 10, 1), ('820-0441', 1, 'Throttle', 1, 1, 1)," +
                    " ('820-0441', 2, 'Battery Volts', 2, 10, 1), ('820-0441', 0, 'Horn', 3, 1, 3), ('820-0441', 1, 'Bell', 3, 1, 3);");
        }

        // Plot Options > Change Plot Signals before any log is plotted lists no signals and changes nothing. In the plot
        // window (Window > Process file), File > Process (*.bli) > NCorder turns a downloaded log into
        // a .pro file and a CSV with the signals named and scaled from the database, then (answering Yes to plot it) opens the
        // .pro: the graph holds each record's speed and brake pipe pressure (divided as in the CSV), the customer id label the
        // log's id alone (none here). Inspect Data > Duty Cycle over the entire log
        // gives the hours spent in each throttle notch.
        [Fact]
        public void DownloadedLogIsProcessedAndPlotted()
        {
            using (RunFolder run = new RunFolder())
            {
                AddSignals(run);
                string bli = Path.Combine(run.Path, "log.bli");
                WriteLog(bli, new[] { 300, 350, 400 });
                List<string> messages = new List<string>(), dutyCycle = new List<string>();
                Action<Form> answer = Answer(messages, bli, Path.ChangeExtension(bli, ".pro"));
                using (CloseDialogs(f =>
                {
                    answer(f);
                    if (f is GUI.NcorderPanelForm panel && Field<GroupBox>(panel, "CalcRangeGroupBox").Visible)
                    {
                        Field<RadioButton>(panel, "AllRadioBtn").Checked = true;
                        Field<Button>(panel, "button13").PerformClick();
                    }
                    else if (f is GUI.NcorderPanelForm result && Field<GroupBox>(result, "DutyCycleGroupBox").Visible)
                        dutyCycle.AddRange(Field<ListBox>(result, "DutyCycleListBox").Items.Cast<string>());
                }))
                using (MdiParentForm selector = OpenNCorder())
                {
                    Field<ToolStripMenuItem>(selector, "changePlotSignalsToolStripMenuItem").PerformClick();
                    Field<ToolStripMenuItem>(selector, "fileProcessToolMenuItem").PerformClick();
                    Field<ToolStripMenuItem>(selector, "ncorderToolStripMenuItem").PerformClick();
                    Assert.Contains("Do you wish to plot the processed file", messages);
                    string[] csv = File.ReadAllLines(Path.ChangeExtension(bli, ".csv"));
                    Assert.Equal("Date/Time,Brake Pipe,Throttle,Battery Volts,Horn,Bell,SPEED,DIST,Wheel Dia,PPR,Loco Id,", csv[0]);
                    Assert.StartsWith(Start.AddMinutes(6) + ",8.9,8,74.1,1,0,35,", csv[2]);
                    Assert.Equal(4, csv.Length);
                    GUI.PlotForm plot = Field<GUI.PlotForm>(selector, "plotForm");
                    Gigasoft.ProEssentials.Pesgo graph = Field<Gigasoft.ProEssentials.Pesgo>(plot, "PESGraph");
                    Assert.Equal(new[] { 30f, 35f, 40f }, Enumerable.Range(0, 3).Select(i => graph.PeData.Y[0, i]));
                    Assert.Equal(new[] { 9f, 8.9f, 8.8f }, Enumerable.Range(0, 3).Select(i => graph.PeData.Y[1, i]));
                    Assert.Equal("Customer ID: ", Field<Label>(plot, "CustomerIdLbl").Text.TrimEnd('\0'));
                    Field<ToolStripMenuItem>(selector, "dutyCycleToolStripMenuItem").PerformClick();
                    Assert.Contains("Notch4:                 0.1", dutyCycle);
                    Assert.Contains("Notch8:                 0.1", dutyCycle);
                    Assert.Contains("Total:                  0.2", dutyCycle);
                    selector.Close();
                }
            }
        }

        // Processing checks each record: one whose CRC does not match is left out of the CSV, and a wheel diameter that differs
        // from the record before is reported with the record's time and the previous diameter. With no signal rows in the
        // database the columns are named from the config's masks (channel 2 by its spare descriptor), and the 4-character
        // loco id is written without its NUL.
        [Fact]
        public void BadRecordIsLeftOutAndWheelChangeReported()
        {
            using (RunFolder run = new RunFolder())
            {
                string bli = Path.Combine(run.Path, "log.bli");
                WriteLog(bli, new[] { 300, 350, 400, 450 }, new[] { 400, 400, 400, 420 }, 1);
                List<string> messages = new List<string>();
                using (CloseDialogs(Answer(messages, bli, Path.ChangeExtension(bli, ".pro"))))
                using (MdiParentForm selector = OpenNCorder())
                {
                    Field<ToolStripMenuItem>(selector, "fileProcessToolMenuItem").PerformClick();
                    Field<ToolStripMenuItem>(selector, "ncorderToolStripMenuItem").PerformClick();
                    string[] csv = File.ReadAllLines(Path.ChangeExtension(bli, ".csv"));
                    Assert.Equal(4, csv.Length);
                    Assert.StartsWith(Start.AddMinutes(12) + ",88,", csv[2]);
                    Assert.EndsWith(",1234,", csv[2]);
                    Assert.Contains(string.Format("{0:d/M/yyyy  HH:mm:ss.ff}", Start.AddMinutes(18)) +
                                    "\nWheel Diameter has changed\nPrevious Diameter: 40in", messages);
                    selector.Close();
                }
            }
        }

        // Inspect Data > FRA Scan on a log whose signals come from the database lists each FRA signal, OK when its value
        // changes over the log and NO ACTIVITY when it never does; the other signals are not listed.
        [Fact]
        public void FraScanListsTheDatabaseFraSignals()
        {
            using (RunFolder run = new RunFolder())
            {
                AddSignals(run);
                run.Sql("INSERT INTO tblNCorderSignal VALUES ('820-0441', 2, 'Reverser', 3, 1, 3);");
                string bli = Path.Combine(run.Path, "log.bli");
                WriteLog(bli, new[] { 300, 350, 400 });
                List<string> messages = new List<string>(), fra = new List<string>();
                Action<Form> answer = Answer(messages, bli, Path.ChangeExtension(bli, ".pro"));
                using (CloseDialogs(f =>
                {
                    answer(f);
                    if (f is GUI.NcorderPanelForm panel && Field<GroupBox>(panel, "FraGroupBox").Visible)
                        fra.AddRange(Field<ListBox>(panel, "FraListBox").Items.Cast<string>());
                }))
                using (MdiParentForm selector = OpenNCorder())
                {
                    Field<ToolStripMenuItem>(selector, "fileProcessToolMenuItem").PerformClick();
                    Field<ToolStripMenuItem>(selector, "ncorderToolStripMenuItem").PerformClick();
                    Field<ToolStripMenuItem>(selector, "fRAScanToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "Brake Pipe OK", "Horn OK", "Reverser NO ACTIVITY" }, fra);
                    selector.Close();
                }
            }
        }

        // Inspect Data > Fuel Estimate over the entire log: the loco type and rates typed in the panel, then Calculate, give
        // the fuel used in each throttle notch (6 minutes in notch 4 and in notch 8) and its total.
        [Fact]
        public void FuelEstimateCalculatesFromTheTypedRates()
        {
            using (RunFolder run = new RunFolder())
            {
                AddSignals(run);
                string bli = Path.Combine(run.Path, "log.bli");
                WriteLog(bli, new[] { 300, 350, 400 });
                List<string> messages = new List<string>(), usage = new List<string>();
                Action<Form> answer = Answer(messages, bli, Path.ChangeExtension(bli, ".pro"));
                using (CloseDialogs(f =>
                {
                    answer(f);
                    if (f is GUI.NcorderPanelForm range && Field<GroupBox>(range, "CalcRangeGroupBox").Visible)
                    {
                        Field<RadioButton>(range, "AllRadioBtn").Checked = true;
                        Field<Button>(range, "button13").PerformClick();
                    }
                    else if (f is GUI.NcorderPanelForm panel && Field<GroupBox>(panel, "FuelEstimateGroupBox").Visible)
                    {
                        foreach (string box in new[] { "Idle", "N1", "N2", "N3", "N5", "N6", "N7", "Db", "LowIdle" })
                            Field<TextBox>(panel, box + "FuelTextBox").Text = "0";
                        Field<TextBox>(panel, "N4FuelTextBox").Text = "40";
                        Field<TextBox>(panel, "N8FuelTextBox").Text = "80";
                        Field<TextBox>(panel, "LocoTypeTextBox").Text = "SD40";
                        Field<Button>(panel, "button3").PerformClick();
                    }
                    else if (f is GUI.NcorderPanelForm result && Field<GroupBox>(result, "FuelUsageGroupBox").Visible)
                        usage.AddRange(Field<ListBox>(result, "FuelUsageListBox").Items.Cast<string>());
                }))
                using (MdiParentForm selector = OpenNCorder())
                {
                    Field<ToolStripMenuItem>(selector, "fileProcessToolMenuItem").PerformClick();
                    Field<ToolStripMenuItem>(selector, "ncorderToolStripMenuItem").PerformClick();
                    Field<ToolStripMenuItem>(selector, "fuelEstimateToolStripMenuItem").PerformClick();
                    Assert.Contains("Locomotive Type SD40", usage);
                    Assert.Contains("Notch4:            4.0", usage);
                    Assert.Contains("Notch8:            8.0", usage);
                    Assert.Contains("Total:            12.0", usage);
                    selector.Close();
                }
            }
        }
    }
}
