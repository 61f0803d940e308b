/*
 * Fills the form's display controls from the reply data kept in nforceMsging, mostly
 * nforceMsging.Nforce. The screen methods share one NforceLabel array: each writes its own layout
 * into fixed label indexes and blanks the labels it leaves unused, so one screen's text does not
 * linger under the next. The flash and RDU methods also pass page ranges to the waiting log
 * protocols, m_ProtocolNCorderLog and m_ProtocolFaultLog, and call HasResponded only after that.
 * For the fault log, DisplayFlashInfo also sets the byte count to upload and sets up the progress
 * window. CalculateRDUTimeToSync produces a page count that ShowRDUTimeToSync shows as hours, and
 * DisplayEvrFaults rebuilds the fault list box and the VigEnabled flag.
 */
using System.Runtime.InteropServices;//Marshall
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Drawing.Printing;
using NALYSIS.DataAccessLayer;
using NALYSIS.Devices;
using NALYSIS.ProtocolLayer;

namespace NALYSIS.GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //*****************************************************************************
        // This portion of this class deals with employing the different screens
        // that show the information reporting back from the microcontroller.
        //*****************************************************************************

        //*****************************************************************************
        //Screen 0, all mailboxes
        private void DisplayCanMailBox()
        {
            Int32 i;

            for (i = 0; i < 5; i++)
            {
                // Mailboxes go in blocks of five, each block taking 15 labels: ID, MDH, MDL. Each
                // block adds 10 to the offset so it lands on the next 15 labels. The offsets in
                // the later blocks must keep that pattern.
                NforceLabel[i].Text = "mbox: " + i.ToString() + "-" + nforceMsging.Nforce.canbusMailbox[i].stdmSgid.ToString("x");
                // ToString("x") prints lowercase hexadecimal with no prefix or padding, so an MDH
                // of 255 shows as "MDH:ff".
                NforceLabel[i + 5].Text = "MDH:" + nforceMsging.Nforce.canbusMailbox[i].mdh.ToString("x");
                NforceLabel[i + 10].Text = "MDL:" + nforceMsging.Nforce.canbusMailbox[i].mdl.ToString("x");
            }
            // In the second block, mailbox 7 writes label 17 for its ID, label 22 for MDH and
            // label 27 for MDL, which is labels 15 to 29 for the whole block.
            for (i = 5; i < 10; i++)
            {
                NforceLabel[i + 10].Text = "mbox: " + i.ToString() + "-" + nforceMsging.Nforce.canbusMailbox[i].stdmSgid.ToString("x");
                NforceLabel[i + 15].Text = "MDH:" + nforceMsging.Nforce.canbusMailbox[i].mdh.ToString("x");
                NforceLabel[i + 20].Text = "MDL:" + nforceMsging.Nforce.canbusMailbox[i].mdl.ToString("x");
            }
            for (i = 10; i < 15; i++)
            {
                NforceLabel[i + 20].Text = "mbox: " + i.ToString() + "-" + nforceMsging.Nforce.canbusMailbox[i].stdmSgid.ToString("x");
                NforceLabel[i + 25].Text = "MDH:" + nforceMsging.Nforce.canbusMailbox[i].mdh.ToString("x");
                NforceLabel[i + 30].Text = "MDL:" + nforceMsging.Nforce.canbusMailbox[i].mdl.ToString("x");
            }
            for (i = 15; i < 20; i++)
            {
                NforceLabel[i + 30].Text = "mbox: " + i.ToString() + "-" + nforceMsging.Nforce.canbusMailbox[i].stdmSgid.ToString("x");
                NforceLabel[i + 35].Text = "MDH:" + nforceMsging.Nforce.canbusMailbox[i].mdh.ToString("x");
                NforceLabel[i + 40].Text = "MDL:" + nforceMsging.Nforce.canbusMailbox[i].mdl.ToString("x");
            }
            for (i = 20; i < 25; i++)
            {
                NforceLabel[i + 40].Text = "mbox: " + i.ToString() + "-" + nforceMsging.Nforce.canbusMailbox[i].stdmSgid.ToString("x");
                NforceLabel[i + 45].Text = "MDH:" + nforceMsging.Nforce.canbusMailbox[i].mdh.ToString("x");
                NforceLabel[i + 50].Text = "MDL:" + nforceMsging.Nforce.canbusMailbox[i].mdl.ToString("x");
            }
            for (i = 25; i < 30; i++)
            {
                NforceLabel[i + 50].Text = "mbox: " + i.ToString() + "-" + nforceMsging.Nforce.canbusMailbox[i].stdmSgid.ToString("x");
                NforceLabel[i + 55].Text = "MDH:" + nforceMsging.Nforce.canbusMailbox[i].mdh.ToString("x");
                NforceLabel[i + 60].Text = "MDL:" + nforceMsging.Nforce.canbusMailbox[i].mdl.ToString("x");
            }
            // Only mailboxes 30 and 31 remain, so the last block fills two of its five slots in
            // each row: labels 90-91, 95-96 and 100-101. 32 mailboxes are read in all, so
            // canbusMailbox needs at least 32 entries and NforceLabel at least 102.
            for (i = 30; i < 32; i++)
            {
                NforceLabel[i + 60].Text = "mbox: " + i.ToString() + "-" + nforceMsging.Nforce.canbusMailbox[i].stdmSgid.ToString("x");
                NforceLabel[i + 65].Text = "MDH:" + nforceMsging.Nforce.canbusMailbox[i].mdh.ToString("x");
                NforceLabel[i + 70].Text = "MDL:" + nforceMsging.Nforce.canbusMailbox[i].mdl.ToString("x");
            }
            // Labels from 102 to the end of the array are blanked so text from a screen that uses
            // more labels does not remain.
            for (i = 102; i < NforceLabel.Length; i++)
            {
                NforceLabel[i].Text = "";
            }
        }
        //*****************************************************************************
        //Screen 1, current values
        private void DisplayIdrvData()
        {
            Int32 i;

            // Channels go in blocks of five, with six rows of five labels each (raw, current,
            // fault, offset, M1, M2). A block therefore takes 30 labels, and each later block's
            // offsets grow by 25 to land on the next 30. The shown channel number is i + 1, so
            // array index 0 appears as channel 1.
            for (i = 0; i < 5; i++)
            {
                NforceLabel[i].Text = "Ch: " + (i + 1).ToString() + " Raw: " + nforceMsging.Nforce.idrv.analogInput[i].ToString();
                NforceLabel[i + 5].Text = " Iin(uA): " + nforceMsging.Nforce.idrv.iIn[i].ToString();
                NforceLabel[i + 10].Text = " Flt: " + nforceMsging.Nforce.idrv.iInFault[i].ToString();
                NforceLabel[i + 15].Text = " Off: " + nforceMsging.Nforce.idrv.offset[i].ToString();
                NforceLabel[i + 20].Text = " M1: " + nforceMsging.Nforce.idrv.m1[i].ToString();
                NforceLabel[i + 25].Text = " M2: " + nforceMsging.Nforce.idrv.m2[i].ToString();
            }

            // Channel index 7, shown as "Ch: 8", writes labels 32, 37, 42, 47, 52 and 57.
            for (i = 5; i < 10; i++)
            {
                NforceLabel[i + 25].Text = "Ch: " + (i + 1).ToString() + " Raw: " + nforceMsging.Nforce.idrv.analogInput[i].ToString();
                NforceLabel[i + 30].Text = " Iin(uA): " + nforceMsging.Nforce.idrv.iIn[i].ToString();
                NforceLabel[i + 35].Text = " Flt: " + nforceMsging.Nforce.idrv.iInFault[i].ToString();
                NforceLabel[i + 40].Text = " Off: " + nforceMsging.Nforce.idrv.offset[i].ToString();
                NforceLabel[i + 45].Text = " M1: " + nforceMsging.Nforce.idrv.m1[i].ToString();
                NforceLabel[i + 50].Text = " M2: " + nforceMsging.Nforce.idrv.m2[i].ToString();
            }
            for (i = 10; i < 15; i++)
            {
                NforceLabel[i + 50].Text = "Ch: " + (i + 1).ToString() + " Raw: " + nforceMsging.Nforce.idrv.analogInput[i].ToString();
                NforceLabel[i + 55].Text = " Iin(uA): " + nforceMsging.Nforce.idrv.iIn[i].ToString();
                NforceLabel[i + 60].Text = " Flt: " + nforceMsging.Nforce.idrv.iInFault[i].ToString();
                NforceLabel[i + 65].Text = " Off: " + nforceMsging.Nforce.idrv.offset[i].ToString();
                NforceLabel[i + 70].Text = " M1: " + nforceMsging.Nforce.idrv.m1[i].ToString();
                NforceLabel[i + 75].Text = " M2: " + nforceMsging.Nforce.idrv.m2[i].ToString();
            }

            for (i = 15; i < 20; i++)
            {
                NforceLabel[i + 75].Text = "Ch: " + (i + 1).ToString() + " Raw: " + nforceMsging.Nforce.idrv.analogInput[i].ToString();
                NforceLabel[i + 80].Text = " Iin(uA): " + nforceMsging.Nforce.idrv.iIn[i].ToString();
                NforceLabel[i + 85].Text = " Flt: " + nforceMsging.Nforce.idrv.iInFault[i].ToString();
                NforceLabel[i + 90].Text = " Off: " + nforceMsging.Nforce.idrv.offset[i].ToString();
                NforceLabel[i + 95].Text = " M1: " + nforceMsging.Nforce.idrv.m1[i].ToString();
                NforceLabel[i + 100].Text = " M2: " + nforceMsging.Nforce.idrv.m2[i].ToString();
            }

            // The last block holds only indexes 20 and 21. Index 20 writes labels 120, 125, 130,
            // 135, 140 and 145, and index 21 writes the next label in each row. The highest label
            // written is 146, so NforceLabel needs at least 147 entries and each idrv array at
            // least 22.
            for (i = 20; i < 22; i++)
            {
                NforceLabel[i + 100].Text = "Ch: " + (i + 1).ToString() + " Raw: " + nforceMsging.Nforce.idrv.analogInput[i].ToString();
                NforceLabel[i + 105].Text = " Iin(uA): " + nforceMsging.Nforce.idrv.iIn[i].ToString();
                NforceLabel[i + 110].Text = " Flt: " + nforceMsging.Nforce.idrv.iInFault[i].ToString();
                NforceLabel[i + 115].Text = " Off: " + nforceMsging.Nforce.idrv.offset[i].ToString();
                NforceLabel[i + 120].Text = " M1: " + nforceMsging.Nforce.idrv.m1[i].ToString();
                NforceLabel[i + 125].Text = " M2: " + nforceMsging.Nforce.idrv.m2[i].ToString();
            }
        }
        //*****************************************************************************
        //Screen 2, Idle Shutdown
        private void DisplayIdleLimiting()
        {
            char ThrottleLetter, IsolateLetter;
            String sTemp;

            // Labels 0 to 4 form the first column of readings. Each reading turns red when its
            // violations flag is exactly 1 and green for any other value.
            NforceLabel[0].Text = "MR:   " + nforceMsging.Nforce.idleLimit.MRpressure.ToString();
            NforceLabel[1].Text = "BC:   " + nforceMsging.Nforce.idleLimit.BCpressure.ToString();
            NforceLabel[2].Text = "CTD:  " + nforceMsging.Nforce.idleLimit.CTD_In.ToString();
            NforceLabel[3].Text = "AIR:  " + nforceMsging.Nforce.idleLimit.AmbAirTemp.ToString();
            NforceLabel[4].Text = "BATV: " + nforceMsging.Nforce.idleLimit.BatteryVolts.ToString();
            // The violations index for each reading does not follow label order: MR uses 8, BC 2,
            // CTD 0, AIR 4 and BATV 1. Indexes 6 and 7 color labels 60 and 61 further down.
            if (nforceMsging.Nforce.idleLimit.violations[8] == 1)
            {
                NforceLabel[0].ForeColor = Color.Red;
            }
            else
                NforceLabel[0].ForeColor = Color.Green;
            if (nforceMsging.Nforce.idleLimit.violations[2] == 1)
            {
                NforceLabel[1].ForeColor = Color.Red;
            }
            else
                NforceLabel[1].ForeColor = Color.Green;
            if (nforceMsging.Nforce.idleLimit.violations[0] == 1)
            {
                NforceLabel[2].ForeColor = Color.Red;
            }
            else
                NforceLabel[2].ForeColor = Color.Green;
            if (nforceMsging.Nforce.idleLimit.violations[4] == 1)
            {
                NforceLabel[3].ForeColor = Color.Red;
            }
            else
                NforceLabel[3].ForeColor = Color.Green;
            if (nforceMsging.Nforce.idleLimit.violations[1] == 1)
            {
                NforceLabel[4].ForeColor = Color.Red;
            }
            else
                NforceLabel[4].ForeColor = Color.Green;

            // Codes 0 to 5 each have a name, and case order in a switch does not affect matching.
            // Any other value, such as 6, shows eight question marks.
            switch (nforceMsging.Nforce.idleLimit.SystemState)
            {
                case 0:
                    sTemp = "STANDBY";
                    break;
                case 1:
                    sTemp = "PRE S/D";
                    break;
                case 2:
                    sTemp = "SHUTDOWN";
                    break;
                case 4:
                    sTemp = "RESTART";
                    break;
                case 5:
                    sTemp = "DISABLED";
                    break;
                case 3:
                    sTemp = "WARNING";
                    break;
                default:
                    sTemp = "????????";
                    break;
            }
            // Labels 30 to 32 form the second column, and labels 60 to 62 form the third.
            NforceLabel[30].Text = sTemp;
            NforceLabel[31].Text = "Idle Time: " + nforceMsging.Nforce.idleLimit.IdleTimer.ToString();
            NforceLabel[32].Text = "RCL: " + nforceMsging.Nforce.idleLimit.RclActive.ToString();
            if (nforceMsging.Nforce.idleLimit.violations[6] == 1)
                NforceLabel[60].ForeColor = Color.Red;
            else
                NforceLabel[60].ForeColor = Color.Green;
            if (nforceMsging.Nforce.idleLimit.violations[7] == 1)
                NforceLabel[61].ForeColor = Color.Red;
            else
                NforceLabel[61].ForeColor = Color.Green;

            // Labels 60 and 61 each show two inputs on one line, but each label's color follows a
            // single violations flag.
            NforceLabel[60].Text = "8T: " + nforceMsging.Nforce.idleLimit.Fwdmu8TIn.ToString() + "  FPCR: " + nforceMsging.Nforce.idleLimit.FPCRIn.ToString();
            NforceLabel[61].Text = "9T: " + nforceMsging.Nforce.idleLimit.Revmu9TIn.ToString() + "  6T: " + nforceMsging.Nforce.idleLimit.GFmu6TIn.ToString();
            // An IsolateIn of 1 shows 'I', and every other value, including 0, shows 'R'.
            if (nforceMsging.Nforce.idleLimit.IsolateIn == 1)
                IsolateLetter = 'I';
            else
                IsolateLetter = 'R';
            // Throttle codes 1 to 9 show as the digit one lower, so a code of 5 shows '4'. Code 0
            // shows 'S', and any value outside 0 to 9 shows '?'.
            switch (nforceMsging.Nforce.idleLimit.Throttle)
            {
                case 0:
                    ThrottleLetter = 'S';	//stop?
                    break;
                case 1:
                    ThrottleLetter = '0';
                    break;
                case 2:
                    ThrottleLetter = '1';
                    break;
                case 3:
                    ThrottleLetter = '2';
                    break;
                case 4:
                    ThrottleLetter = '3';
                    break;
                case 5:
                    ThrottleLetter = '4';
                    break;
                case 6:
                    ThrottleLetter = '5';
                    break;
                case 7:
                    ThrottleLetter = '6';
                    break;
                case 8:
                    ThrottleLetter = '7';
                    break;
                case 9:
                    ThrottleLetter = '8';
                    break;
                default:
                    ThrottleLetter = '?';
                    break;
            }
            // Buzzer, LSCOut, AcReset_In and LoadShed_In are appended in their default string
            // form, unlike the isolate and throttle values, which are mapped to letters.
            NforceLabel[62].Text = "IS: " + IsolateLetter + "  THR: " + ThrottleLetter + "  BUZZ: " + nforceMsging.Nforce.idleLimit.Buzzer + "  SHED: " + nforceMsging.Nforce.idleLimit.LSCOut + "  AC RESET: " + nforceMsging.Nforce.idleLimit.AcReset_In + "  LSC: " + nforceMsging.Nforce.idleLimit.LoadShed_In;
            // These three loops blank labels 5-28, 33-58 and 63 to the end. That clears the space
            // around the three columns written above.
            for (int i = 5; i < 29; i++)
            {
                NforceLabel[i].Text = "";
            }
            for (int i = 33; i < 59; i++)
            {
                NforceLabel[i].Text = "";
            }
            for (int i = 63; i < NforceLabel.Length; i++)
            {
                NforceLabel[i].Text = "";
            }
        }
        //*****************************************************************************
        //Custom data screens. The checked screen radio button selects the custom page
        //whose data items are shown.
        private void DisplayCustomData(Int32 row)
        {
            // page stays 0 when none of the four radio buttons is checked. In that case the group
            // box title keeps its old text and only items with bit 0 set in their page mask are
            // shown.
            int page = 0;
            // The checks run in order, so the first checked button wins. Screen5 and Screen6 map
            // to pages 3 and 4, so customPageDesc needs at least five entries.
            if (Screen1RadioBtn.Checked == true) {
                page = 1;
                MainDisplayGroupBox.Text = nforceMsging.Nforce.customPageDesc[page];
            }
            else if (Screen2RadioBtn.Checked == true) {
                page = 2;
                MainDisplayGroupBox.Text = nforceMsging.Nforce.customPageDesc[page];
            }
            else if (Screen5RadioBtn.Checked == true) {
                page = 3;
                MainDisplayGroupBox.Text = nforceMsging.Nforce.customPageDesc[page];
            }
            else if (Screen6RadioBtn.Checked == true) {
                page = 4;
                MainDisplayGroupBox.Text = nforceMsging.Nforce.customPageDesc[page];
            }
            {
                char asciiChar;

                // row is the first label to fill and moves on by one for each item shown, in
                // customData order. The caller's row plus the number of matching items must stay
                // within NforceLabel.
                for (int i = 0; i < nforceMsging.Nforce.customData.Length; i++)
                {
                    // Each item's page field is a bitmask of the pages it appears on. Page 2 tests
                    // the bit worth 4, so an item with page 6 (bits worth 2 and 4) shows on pages
                    // 1 and 2.
                    if ((nforceMsging.Nforce.customData[i].page & (1 << page)) == (1 << page))
                    {
                        // A condition of 1 turns the label red. Any other value sets it to black,
                        // which also replaces a red or green left on that label by another screen.
                        if (nforceMsging.Nforce.customData[i].condition == 1)
                            NforceLabel[row].ForeColor = Color.Red;
                        else
                            NforceLabel[row].ForeColor = Color.Black;

                        // dataType 8 shows data as a single character through a cast, so a value
                        // of 65 shows as 'A'. Every other type shows the number in its default
                        // form, since the format string is empty.
                        if (nforceMsging.Nforce.customData[i].dataType == 8)
                        {
                            asciiChar = (char)nforceMsging.Nforce.customData[i].data;
                            NforceLabel[row++].Text = nforceMsging.Nforce.customDesc[i] + ": " + asciiChar;
                        }
                        else
                            NforceLabel[row++].Text = nforceMsging.Nforce.customDesc[i] + ": " + nforceMsging.Nforce.customData[i].data.ToString("");
                    }
                }
            }
            // Every label after the last item written is blanked. A page with fewer items than the
            // one shown before therefore leaves no old text behind.
            for (int i = row; i < NforceLabel.Length; i++)
            {
                NforceLabel[i].Text = "";
            }

        }
        //********************************************************************
        //  CalculateRDUTimeToSync
        //
        //  Uses information currently in memory to determine the number of pages
        //  in the worst case scenario that will need to be downloaded from the
        //  Remote Data Unit.
        //********************************************************************
        private UInt32 CalculateRDUTimeToSync()
        {
            UInt32 uiTime = 0;

            // Major versions 249 and 303 read the fault log position. Every other version reads
            // IntegratedEVRInfo.
            if (NcorderMajorVersion == 249 || NcorderMajorVersion == 303)
            {
                // Both addresses become page numbers by integer division by bytesPerPg, which must
                // not be zero. When the current page is below the wrap page, a fixed worst case of
                // 64000 is returned instead of a count.
                if ((nforceMsging.Nforce.FaultLogInfo.address / nforceMsging.Nforce.FlashOrganization.bytesPerPg) < (nforceMsging.Nforce.FaultLogInfo.wrapAddr / nforceMsging.Nforce.FlashOrganization.bytesPerPg))
                {
                    //Need to wrap
                    uiTime = 64000u;
                }
                else
                {
                    // Otherwise the current page number is itself the count. With 2048 bytes per
                    // page, an address of 409600 and a wrapAddr of 204800 give page 200 against
                    // page 100, so 200 is returned.
                    uiTime = nforceMsging.Nforce.FaultLogInfo.address / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                }
            }
            else
            {
                if ((nforceMsging.Nforce.IntegratedEVRInfo.address / nforceMsging.Nforce.FlashOrganization.bytesPerPg) < (nforceMsging.Nforce.IntegratedEVRInfo.wrapAddr / nforceMsging.Nforce.FlashOrganization.bytesPerPg))
                {
                    //Need to wrap
                    uiTime = 64000u;
                }
                else
                {
                    uiTime = nforceMsging.Nforce.IntegratedEVRInfo.address / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                }
            }

            return (uiTime);
        }

        //********************************************************************
        //  ShowRDUTimeToSync
        //
        //  Takes the parameter in pages and displays it to the user in form
        //  of a message box in hours.
        //********************************************************************
        private void ShowRDUTimeToSync(UInt32 iTime_)
        {
            float fTemp;

            // Dividing by 3600 treats each unit of the count as one second. The 64000 worst case
            // shows as "17.78" hours and a count of 200 as "0.06".
            fTemp = (float)iTime_ / (float)3600;

            MessageBox.Show("RDU Sync will take about " + fTemp.ToString("0.00") + " hours.", "RDU Sync Time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //********************************************************************
        //  DisplayFlashInfo
        //********************************************************************
        private void DisplayFlashInfo()
        {
            UInt32 uiStart = 0;
            UInt32 uiEnd = 0;
            UInt32 uiWrap = 0;
            UInt32 uiCurrent = 0;

            // Set only when one of the two bank blocks below builds a new m_PageInfoFault. The
            // download setup near the end runs only when it is set, so it always works on the
            // object built in this call.
            bool bFoundFault = false;

            // A status of exactly 1 is the only value treated as enabled. Each address below is
            // divided by bytesPerPg, rounding down to a whole page number.
            if (nforceMsging.Nforce.FlashOrganization.status == 1)
            {
                uiStart = nforceMsging.Nforce.FaultLogInfo.logStart / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                uiEnd = nforceMsging.Nforce.FaultLogInfo.logEnd / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                uiWrap = nforceMsging.Nforce.FaultLogInfo.wrapAddr / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                uiCurrent = nforceMsging.Nforce.FaultLogInfo.address / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                UInt32 integratedEvrStart = 0;
                UInt32 integratedEvrEnd = 0;
                UInt32 integratedEvrWrap = 0;
                UInt32 integratedEvrCurrent = 0;

                // Only major version 999 has its integrated log pages computed and shown. For
                // other versions these four values stay 0 and the IER labels keep their old text.
                if (NcorderMajorVersion == 999)
                {
                    integratedEvrStart = nforceMsging.Nforce.IntegratedEVRInfo.logStart / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                    integratedEvrEnd = nforceMsging.Nforce.IntegratedEVRInfo.logEnd / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                    integratedEvrWrap = nforceMsging.Nforce.IntegratedEVRInfo.wrapAddr / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                    integratedEvrCurrent = nforceMsging.Nforce.IntegratedEVRInfo.address / nforceMsging.Nforce.FlashOrganization.bytesPerPg;

                    labelIERFlashPage.Text = "Page " + integratedEvrCurrent.ToString();
                    labelIERFlashStart.Text = "Start " + integratedEvrStart.ToString();
                    labelIERFlashEnd.Text = "End " + integratedEvrEnd.ToString();
                    labelIERFlashWrap.Text = "Wrap " + integratedEvrWrap.ToString();
                    labelIERFlashStats.Text = "Stats: " + nforceMsging.Nforce.IntegratedEVRInfo.stats.ToString("x");
                }

                // A pending NCorder log request is completed from this reply. Version 999 gets the
                // integrated log range and any other version gets the fault log range, both in the
                // order start, current, end, wrap. HasResponded is called after the pages and the
                // current download page are set.
                if (m_ProtocolNCorderLog.IsWaitingForResponse() == true)
                {
                    if (NcorderMajorVersion == 999)
                    {
                        m_ProtocolNCorderLog.SetPages(integratedEvrStart, integratedEvrCurrent, integratedEvrEnd, integratedEvrWrap);
                        nforceMsging.SetCurrentPageDownload(integratedEvrCurrent);
                    }
                    else
                    {
                        m_ProtocolNCorderLog.SetPages(uiStart, uiCurrent, uiEnd, uiWrap);
                        nforceMsging.SetCurrentPageDownload(uiCurrent);
                    }
                    m_ProtocolNCorderLog.HasResponded();
                }

                // The fault log range is taken only while the fault-log protocol waits in
                // GET_FLASH_INFO for the non-EPL log. The same test with IsEPL true is made in the
                // second block.
                if ((m_ProtocolFaultLog.IsWaitingForResponse() == true) &&
                    (m_ProtocolFaultLog.GetState() == CProtocolFaultLog.STATE.GET_FLASH_INFO) &&
                    (m_ProtocolFaultLog.IsEPL() == false))
                {
                    m_PageInfoFault = new CDownloadPageInfo();
                    m_PageInfoFault.SetFlashPageRange(uiStart, uiCurrent, uiEnd, uiWrap);
                    nforceMsging.SetCurrentPageDownload(uiCurrent);
                    bFoundFault = true;
                }

                FlashEnabledLbl.Text = "Bank1 is Enabled";
                DevIdLbl.Text = "Device ID " + nforceMsging.Nforce.FlashOrganization.deviceId.ToString("x");
                MakerIdLbl.Text = "Maker ID " + nforceMsging.Nforce.FlashOrganization.makerId.ToString("x");
                PageLbl.Text = "Page " + uiCurrent.ToString();
                StartLbl.Text = "Start " + uiStart.ToString();
                EndLbl.Text = "End " + uiEnd.ToString();
                label150.Text = "Wrap " + uiWrap.ToString();
                label144.Text = "Stats: " + nforceMsging.Nforce.FaultLogInfo.stats.ToString("x");

                // Any nonzero stats value turns the Bank1 stats label red, and zero sets it back
                // to black.
                if (nforceMsging.Nforce.FaultLogInfo.stats != 0)
                    label144.ForeColor = Color.Red;
                else
                    label144.ForeColor = Color.Black;
            }
            else
            {
                FlashEnabledLbl.Text = "Bank1 is Disabled";
            }

            // Bank2 tests the same status flag as Bank1, so the two panels always show the same
            // enabled state. The four page variables are reused here for the EPL log.
            if (nforceMsging.Nforce.FlashOrganization.status == 1)
            {
                uiStart = nforceMsging.Nforce.EplLogInfo.logStart / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                uiEnd = nforceMsging.Nforce.EplLogInfo.logEnd / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                uiWrap = nforceMsging.Nforce.EplLogInfo.wrapAddr / nforceMsging.Nforce.FlashOrganization.bytesPerPg;
                uiCurrent = nforceMsging.Nforce.EplLogInfo.address / nforceMsging.Nforce.FlashOrganization.bytesPerPg;

                // This EPL path also passes the raw range to the protocol through SetFlashPages
                // before the shared download setup below.
                if ((m_ProtocolFaultLog.IsWaitingForResponse() == true) &&
                    (m_ProtocolFaultLog.GetState() == CProtocolFaultLog.STATE.GET_FLASH_INFO) &&
                    (m_ProtocolFaultLog.IsEPL() == true))
                {
                    m_PageInfoFault = new CDownloadPageInfo();
                    m_PageInfoFault.SetFlashPageRange(uiStart, uiCurrent, uiEnd, uiWrap);
                    m_ProtocolFaultLog.SetFlashPages(uiStart, uiCurrent, uiEnd, uiWrap);
                    nforceMsging.SetCurrentPageDownload(uiCurrent);
                    bFoundFault = true;
                }

                label52.Text = "Bank2 is Enabled";
                label58.Text = "Device ID " + nforceMsging.Nforce.FlashOrganization.deviceId.ToString("x");
                label56.Text = "Maker ID " + nforceMsging.Nforce.FlashOrganization.makerId.ToString("x");
                label57.Text = "Page " + uiCurrent.ToString();
                label54.Text = "Start " + uiStart.ToString();
                label53.Text = "End " + uiEnd.ToString();
                label149.Text = "Wrap " + uiWrap.ToString();
                label138.Text = "Stats: " + nforceMsging.Nforce.EplLogInfo.stats.ToString("x");

                if (nforceMsging.Nforce.EplLogInfo.stats != 0)
                    label138.ForeColor = Color.Red;
                else
                    label138.ForeColor = Color.Black;
            }
            else
            {
                label52.Text = "Bank2 is Disabled";
            }

            // Task and status come from bank1FlashInfo and are updated whether or not flash is
            // enabled.
            label60.Text = "Task: " + nforceMsging.Nforce.bank1FlashInfo.currentOp;
            label65.Text = "Status: " + nforceMsging.Nforce.bank1FlashInfo.opStatus;

            if (bFoundFault == true)
            {
                UInt32 uiStartFault, uiEndFault;

                m_PageInfoFault.RecalculateDownloadPageRangeFaultAndEPL(out uiStartFault, out uiEndFault);

                // The fault-log protocol receives two page ranges, back-end start and end and then
                // front-end start and end, plus the front-end flag. All of these are read after
                // the recalculation above.
                m_ProtocolFaultLog.SetPages(m_PageInfoFault.GetBackEndStartPage(), m_PageInfoFault.GetBackEndEndPage(), m_PageInfoFault.GetFrontEndStartPage(), m_PageInfoFault.GetFrontEndEndPage(), m_PageInfoFault.GetFrontEndFlag());

                UInt32 uiNbrDownloadPages = m_PageInfoFault.GetNbrDownloadPages();
                // The byte count is the page count times 1056, written to both Actuator.CpuData
                // and nforceMsging.CpuData in one chained assignment. For example, 10 pages give
                // 10560 bytes.
                Actuator.CpuData.bytesToUpload = nforceMsging.CpuData.bytesToUpload = uiNbrDownloadPages * 1056u;
                // HasResponded is called only after the page ranges and the byte count are set.
                m_ProtocolFaultLog.HasResponded();

                // The progress window uses a 0 to 100 scale, and its title depends on which log is
                // being downloaded.
                m_frmProgress.SetThresholds(0, 100);
                m_frmProgress.ShowFlashWidgets(true);
                if (m_ProtocolFaultLog.IsEPL() == true)
                {
                    m_frmProgress.SetInfo("Download EP Log", m_ProtocolFaultLog.GetInfo());
                }
                else
                {
                    m_frmProgress.SetInfo("Download Fault Log", m_ProtocolFaultLog.GetInfo());
                }
                // The range text has four lines: FlashPageSize, two fixed "NA" lines, and both
                // ranges, such as "120 to 255 and 0 to 40".
                m_frmProgress.SetFlashRange(FlashPageSize.ToString() + "\r\nNA\r\nNA\r\n" + m_PageInfoFault.GetBackEndStartPage().ToString() + " to " + m_PageInfoFault.GetBackEndEndPage().ToString() + " and " + m_PageInfoFault.GetFrontEndStartPage().ToString() + " to " + m_PageInfoFault.GetFrontEndEndPage().ToString());
            }

            String sTemp;

            sTemp = "";

            // Only positive block numbers are listed, each followed by ", ". Entries 12 and 40
            // with nbrBadBlocks 2 show as "Bad Blocks: 2 {12, 40, }", and an all-zero table shows
            // an empty pair of braces.
            for (int i = 0; i < nforceMsging.Nforce.FlashBbTable.blockNbr.Length; i++)
            {
                if (nforceMsging.Nforce.FlashBbTable.blockNbr[i] > 0)
                {
                    sTemp = sTemp + nforceMsging.Nforce.FlashBbTable.blockNbr[i].ToString() + ", ";
                }
            }
            label145.Text = "Bad Blocks: " + nforceMsging.Nforce.FlashBbTable.nbrBadBlocks.ToString() + " {" + sTemp + "}";

            label151.Text = "Version: " + nforceMsging.Nforce.FlashBbTable.flashDriverLm.ToString() + "." + nforceMsging.Nforce.FlashBbTable.flashDriverFd.ToString() + "." + nforceMsging.Nforce.FlashBbTable.flashDriverHi.ToString();
            // Only these three device IDs have a name. Any other ID leaves label148 with the text
            // it already had.
            if (nforceMsging.Nforce.FlashOrganization.deviceId == 0x7585)
                label148.Text = "Samsung 256Mb";
            else if (nforceMsging.Nforce.FlashOrganization.deviceId == 0xf1d1)
                label148.Text = "Samsung 1Gb";
            else if (nforceMsging.Nforce.FlashOrganization.deviceId == 0xdabc)
                label148.Text = "Micron 2Gb";

            // Both key1 and key2 must equal their fixed values for the OK message. A mismatch in
            // either one shows the error in red.
            if ((nforceMsging.Nforce.FlashBbTable.key1 != 0x1234) || (nforceMsging.Nforce.FlashBbTable.key2 != 0x5678))
            {
                label61.ForeColor = Color.Red;
                label61.Text = "Calibration Data Error";
            }
            else
            {
                label61.ForeColor = Color.MediumSeaGreen;
                label61.Text = "Calibration Data OK";
            }
        }
        //********************************************************************
        //  DisplayRduLogInfo
        //********************************************************************
        private void DisplayRduLogInfo(bool bHasData_)
        {
            // Without data, the four labels show only their captions and no protocol is updated.
            if (bHasData_ == true)
            {
                // Each address is cast to UInt32 before it is displayed and passed on as a page
                // value.
                UInt32 current = (UInt32)nforceMsging.RduLogData.currentAddress;
                UInt32 wrap = (UInt32)nforceMsging.RduLogData.wrapAddress;
                UInt32 start = (UInt32)nforceMsging.RduLogData.startAddress;
                // end is one less than endAddress, so an endAddress of 8192 is shown and passed as
                // 8191.
                UInt32 end = (UInt32)(nforceMsging.RduLogData.endAddress - 1);

                label88.Text = "Current Address: " + current.ToString();
                label87.Text = "Wrap Address:   " + wrap.ToString();
                label89.Text = "Start Address:   " + start.ToString();
                label90.Text = "End Address:      " + end.ToString();

                // The range goes to the protocol only while the NCorder log waits in PAGE_RANGE
                // and m_bHasRDU is true. The argument order is start, current, end, wrap.
                if ((m_ProtocolNCorderLog.IsWaitingForResponse() == true) &&
                    (m_ProtocolNCorderLog.GetState() == CProtocolNCorderLog.STATE.PAGE_RANGE) &&
                    m_bHasRDU == true)
                {
                    m_ProtocolNCorderLog.SetPages(start, current, end, wrap);
                    m_ProtocolNCorderLog.HasResponded();
                }

                // The current address is sent to SetCurrentPageDownload on every call with data,
                // even when no request is waiting.
                nforceMsging.SetCurrentPageDownload(current);
            }
            else
            {
                label88.Text = "Current Address: ";
                label87.Text = "Wrap Address:   ";
                label89.Text = "Start Address:   ";
                label90.Text = "End Address:      ";
            }
        }
        private void DisplayEvrFaults()
        {
            // PopulateFaultList receives both version numbers and m_lstFault. The version-mismatch
            // branch below reads the iVigilanceDisabled flags of m_lstFault.
            eventRecorder.PopulateFaultList(NcorderMajorVersion, m_iActualNCorderVersion, m_lstFault, nforceMsging.EvrSpareSignals.anaInDesc);

            EvrFaultListBox.Items.Clear();

            // VigEnabled starts true on each call, and only an active fault can clear it in this
            // method.
            VigEnabled = true;
            bool bOneFault = false;

            int i = 0;

            // When the two version numbers differ, the loop stops at the smaller of
            // EvrSystemFaults.Length and EvrFaultList.Count. A Count of 0 therefore lists nothing
            // and ends with "No Faults".
            if (NcorderMajorVersion != m_iActualNCorderVersion)
            {
                for (i = 0; i < nforceMsging.EvrSystemFaults.Length; i++)
                {
                    if (i > (eventRecorder.EvrFaultList.Count - 1))
                        break;

                    // An active value of 1 lists the description from m_lstFaultArray1. It also
                    // clears VigEnabled when the matching m_lstFault entry has iVigilanceDisabled
                    // equal to 1. A value of 2 lists the fault without changing VigEnabled, and
                    // other values are not listed.
                    if (nforceMsging.EvrSystemFaults[i].active == 1)
                    {
                        EvrFaultListBox.Items.Add(m_lstFaultArray1[i].sDesc);
                        bOneFault = true;
                        if (m_lstFault[i].iVigilanceDisabled == 1)
                        {
                            VigEnabled = false;
                        }
                    }
                    else if (nforceMsging.EvrSystemFaults[i].active == 2)
                    {
                        EvrFaultListBox.Items.Add(m_lstFaultArray1[i].sDesc);
                        bOneFault = true;
                    }
                }
            }
            else
            {
                // With matching versions exactly 16 entries are checked, so EvrSystemFaults and
                // m_lstFaultArray1 need at least 16 entries each.
                for (i = 0; i < 16; i++)
                {
                    if (nforceMsging.EvrSystemFaults[i].active == 1)
                    {
                        EvrFaultListBox.Items.Add(m_lstFaultArray1[i].sDesc);
                        bOneFault = true;
                        // In this branch, the faults that clear VigEnabled are fixed by index: 0
                        // to 4 and 8.
                        if ((i == 0) || (i == 1) || (i == 2) || (i == 3) || (i == 4) || (i == 8))
                        {
                            VigEnabled = false;
                        }
                    }
                    else if (nforceMsging.EvrSystemFaults[i].active == 2)
                    {
                        // Taken together, the two tests list an entry with active 2 unless it is
                        // index 11 and ChamberTestType is not 1. With ChamberTestType 0, entry 11
                        // is hidden; with ChamberTestType 1, every such entry is shown.
                        if ((i != 11) && (ChamberTestType != 1))
                        {
                            EvrFaultListBox.Items.Add(m_lstFaultArray1[i].sDesc);
                            bOneFault = true;
                        }
                        else if (ChamberTestType == 1)
                        {
                            EvrFaultListBox.Items.Add(m_lstFaultArray1[i].sDesc);
                            bOneFault = true;
                        }
                    }
                }
            }
            // The "No Faults" line appears only when neither branch added any entry.
            if (bOneFault == false)
            {
                EvrFaultListBox.Items.Add("No Faults");
            }
        }
    }
}
