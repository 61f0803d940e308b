/*
 * Runs a chamber test and colours the form's digital I/O boxes. CheckSaerChamberTest is called
 * once per tick. While ChamberTestTimer is below 5 it reads mark values from the analog text
 * boxes. After that it compares live values from nforceMsging against those marks, appends one log
 * line to ChamberTestFileName for each new excursion, and latches that excursion as a bit in
 * ChamberFault. CheckAdminPrivledges unlocks the admin controls. The two SetDigitalIOValues
 * methods walk m_lstAllDigitalSignals in order and colour the next free box of the group chosen by
 * each signal's iGUILegend: DarkGreen for a set bit, LightGray for a clear one.
 * CheckSaerChamberTest and SetDigitalIOValuesFromRDU both write LeadTrailLabel, so the label shows
 * whichever text was written last.
 */
using Gigasoft.ProEssentials.Enums;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace NALYSIS.GUI
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    #region Methods
    /// <summary>
    /// Does nothing unless ChamberTestStart is set. Each fault type owns one bit of ChamberFault.
    /// The bit is set when the first log line for that fault is written and cleared when the value
    /// returns in range, so an excursion lasting many ticks is logged once and a later excursion is
    /// logged again.
    /// </summary>
    private void CheckSaerChamberTest()
    {
      FileStream fs;
      byte[] b_array = new byte[100];
      uint EOT_Mask;
      int DigitalLimit;
      int EOTDigitalLimitLow;
      int EOTDigitalLimitHigh;
      System.Text.ASCIIEncoding asci_encoding = new System.Text.ASCIIEncoding();
      // fhandle is a field, and it is replaced by a new file handler on every call, even before
      // the start check returns.
      fhandle = new NALYSIS.FileIO.cFileHandle();

      if (ChamberTestStart == false)
      {
        return;
      }

      // The elapsed-time label shows half this count, so two calls make one displayed second.
      // Example: ChamberTestTimer 10 shows "Elapsed Time: 5 seconds".
      ChamberTestTimer += 1;
      LeadTrailLabel.Text = "CHAMBER TEST Type: " + Convert.ToString(ChamberTestType + 1);
      VigTimeLeftLbl.Text = "Elapsed Time: " + Convert.ToString(ChamberTestTimer / 2) + " seconds";
      // The marks are re-read on every early tick. The values read on the last tick below 5 become
      // the marks that every later check compares against.
      if (ChamberTestTimer < 5)
      {
        try
        {
          BpControl = (float)Convert.ToDouble(this.textBoxAnalogInput2.Text);
          BcControl = (float)Convert.ToDouble(this.textBoxAnalogInput1.Text);
          SpeedControl = (float)Convert.ToDouble(this.textBoxSpeed.Text);
          DbvControl = (float)Convert.ToDouble(this.textBoxAnalogInput5.Text);
          // The uint cast truncates the TMC mark to a whole number. Example: 1234.7 becomes 1234.
          TeControl = (uint)Convert.ToDouble(this.textBoxAnalogInput6.Text);
          Spare1Control = (float)Convert.ToDouble(this.textBoxAnalogInput9.Text);
          Spare2Control = (float)Convert.ToDouble(this.textBoxAnalogInput10.Text);
          Spare3Control = (float)Convert.ToDouble(this.textBoxAnalogInput11.Text);

          // Checking therefore begins with no earlier speed failures counted.
          ConsecutiveSpeedFailures = 0;
          // The plausibility check runs once, on tick 4, after all marks have been read and only
          // when CheckInitialMarkValues returns false. Answering No stops the test; Yes keeps the
          // marks as they are.
          if ((ChamberTestTimer == 4) && (CheckInitialMarkValues() == false))
          {
            if (MessageBox.Show("One or more chamber test starting values are incorrect\n"
              + "Do you wish to continue?\n"
              + "\nMark Values\n"
              + "BP: " + BpControl.ToString()
              + "\nBC: " + BcControl.ToString()
              + "\nSpeed: " + SpeedControl.ToString()
              + "\nTMC: " + TeControl.ToString()
              + "\nSpare1: " + Spare1Control.ToString()
              + "\nSpare2: " + Spare2Control.ToString()
              + "\nSpare3: " + Spare3Control.ToString()
              , "Chamber Test"
              , MessageBoxButtons.YesNo
              , MessageBoxIcon.Warning) == DialogResult.No)
            {
              StopChamberTest();
              return;
            }
          }
          // The BP, BC, DBV and TMC debounce counters start at zero. The checking ticks reset each
          // one again whenever its value is in range.
          AnalgFaultDebounce[0] = 0;
          AnalgFaultDebounce[1] = 0;
          AnalgFaultDebounce[2] = 0;
          AnalgFaultDebounce[3] = 0;
        }
        catch (Exception executionException)
        {
          // Reached when a text box does not parse as a number. The test is stopped.
          nforceMsging.PushIntoBuffer(64, nforceMsging.MsgBuf);
          Thread.Sleep(100);
          MessageBox.Show("Invalid Event Recorder Data\nCannot start Chamber Test. " + executionException.Message, "SAER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          StopChamberTest();
          return;
        }
        // Zeroing the hardware debounce makes the input check wait its full five ticks after the
        // outputs come on.
        ChamberWaitHwDebounce = 0;
      }
      else	//Timer >= 5
      {
        // The log is opened in mode 1 and closed again on every checking tick. If the open fails,
        // the method returns without stopping the test, so no check runs this tick and the open is
        // tried again on the next one.
        if (fhandle.Open(ChamberTestFileName, out fs, 1) == false)
        {
          MessageBox.Show("Chamber Test Log File Error", "File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        // The test type sets four things: which ioDigOut[0] bits must all be on, how many
        // ioDigIn[0] bits are checked, how many ioDigIn[1] bits are checked (EOTDigitalLimitLow),
        // and the DBV tolerance (EOTDigitalLimitHigh). Type 0: bits 8 to 10, 20 inputs, no
        // ioDigIn[1] bits, DBV ±400. Type 1: bits 0 to 3, 32 inputs, 4 ioDigIn[1] bits, DBV ±4.
        // Any other type: bits 0 to 3, 20 inputs, none, ±4.
        if (ChamberTestType == 0)
        {
          EOT_Mask = 0x0700u;
          DigitalLimit = 20;
          EOTDigitalLimitLow = 0;
          EOTDigitalLimitHigh = 400;
        }
        else if (ChamberTestType == 1)
        {
          EOT_Mask = 0x000Fu;
          DigitalLimit = 32;
          EOTDigitalLimitLow = 4;
          EOTDigitalLimitHigh = 4;
        }
        else
        {
          EOT_Mask = 0x000Fu;
          DigitalLimit = 20;
          EOTDigitalLimitLow = 0;
          EOTDigitalLimitHigh = 4;
        }

        // Inputs are checked only while every mask bit of ioDigOut[0] is set. Example for type 1:
        // ioDigOut[0] 0x000B lacks bit 2, so the else branch clears bit 0 of ChamberFault and
        // restarts the debounce.
        if ((nforceMsging.Nforce.rtd.ioDigOut[0] & EOT_Mask) == EOT_Mask)
        {
          // For the first five ticks after the outputs are all on, the method closes the log and
          // returns here. The speed, analog and UART checks are skipped on those ticks too.
          if (ChamberWaitHwDebounce < 5)
          {
            ChamberWaitHwDebounce += 1;
            fhandle.Close(fs);
            return;
          }
          // Every checked input should read 1 while the outputs are on. If bit 0 of ChamberFault
          // is still clear, the first 0 bit found writes one line: a timestamp, the label, one 0
          // or 1 character per checked ioDigIn[0] bit from bit 0 upward, the checked ioDigIn[1]
          // bits in the same way, then a line break.
          for (int x = 0; x < DigitalLimit; x++)
          {
            if (((nforceMsging.Nforce.rtd.ioDigIn[0] & (1 << x)) == 0) && ((ChamberFault & 1u) == 0))
            {
              // DateTime.Now.ToString() follows the current culture's date format; three spaces
              // separate it from the label.
              b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Input Fault Low   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              for (int k = 0; k < DigitalLimit; k++)
              {
                // Masks bit k and shifts it down, so filter is 0 or 1. Example: ioDigIn[0] 0x0005
                // with k 2 gives 0x0004 >> 2 = 1.
                uint filter = nforceMsging.Nforce.rtd.ioDigIn[0] & (1u << k);
                filter >>= k;

                b_array = asci_encoding.GetBytes(filter.ToString());
                fhandle.Write(fs, (uint)b_array.Length, b_array);
              }
              for (int k = 0; k < EOTDigitalLimitLow; k++)
              {
                uint filter = nforceMsging.Nforce.rtd.ioDigIn[1] & (1u << k);
                filter >>= k;

                b_array = asci_encoding.GetBytes(filter.ToString());
                fhandle.Write(fs, (uint)b_array.Length, b_array);
              }
              b_array = asci_encoding.GetBytes("\r\n");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              ChamberFault |= 1u;
              break;
            }
          }
          // This is the same check over the ioDigIn[1] bits. The first loop sets bit 0 of
          // ChamberFault when it logs, so this loop writes a line only when every checked
          // ioDigIn[0] bit was 1.
          for (int x = 0; x < EOTDigitalLimitLow; x++)
          {
            if (((nforceMsging.Nforce.rtd.ioDigIn[1] & (1 << x)) == 0) && ((ChamberFault & 1u) == 0))
            {
              b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Input Fault Low   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              for (int k = 0; k < DigitalLimit; k++)
              {
                uint filter = nforceMsging.Nforce.rtd.ioDigIn[0] & (1u << k);
                filter >>= k;

                b_array = asci_encoding.GetBytes(filter.ToString());
                fhandle.Write(fs, (uint)b_array.Length, b_array);
              }
              for (int k = 0; k < EOTDigitalLimitLow; k++)
              {
                uint filter = nforceMsging.Nforce.rtd.ioDigIn[1] & (1u << k);
                filter >>= k;

                b_array = asci_encoding.GetBytes(filter.ToString());
                fhandle.Write(fs, (uint)b_array.Length, b_array);
              }
              b_array = asci_encoding.GetBytes("\r\n");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              ChamberFault |= 1u;
              break;
            }
          }
        }
        else
        {
          // With the outputs not all on, the input fault latch clears and the five-tick wait
          // starts over.
          ChamberFault &= 0xFFFEu;
          ChamberWaitHwDebounce = 0;
        }
        //speed
        if ((Analog[14] > (SpeedControl + 70)) ||
            (Analog[14] < (SpeedControl - 70)))
        {
          // The speed band is the mark ±70 on Analog[14]. A reading outside it is logged only when
          // the previous tick was also outside. Example: mark 1000 with readings 1080 then 1085.
          // The first tick only raises ConsecutiveSpeedFailures to 1; the second writes the line
          // and sets bit 1 (value 2).
          if (((ChamberFault & 2u) == 0) && (ConsecutiveSpeedFailures > 0))
          {
            b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("Speed Fault   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("Fault value: " + Analog[14].ToString()
              + "    Mark value: " + SpeedControl.ToString() + "\r\n");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            ChamberFault |= 2u;
          }
          ConsecutiveSpeedFailures += 1;
        }
        else
        {
          // One in-band reading clears both the latch and the count, so two out-of-band ticks in a
          // row are needed again before the next line.
          ChamberFault &= 0xFFFDu;
          ConsecutiveSpeedFailures = 0;
        }

        //BP
        if ((Analog[1] > (BpControl + 3)) ||
           (Analog[1] < (BpControl - 3)))
        {
          // The BP band is the mark ±3 on Analog[1], latched in bit 2 (value 4). Unlike speed, it
          // logs on the first out-of-band tick. Example: with mark 90.0, a reading of 93.5 is
          // logged but 93.0 is not.
          if ((ChamberFault & 4u) == 0)
          {
            b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("B.Pipe Fault   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("Fault value: " + Analog[1].ToString("0.0")
              + "    Mark value: " + BpControl.ToString("0.0") + "\r\n");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            ChamberFault |= 4u;
          }
        }
        else
        {
          AnalgFaultDebounce[0] = 0;
          ChamberFault &= 0xFFFBu;
        }
        //BC
        if ((Analog[2] > (BcControl + 3)) ||
            (Analog[2] < (BcControl - 3)))
        {
          // BC uses Analog[2] with the same ±3 band, latched in bit 3 (value 8).
          if ((ChamberFault & 8u) == 0)
          {
            b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("B.Cylinder Fault   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("Fault value: " + Analog[2].ToString("0.0")
              + "    Mark value: " + BcControl.ToString("0.0") + "\r\n");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            ChamberFault |= 8u;
          }
        }
        else
        {
          AnalgFaultDebounce[1] = 0;
          ChamberFault &= 0xFFF7u;
        }
        //DBV
        if ((Analog[3] > (DbvControl + EOTDigitalLimitHigh)) ||
            (Analog[3] < (DbvControl - EOTDigitalLimitHigh)))
        {
          // The DBV tolerance comes from the test type. Analog[3] may sit 400 from the mark in
          // type 0 but only 4 in the others. It is latched in bit 4 (value 16).
          if ((ChamberFault & 16u) == 0)
          {
            b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("DBV Fault   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("Fault value: " + Analog[3].ToString("0.0")
              + "    Mark value: " + DbvControl.ToString("0.0") + "\r\n");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            ChamberFault |= 16u;
          }
        }
        else
        {
          AnalgFaultDebounce[2] = 0;
          ChamberFault &= 0xFFEFu;
        }
        //TMS
        if ((nforceMsging.Nforce.rtd.dspAnaIn[4] > ((long)TeControl + 50)) ||
            (nforceMsging.Nforce.rtd.dspAnaIn[4] < ((long)TeControl - 50)))
        {
          // TMC compares the raw dspAnaIn[4] against the mark ±50 and latches bit 5 (value 32).
          // Casting to long keeps the lower bound negative for a small mark rather than wrapping;
          // mark 20 gives a band of -30 to 70.
          if ((ChamberFault & 32u) == 0)
          {
            b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("TMC Fault   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("Fault value: " + Analog[4].ToString()
              + "    Mark value: " + TeControl.ToString() + "\r\n");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            ChamberFault |= 32u;
          }
        }
        else
        {
          AnalgFaultDebounce[3] = 0;
          ChamberFault &= 0xFFDFu;
        }

        // The three spare channels are checked only in types 1 and 2, each against its mark ±400.
        // They latch bits 7, 8 and 9 (values 128, 256 and 512). In type 0 these bits are neither
        // set nor cleared here.
        if ((ChamberTestType == 1) || (ChamberTestType == 2))
        {
          //Spare1
          if ((Analog[0] > (Spare1Control + 400)) ||
              (Analog[0] < (Spare1Control - 400)))
          {
            if ((ChamberFault & 128u) == 0)
            {
              b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Spare1 Fault   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Fault value: " + Analog[0].ToString()
                + "    Mark value: " + Spare1Control.ToString() + "\r\n");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              ChamberFault |= 128u;
            }
          }
          else
          {
            ChamberFault &= 0xFF7Fu;
          }
          //Spare2
          if ((Analog[7] > (Spare2Control + 400)) ||
              (Analog[7] < (Spare2Control - 400)))
          {
            if ((ChamberFault & 256u) == 0)
            {
              b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Spare2 Fault   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Fault value: " + Analog[7].ToString()
                + "    Mark value: " + Spare2Control.ToString() + "\r\n");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              ChamberFault |= 256u;
            }
          }
          else
          {
            ChamberFault &= 0xFEFFu;
          }
          //Spare3
          if ((Analog[8] > (Spare3Control + 400)) ||
              (Analog[8] < (Spare3Control - 400)))
          {
            if ((ChamberFault & 512u) == 0)
            {
              b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Spare3 Fault   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("Fault value: " + Analog[8].ToString()
                + "    Mark value: " + Spare3Control.ToString() + "\r\n");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              ChamberFault |= 512u;
            }
          }
          else
          {
            ChamberFault &= 0xFDFFu;
          }
        }

        // System fault 11 with active value 2 is logged and latched in bit 6 (value 64) only in
        // type 1. In the other types no line is written, though the bit is still cleared whenever
        // the value is not 2.
        if (nforceMsging.EvrSystemFaults[11].active == 2)
        {
          if ((ChamberFault & 64u) == 0)
          {
            if (ChamberTestType == 1)
            {
              b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              b_array = asci_encoding.GetBytes("SPI UART Fault: \r\n");
              fhandle.Write(fs, (uint)b_array.Length, b_array);
              ChamberFault |= 64u;
            }
          }
        }
        else
        {
          ChamberFault &= 0xFFBFu;
        }

        // System fault 12 at value 2 is logged in every test type and latched in bit 15 (value
        // 32768).
        if (nforceMsging.EvrSystemFaults[12].active == 2)
        {
          if ((ChamberFault & 32768u) == 0)
          {
            b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            b_array = asci_encoding.GetBytes("EOT UART Fault: \r\n");
            fhandle.Write(fs, (uint)b_array.Length, b_array);
            ChamberFault |= 32768u;
          }
        }
        else
        {
          ChamberFault &= 0x7FFFu;
        }

        // ChamberTestAlarm grows by one on every checking tick that has any latched bit, not once
        // per fault. Nothing here turns the group box back from red or clears
        // ChamberFaultDetected.
        if (ChamberFault != 0)
        {
          ChamberTestAlarm += 1;
          ChamberFaultDetected = true;
          NcorderGroupBox.ForeColor = Color.Red;
        }

        // A set ChamberTestRestart writes one "Comm fault" line and is cleared at once, so each
        // time it is raised it is logged once.
        if (ChamberTestRestart == true)
        {
          b_array = asci_encoding.GetBytes(System.DateTime.Now.ToString() + "   ");
          fhandle.Write(fs, (uint)b_array.Length, b_array);
          b_array = asci_encoding.GetBytes("Comm fault\r\n");
          fhandle.Write(fs, (uint)b_array.Length, b_array);
          ChamberTestRestart = false;
        }

        // Records MissedMsgCount once per checking tick that reaches the end.
        PrevMissedCnt = MissedMsgCount;
        fhandle.Close(fs);
      }
    }
    /// <summary>
    /// When Form2 reports admin state, shows the chamber test button and makes the three grids
    /// editable. A non-admin call does not hide or lock them again. For the WINGOV application, the
    /// actuator fields receive true when not admin and false when admin.
    /// </summary>
    public void CheckAdminPrivledges()
    {
			Form2 fm2 = new Form2(this);
      bool adminMode = fm2.GetAdminState();
      if (adminMode == true)
      {
        StartChamberTstBtn.Visible = true;
        EngStatsGridView.ReadOnly = false;
        StatsGridView.ReadOnly = false;
        AessGridView.ReadOnly = false;
      }

      if (ApplicationSelected == MdiParentForm.APPLICATION.WINGOV)
      {
        bool readOnly = adminMode ? false : true;
        EnableActuatorFields(readOnly);
      }
    }
    /// <summary>
    /// Colours boxes from the first event-recorder frame, fra[0]. Signals map in list order onto
    /// the 64 bits of digArray[0] to digArray[3]: signal n reads bit n % 16 of word n / 16. Each
    /// signal's iGUILegend picks a box group, and the signal takes the first unused box of that
    /// group. So the n-th legend-3 signal paints the n-th D box. The first list entry is read
    /// before any end check, and signals beyond the 64th are never reached.
    /// </summary>
    private void SetDigitalIOValuesFromRDU()
    {
      // This holds 32 boxes, D1 to D16 and D21 to D36. Each starts unused and is painted at most
      // once per call.
      STRUCT_NCORDER_IO[] allDigitalOutputs = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(D1Box, false),  new STRUCT_NCORDER_IO(D2Box, false),  new STRUCT_NCORDER_IO(D3Box, false),   new STRUCT_NCORDER_IO(D4Box, false),
        new STRUCT_NCORDER_IO(D5Box, false),  new STRUCT_NCORDER_IO(D6Box, false),  new STRUCT_NCORDER_IO(D7Box, false),   new STRUCT_NCORDER_IO(D8Box, false),
        new STRUCT_NCORDER_IO(D9Box, false),  new STRUCT_NCORDER_IO(D10Box, false), new STRUCT_NCORDER_IO(D11Box, false),  new STRUCT_NCORDER_IO(D12Box, false),
        new STRUCT_NCORDER_IO(D13Box, false), new STRUCT_NCORDER_IO(D14Box, false), new STRUCT_NCORDER_IO(D15Box, false),  new STRUCT_NCORDER_IO(D16Box, false),
        new STRUCT_NCORDER_IO(D21Box, false), new STRUCT_NCORDER_IO(D22Box, false), new STRUCT_NCORDER_IO(D23Box, false),  new STRUCT_NCORDER_IO(D24Box, false),
        new STRUCT_NCORDER_IO(D25Box, false), new STRUCT_NCORDER_IO(D26Box, false), new STRUCT_NCORDER_IO(D27Box, false),  new STRUCT_NCORDER_IO(D28Box, false),
        new STRUCT_NCORDER_IO(D29Box, false), new STRUCT_NCORDER_IO(D30Box, false), new STRUCT_NCORDER_IO(D31Box, false),	new STRUCT_NCORDER_IO(D32Box, false),
        new STRUCT_NCORDER_IO(D33Box, false), new STRUCT_NCORDER_IO(D34Box, false), new STRUCT_NCORDER_IO(D35Box, false),	new STRUCT_NCORDER_IO(D36Box, false)
      };

      STRUCT_NCORDER_IO[] logicOutputs = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(VigilanceAlerterBox, false), new STRUCT_NCORDER_IO(VigilanceBuzzerBox, false), new STRUCT_NCORDER_IO(MagValveBox, false),
        new STRUCT_NCORDER_IO(SpareDO1Box, false),         new STRUCT_NCORDER_IO(SpareDO1Box, false),         new STRUCT_NCORDER_IO(SpareDO1Box, false),
        new STRUCT_NCORDER_IO(SpareDO1Box, false)
      };
      STRUCT_NCORDER_IO[] cabinIn = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(textBoxEOTIn1, false),  new STRUCT_NCORDER_IO(textBoxEOTIn2, false),  new STRUCT_NCORDER_IO(textBoxEOTIn3, false),  new STRUCT_NCORDER_IO(textBoxEOTIn4, false),
        new STRUCT_NCORDER_IO(textBoxEOTIn5, false),  new STRUCT_NCORDER_IO(textBoxEOTIn6, false),  new STRUCT_NCORDER_IO(textBoxEOTIn7, false),  new STRUCT_NCORDER_IO(textBoxEOTIn8, false),
        new STRUCT_NCORDER_IO(textBoxEOTIn9, false),  new STRUCT_NCORDER_IO(textBoxEOTIn10, false), new STRUCT_NCORDER_IO(textBoxEOTIn11, false)
      };
      STRUCT_NCORDER_IO[] systemFaults = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(NullifyBox, false),  new STRUCT_NCORDER_IO(AutoBrakeBox, false),
        new STRUCT_NCORDER_IO(HornBox, false), new STRUCT_NCORDER_IO(EngEmergBox, false)
      };

      // array_index walks the signal list in step with the bit position in the frame words.
      int array_index = 0;

      for (int fr_frame = 0; fr_frame < 4; fr_frame++)
      {
        for (int jn = 0; jn < 16; jn++)
        {
          int signalID = m_lstAllDigitalSignals[array_index].iGUILegend;
          switch (signalID)
          {
            // Once all 32 D boxes are taken, a further legend-3 signal paints nothing.
            case 3:                                  //drdsS24
              for (int j = 0; j < allDigitalOutputs.Length; j++)
              {
                if (allDigitalOutputs[j].used == false)
                {
                  // Example: digArray[1] 0x0008 with jn 3 gives (0x0008 & 0x0008) >> 3 = 1, so
                  // signal 19's box turns DarkGreen.
                  if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[fr_frame] & (1 << jn)) >> jn) != 0)
                  {
                    allDigitalOutputs[j].textBox.BackColor = Color.DarkGreen;
                  }
                  else
                  {
                    allDigitalOutputs[j].textBox.BackColor = Color.LightGray;
                  }
                  allDigitalOutputs[j].used = true;
                  break;
                }
              }
              break;
            case 4:                                 //Logic outputs
              for (int j = 0; j < logicOutputs.Length; j++)
              {
                if (logicOutputs[j].used == false)
                {
                  if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[fr_frame] & (1 << jn)) >> jn) != 0)
                  {
                    logicOutputs[j].textBox.BackColor = Color.DarkGreen;
                  }
                  else
                  {
                    logicOutputs[j].textBox.BackColor = Color.LightGray;
                  }
                  logicOutputs[j].used = true;
                  break;
                }
              }
              break;
            case 7:                                 //Debug Inputs
              for (int j = 0; j < cabinIn.Length; j++)
              {
                if (cabinIn[j].used == false)
                {
                  if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[fr_frame] & (1 << jn)) >> jn) != 0)
                  {
                    cabinIn[j].textBox.BackColor = Color.DarkGreen;
                  }
                  else
                  {
                    cabinIn[j].textBox.BackColor = Color.LightGray;
                  }
                  cabinIn[j].used = true;
                  break;
                }
              }
              break;
            case 9:
              for (int j = 0; j < systemFaults.Length; j++)
              {
                if (systemFaults[j].used == false)
                {
                  if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[fr_frame] & (1 << jn)) >> jn) != 0)
                  {
                    systemFaults[j].textBox.BackColor = Color.DarkGreen;
                  }
                  else
                  {
                    systemFaults[j].textBox.BackColor = Color.LightGray;
                  }
                  systemFaults[j].used = true;
                  break;
                }
              }
              break;
            default:
              break;
          }

          // Whatever its legend, a signal whose description trims and lower-cases to "nullify"
          // sets the label to TRAIL when its bit is 1 and LEAD when it is 0.
          if (m_lstAllDigitalSignals[array_index].sDesc.ToLower().Trim() == "nullify")
          {
            if (((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[fr_frame] & (1 << jn)) >> jn) != 0)
            {
              LeadTrailLabel.Text = "TRAIL";
            }
            else
            {
              LeadTrailLabel.Text = "LEAD";
            }

          }

          array_index++;
          // Stops as soon as the last signal is handled, even partway through a word.
          if (array_index > (m_lstAllDigitalSignals.Count - 1))		//Reached the end of the digital signals
          {
            return;
          }
        }
      }
    }
    /// <summary>
    /// Colours the same boxes from the live words in nforceMsging.Nforce.rtd. The signal list is
    /// read in runs. First comes a run of legend 3 and 9 signals on bits of ioDigIn[0], then
    /// ioDigIn[1]. Next a legend-4 run on ioDigOut[0], then a legend-7 run on systemMessages[3]. A
    /// run ends at the first signal of another legend, and a run out of this order is not painted.
    /// Example: legends 3,3,9,4,4 paint D1, D2 and NullifyBox from ioDigIn[0] bits 0 to 2, then
    /// VigilanceAlerterBox and VigilanceBuzzerBox from ioDigOut[0] bits 0 and 1.
    /// </summary>
    private void SetDigitalIOValuesFromNCorder()
    {
      STRUCT_NCORDER_IO[] allDigitalOutputs = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(D1Box, false),  new STRUCT_NCORDER_IO(D2Box, false),  new STRUCT_NCORDER_IO(D3Box, false),  new STRUCT_NCORDER_IO(D4Box, false),
        new STRUCT_NCORDER_IO(D5Box, false),  new STRUCT_NCORDER_IO(D6Box, false),  new STRUCT_NCORDER_IO(D7Box, false),  new STRUCT_NCORDER_IO(D8Box, false),
        new STRUCT_NCORDER_IO(D9Box, false),  new STRUCT_NCORDER_IO(D10Box, false), new STRUCT_NCORDER_IO(D11Box, false), new STRUCT_NCORDER_IO(D12Box, false),
        new STRUCT_NCORDER_IO(D13Box, false), new STRUCT_NCORDER_IO(D14Box, false), new STRUCT_NCORDER_IO(D15Box, false), new STRUCT_NCORDER_IO(D16Box, false),
        new STRUCT_NCORDER_IO(D21Box, false), new STRUCT_NCORDER_IO(D22Box, false), new STRUCT_NCORDER_IO(D23Box, false), new STRUCT_NCORDER_IO(D24Box, false),
        new STRUCT_NCORDER_IO(D25Box, false), new STRUCT_NCORDER_IO(D26Box, false), new STRUCT_NCORDER_IO(D27Box, false), new STRUCT_NCORDER_IO(D28Box, false),
        new STRUCT_NCORDER_IO(D29Box, false), new STRUCT_NCORDER_IO(D30Box, false), new STRUCT_NCORDER_IO(D31Box, false),	new STRUCT_NCORDER_IO(D32Box, false),
        new STRUCT_NCORDER_IO(D33Box, false), new STRUCT_NCORDER_IO(D34Box, false), new STRUCT_NCORDER_IO(D35Box, false),	new STRUCT_NCORDER_IO(D36Box, false)
      };
      STRUCT_NCORDER_IO[] logicOutputs = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(VigilanceAlerterBox, false), new STRUCT_NCORDER_IO(VigilanceBuzzerBox, false), new STRUCT_NCORDER_IO(MagValveBox, false),
        new STRUCT_NCORDER_IO(SpareDO1Box, false), new STRUCT_NCORDER_IO(SpareDO1Box, false), new STRUCT_NCORDER_IO(SpareDO1Box, false),
        new STRUCT_NCORDER_IO(SpareDO1Box, false)
      };
      STRUCT_NCORDER_IO[] cabinIn = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(textBoxEOTIn1, false),  new STRUCT_NCORDER_IO(textBoxEOTIn2, false),  new STRUCT_NCORDER_IO(textBoxEOTIn3, false),  new STRUCT_NCORDER_IO(textBoxEOTIn4, false),
        new STRUCT_NCORDER_IO(textBoxEOTIn5, false),  new STRUCT_NCORDER_IO(textBoxEOTIn6, false),  new STRUCT_NCORDER_IO(textBoxEOTIn7, false),  new STRUCT_NCORDER_IO(textBoxEOTIn8, false),
        new STRUCT_NCORDER_IO(textBoxEOTIn9, false),  new STRUCT_NCORDER_IO(textBoxEOTIn10, false), new STRUCT_NCORDER_IO(textBoxEOTIn11, false)
      };
      STRUCT_NCORDER_IO[] systemFaults = new STRUCT_NCORDER_IO[]
      {
        new STRUCT_NCORDER_IO(NullifyBox, false),  new STRUCT_NCORDER_IO(AutoBrakeBox, false),
        new STRUCT_NCORDER_IO(HornBox, false), new STRUCT_NCORDER_IO(EngEmergBox, false)
      };

      // i indexes the signal list across all three runs. The first entry is read before any end
      // check.
      int i = 0;

      // The first run must start at index 0. A list that begins with another legend goes straight
      // to the later runs.
      if (m_lstAllDigitalSignals[i].iGUILegend == 3)		//drdsS24
      {
        int cnt_1 = 0, cnt_2 = 0;
        // rdu_dev picks the input word and l the bit position within it. A run of legend 3 and 9
        // signals takes bits 0 to 31 of ioDigIn[0] and carries on into ioDigIn[1]. The D box and
        // systemFaults counters advance separately.
        for (int rdu_dev = 0; rdu_dev < 2; rdu_dev++)
        {
          for (int k = 0; k < 1; k++)		//one pass per input word
          {
            for (int l = 0; l < allDigitalOutputs.Length; l++)
            {
              switch (m_lstAllDigitalSignals[i].iGUILegend)
              {
                case 3:								//drdsS24
																				#region Inputs
                  // cnt_1 only grows, so the next box is always unused, and each legend-3 signal
                  // takes the next D box in order.
                  if (allDigitalOutputs[cnt_1].used == false)
                  {
                    if ((nforceMsging.Nforce.rtd.ioDigIn[rdu_dev] & (1 << l)) != 0)
                    {
                      allDigitalOutputs[cnt_1].textBox.BackColor = Color.DarkGreen;
                    }
                    else
                    {
                      allDigitalOutputs[cnt_1].textBox.BackColor = Color.LightGray;
                    }
                    allDigitalOutputs[cnt_1].used = true;
                    cnt_1++;
                    i++;
                  }
                  #endregion
                  break;
                case 9:
                  if (systemFaults[cnt_2].used == false)
                  {
                    if ((nforceMsging.Nforce.rtd.ioDigIn[rdu_dev] & (1 << l)) != 0)
                    {
                      systemFaults[cnt_2].textBox.BackColor = Color.DarkGreen;
                    }
                    else
                    {
                      systemFaults[cnt_2].textBox.BackColor = Color.LightGray;
                    }
                    systemFaults[cnt_2].used = true;
                    cnt_2++;
                    i++;
                  }
                  break;
                default:
                  break;
              }

              if (i > (m_lstAllDigitalSignals.Count - 1))	//Reached the end of the digital signals
              {
                return;
              }

              // Setting k and rdu_dev past their limits before the break ends both outer loops as
              // well. Control then falls through to the logic-output run with i on the first
              // signal of another legend.
              if ((m_lstAllDigitalSignals[i].iGUILegend != 3) && (m_lstAllDigitalSignals[i].iGUILegend != 9))
              {
                k = 16;
                rdu_dev = 2;
                break;
              }
            }
          }
        }
      }

      // Logic outputs read bits from ioDigOut[0] and paint the logicOutputs boxes.
      if (m_lstAllDigitalSignals[i].iGUILegend == 4)    //Logic outputs
      {
        // cnt_1 and i advance for every bit, but only the first seven bits paint a box. Further
        // legend-4 signals take bits without a box.
        int cnt_1 = 0;
        for (int rdu_dev = 0; rdu_dev < 1; rdu_dev++)
        {
          for (int k = 0; k < 16; k++)		//16 Bits
          {
            for (int l = 0; l < allDigitalOutputs.Length; l++)
            {
              #region Outputs
              if ((cnt_1 < logicOutputs.Length) && (logicOutputs[cnt_1].used == false))
              {
                // Bit l of ioDigOut[0]; rdu_dev is always 0 in this run.
                if ((nforceMsging.Nforce.rtd.ioDigOut[rdu_dev] & (1 << l)) != 0)
                {
                  logicOutputs[cnt_1].textBox.BackColor = Color.DarkGreen;
                }
                else
                {
                  logicOutputs[cnt_1].textBox.BackColor = Color.LightGray;
                }
                logicOutputs[cnt_1].used = true;
              }
              cnt_1++;
              i++;

              if (i > (m_lstAllDigitalSignals.Count - 1))	//Reached the end of the digital signals
              {
                return;
              }

              // This is the same exit as the first run: forcing k and rdu_dev past their limits
              // leaves all loops once a non-legend-4 signal is reached.
              if (m_lstAllDigitalSignals[i].iGUILegend != 4)
              {
                k = 16;
                rdu_dev = 1;
                break;
              }
              #endregion
            }
          }
        }
      }

      // The legend-7 run paints the cabinIn boxes, textBoxEOTIn1 to textBoxEOTIn11, from
      // systemMessages[3]. The l-th signal of the run reads bit l.
      if (m_lstAllDigitalSignals[i].iGUILegend == 7)    //System faults
      {
        int cnt_1 = 0;

        for (int k = 0; k < 16; k++)		//16 Bits
        {
          for (int l = 0; l < allDigitalOutputs.Length; l++)
          {
            #region System faults
            if (cabinIn[cnt_1].used == false)
            {
              if ((nforceMsging.Nforce.rtd.systemMessages[3] & (1 << l)) != 0)
              {
                cabinIn[cnt_1].textBox.BackColor = Color.DarkGreen;
              }
              else
              {
                cabinIn[cnt_1].textBox.BackColor = Color.LightGray;
              }
              cabinIn[cnt_1].used = true;
            }
            cnt_1++;
            i++;

            if (i > (m_lstAllDigitalSignals.Count - 1))	//Reached the end of the digital signals
            {
              return;
            }

            // After this run the method ends, whether or not signals remain in the list.
            if (m_lstAllDigitalSignals[i].iGUILegend != 7)
            {
              k = 16;
              break;
            }
            #endregion
          }
        }
      }
    }
    #endregion Methods
  }
}
