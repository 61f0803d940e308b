/*
 * Moves the setup parameters between the SetupGridView editor and the shared
 * nforceMsging.SystemParameters structure, and shows the device's status bits in labels and
 * buttons. UpdateParamTable sets the grid's row headers from the setup records for the firmware
 * version and checks the structure's CRC and setup key. It then writes each value into column 0 in
 * a fixed row order. GetSetupTable reads those rows back in the same order, undoes the unit
 * conversions and stamps a fresh CRC, so the two methods must keep identical row sequences.
 * CheckNForceStatus decodes the status word, stops the stats timer once EEPROM work is done and
 * enables the setup buttons through EnableNForceSetupButtons. WheelDiamResolution is set in
 * UpdateParamTable and scales the wheel diameter in both directions.
 */
using System;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Linq;
using System.Xml.Serialization;
using System.Text;
using NALYSIS.Devices;
using NALYSIS.DataAccessLayer;
using NALYSIS.ProtocolLayer;
using ERRORCHECK;
using NforceMsging;


namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns false if CheckSetupTable rejects the grid or any cell fails to convert. Fields
        /// assigned before a failing cell keep their new values in SystemParameters.
        /// </summary>
        private bool GetSetupTable()
        {
            byte[] bBuf = new byte[50];
            Int32 iIdx = 0;
            Int32 i;
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();

            try
            {
                if (!CheckSetupTable())
                {
                    return false;
                }

                // Seeds every setupStuff entry with its own index. The loop near the end
                // overwrites only the first three entries, and only where their rows exist.
                for (i = 0; i < nforceMsging.SystemParameters.setup.setupStuff.Length; i++)
                {
                    nforceMsging.SystemParameters.setup.setupStuff[i] = (ushort)i;
                }

                // locoId is zeroed, filled with the ASCII bytes of the first row, and the rest is
                // padded with spaces (0x20). customerId below is zeroed but not space-padded.
                Array.Clear(nforceMsging.SystemParameters.setup.locoId, 0, nforceMsging.SystemParameters.setup.locoId.Length);
                bBuf = ascii.GetBytes(SetupGridView[0, iIdx++].Value.ToString());
                for (i = 0; i < bBuf.Length; i++)
                {
                    nforceMsging.SystemParameters.setup.locoId[i] = bBuf[i];
                }
                for (i = bBuf.Length; i < nforceMsging.SystemParameters.setup.locoId.Length; i++)
                {
                    nforceMsging.SystemParameters.setup.locoId[i] = 0x20; //space;
                }

                Array.Clear(nforceMsging.SystemParameters.setup.customerId, 0, nforceMsging.SystemParameters.setup.customerId.Length);
                bBuf = ascii.GetBytes(SetupGridView[0, iIdx++].Value.ToString());
                for (i = 0; i < bBuf.Length; i++)
                {
                    nforceMsging.SystemParameters.setup.customerId[i] = bBuf[i];
                }
                // The header text, built in UpdateParamTable from the record's unit, picks the
                // conversion. Millimetres are divided by 25.4 and rounded, so 1016 mm at
                // resolution 1000 gives 40000. Otherwise the value is scaled directly, and the
                // cast truncates instead of rounding.
                if (SetupGridView.Rows[iIdx].HeaderCell.Value.ToString().Contains("(mm)"))
                {
                    nforceMsging.SystemParameters.setup.wheelDia = (ushort)Math.Round(Convert.ToDouble(SetupGridView[0, iIdx++].Value) / 25.4 * WheelDiamResolution);
                }
                else
                {
                    nforceMsging.SystemParameters.setup.wheelDia = (ushort)(Convert.ToDouble(SetupGridView[0, iIdx++].Value) * WheelDiamResolution);
                }
                nforceMsging.SystemParameters.setup.pprIn = Convert.ToUInt16(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.pprOut = Convert.ToUInt16(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.LdmOffsetAdj = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.LdmGainAdj = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                // Percent mode stores tenths, so 12.5 becomes 125. Litres are divided by 3.785 and
                // rounded, so 100 becomes 26. Any other unit is stored as entered.
                if (m_bUsePercentageBasedFuel)
                {
                    nforceMsging.SystemParameters.other.ngaugeOffset = Convert.ToInt16(Convert.ToSingle(SetupGridView[0, iIdx++].Value) * 10);
                }
                else if (SetupGridView.Rows[iIdx].HeaderCell.Value.ToString().Contains("(L)"))
                {
                    nforceMsging.SystemParameters.other.ngaugeOffset = (short)Math.Round(Convert.ToInt32(SetupGridView[0, iIdx++].Value) / 3.785f);
                }
                else
                {
                    nforceMsging.SystemParameters.other.ngaugeOffset = Convert.ToInt16(SetupGridView[0, iIdx++].Value);
                }
                nforceMsging.SystemParameters.setup.crankLimit = Convert.ToUInt16(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.MGCTnum = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.MGCTden = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BCTnum[0] = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BCTnum[1] = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BCTnum[2] = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BCTden[0] = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BCTden[1] = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BCTden[2] = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BMCTnum = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.BMCTden = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.CTFnum = Convert.ToInt32(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.CTFden = Convert.ToInt32(SetupGridView[0, iIdx++].Value);

                nforceMsging.SystemParameters.setup.vrSetpoint = Convert.ToUInt16(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.mrPresCal = Convert.ToUInt16(SetupGridView[0, iIdx++].Value);
                nforceMsging.SystemParameters.setup.iSpeedLimit = Convert.ToUInt16(SetupGridView[0, iIdx++].Value);
                // Multiplied by 600 (10 × 60). UpdateParamTable divides by the same factors, so an
                // entry of 5 is stored as 3000 and shown as 5 again.
                nforceMsging.SystemParameters.setup.iSettableIdleLimitTimer = Convert.ToUInt32(SetupGridView[0, iIdx++].Value) * 10 * 60;


                // UpdateParamTable warns when statsKey differs from this value, so writing it here
                // marks the table as configured.
                nforceMsging.SystemParameters.setup.statsKey = 0x5AA55AA5;    // Code for good configuration

                // Up to three optional rows follow. A row is read only if it has a header, and
                // iIdx advances only then, which keeps this loop aligned with the matching loop in
                // UpdateParamTable.
                for (i = 0; i < 3; i++)
                {
                    if (SetupGridView.Rows[iIdx].HeaderCell.Value != null)
                    {
                        nforceMsging.SystemParameters.setup.setupStuff[i] = Convert.ToUInt16(SetupGridView[0, iIdx++].Value);
                    }
                }

                // The CRC covers the structure's bytes after 16-bit byte swapping, leaving out the
                // final two bytes. UpdateParamTable computes it the same way, so any field changed
                // after this line makes its check fail.
                byte[] buf = new byte[500];
                buf = STRUCTARRAY.StructArray.StructToByteArray(nforceMsging.SystemParameters);
                buf = STRUCTARRAY.StructArray.SwapByteArray16(buf);
                nforceMsging.SystemParameters.setup.crc = (ushort)errCheck.Xmodem_crc(Marshal.SizeOf(nforceMsging.SystemParameters) - 2, 0xffff, buf);
            }
            catch (Exception ex)
            {
                // The post-increment inside SetupGridView[0, iIdx++] runs before the conversion
                // throws, so iIdx - 1 is the row whose value failed.
                string temp = "";
                temp = (string)SetupGridView.Rows[iIdx - 1].HeaderCell.Value;
                MessageBox.Show("Setup Entry Error\n\nField: " + temp + " " + ex.Message, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The recover button follows only bEEPROMNewMethod_, which defaults to false. A call such
        /// as EnableNForceSetupButtons(false) therefore disables recover as well as the other five
        /// buttons.
        /// </summary>
        private void EnableNForceSetupButtons(bool bVal_, bool bEEPROMNewMethod_ = false)
        {
            buttonRecoverFromEEPROM.Enabled = bEEPROMNewMethod_;
            buttonLoadStatsFromFile.Enabled = bVal_;
            SetSetupBtn.Enabled = bVal_;
            ClearStatsBtn.Enabled = bVal_;
            buttonSaveStatsToFile.Enabled = bVal_;
            buttonExportStats.Enabled = bVal_;
        }

        /// <summary>
        /// Both output flags are assigned on every path. bEEPROMDone_ decides whether buttons may
        /// be re-enabled, and the return value is true in every branch.
        /// </summary>
        private bool CheckNForceStatus(out bool bEEPROMDone_, out bool bEEPROMNewMethod_, bool bLoadedFromFile_ = false)
        {
            bool bFinished = false;

            // m_nfSetup decodes the status word twice: once into a display string, and once into
            // whether the device uses the new EEPROM method.
            string sEEPROMStatus = m_nfSetup.GetState(nforceMsging.SystemParameters.other.status);
            bool bEEPROMNewMethod;
            bEEPROMNewMethod_ = bEEPROMNewMethod = m_nfSetup.SetEEPROMNewMethod(nforceMsging.SystemParameters.other.status);
            if (bEEPROMNewMethod)
            {
                if (bEEPROMNewMethod)
                {
                    labelEEPROMState.Text = sEEPROMStatus;
                }
                m_frmNForceSetupStatus.SetEEPROMStatus(sEEPROMStatus, false);
                labelEEPROMState.ForeColor = Color.Orange;
                // With the new method, a pending save-to-EEPROM request counts as answered only
                // after the device reports "ACCUMULATING EEPROM STATS". With the old method, the
                // else branch below completes it on the first status check.
                if (sEEPROMStatus == "ACCUMULATING EEPROM STATS" && m_ProtocolNForceSetupStats.IsWaitingForResponse() && m_ProtocolNForceSetupStats.GetState() == CProtocolNForceSetupStats.STATE.SAVE_TO_EEPROM_STATUS)
                {
                    Cursor = Cursors.Default;
                    m_frmNForceSetupStatus.SavedToEEPROM();
                    m_ProtocolNForceSetupStats.HasResponded();
                }
            }
            else if (m_ProtocolNForceSetupStats.IsWaitingForResponse() && m_ProtocolNForceSetupStats.GetState() == CProtocolNForceSetupStats.STATE.SAVE_TO_EEPROM_STATUS)
            {
                Cursor = Cursors.Default;
                m_frmNForceSetupStatus.SavedToEEPROM();
                m_ProtocolNForceSetupStats.HasResponded();
            }
            labelEEPROMState.Text = sEEPROMStatus;
            labelEEPROMState.ForeColor = Color.Orange;
            // EEPROM work counts as done when stats are accumulating or when the old method is in
            // use. Either way the polling timer stops and the button text goes back to "Get Data".
            if (sEEPROMStatus == "ACCUMULATING EEPROM STATS" || !bEEPROMNewMethod)
            {
                buttonGetSetupStats.Text = "Get Data";
                TimerGetNForceSetupStats.Stop();
                bEEPROMDone_ = true;
            }
            else
            {
                bEEPROMDone_ = false;
            }
            // Status bit 0x20 (busy) takes priority: it disables all setup buttons, including
            // recover, whatever bEEPROMDone_ holds.
            if ((nforceMsging.SystemParameters.other.status & 0x20u) == 0x20u)
            {
                SystemKeyLbl.Text = "EEPROM BUSY";
                SystemKeyLbl.ForeColor = Color.Orange;
                EnableNForceSetupButtons(false); 
                bFinished = true;
            }
            else
            {
                // Bit 0x01 reports the system key. In both key branches the buttons are re-enabled
                // only when EEPROM work is done; otherwise they keep their current state.
                if ((nforceMsging.SystemParameters.other.status & 0x01u) == 0x01u)
                {
                    SystemKeyLbl.Text = "System Key OK";
                    SystemKeyLbl.ForeColor = Color.Black;
                    if (bEEPROMDone_)
                    {
                        EnableNForceSetupButtons(true, bEEPROMNewMethod); 
                    }
                    bFinished = true;
                }
                else
                {
                    SystemKeyLbl.Text = "System Key FAIL";
                    SystemKeyLbl.ForeColor = Color.Red;
                    if (bEEPROMDone_)
                    {
                        EnableNForceSetupButtons(true, bEEPROMNewMethod); 
                    }
                    bFinished = true;
                }
            }
            return bFinished;
        }

        /// <summary>
        /// Refreshes the row headers, validates the received structure and fills the grid and info
        /// labels from SystemParameters. It returns true unconditionally.
        /// </summary>
        private bool UpdateParamTable(bool bEEPROMDone_, bool bLoadedFromFile_ = false)
        {
            bool bFinished = true;
            UInt16 iDay = 0;
            UInt16 iMonth = 0;
            UInt16 iYear = 0;
            string sVersion = "NA";
            int iIndex = 0;
            int crc = 0;
            byte[] buf = new byte[500];


            // The CRC is computed before fuelReading is masked further down, so the check sees the
            // structure as received or loaded.
            buf = STRUCTARRAY.StructArray.StructToByteArray(nforceMsging.SystemParameters);
            buf = STRUCTARRAY.StructArray.SwapByteArray16(buf);
            crc = errCheck.Xmodem_crc(Marshal.SizeOf(nforceMsging.SystemParameters) - 2, 0xffff, buf);

            // The title comes from fwKey: bits 16–31 in hex, then bits 8–15 as a character, then
            // bits 0–7 as two hex digits. For example, 0x00154130 gives "NFORCE  820-015-A30".
            groupBox17.Text = "NFORCE  820-0" + ((nforceMsging.SystemParameters.other.fwKey & 0xffff0000) >> 16).ToString("x") + ('-').ToString() + ((char)((nforceMsging.SystemParameters.other.fwKey & 0xff00) >> 8)).ToString() + (nforceMsging.SystemParameters.other.fwKey & 0xff).ToString("x").PadLeft(2, '0');
            // Must be set before the wheel diameter is shown below. GetSetupTable also scales by
            // this value.
            WheelDiamResolution = GetWheelDiamResolution(m_sNForceVersion);

            if (groupBox17.Text.Length > 16)
            {
                // Skips the eight-character "NFORCE  " prefix. The next eight characters select
                // the setup records for this firmware.
                sVersion = groupBox17.Text.Substring(8, 8);
            }
            else
            {
                sVersion = groupBox17.Text.Substring(8, 8);
            }

            // Headers get " (unit)" appended when the record has a unit. That text is what the
            // "(mm)" and "(L)" checks here and in GetSetupTable look for. The grid must already
            // have a row for each record.
            m_lstNForce.Clear();
            m_lstNForce = GetSetupRecords(sVersion);

            for (int i = 0; i < m_lstNForce.Count; i++)
            {
                SetupGridView.Rows[i].HeaderCell.Value = m_lstNForce[i].sDesc + (m_lstNForce[i].sUnit != "" ? " (" + m_lstNForce[i].sUnit + ")" : "");
            }

            if (bEEPROMDone_)
            {
                // The check runs only once EEPROM work is done. A stored CRC of 0x5aa5 is accepted
                // as is. Choosing defaults resets the grid and rebuilds SystemParameters from it
                // through GetSetupTable, and the grid is then refilled from that structure below.
                if (crc != nforceMsging.SystemParameters.setup.crc && nforceMsging.SystemParameters.setup.crc != 0x5aa5)
                {
                    string sMsg = "CRC Error in Setup table.";
                    if (bLoadedFromFile_)
                    {
                        sMsg = "There was a CRC Error in the loaded file for Setup Parameters.";
                    }
                    if (MessageBox.Show(sMsg + " Calculated = " + crc + " but Actual = " + nforceMsging.SystemParameters.setup.crc + ". Do you wish to use defaults?", "Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        InitializeNForceSetupGrid();
                        GetSetupTable();
                    }
                }
                else if (nforceMsging.SystemParameters.setup.statsKey != 0x5AA55AA5)
                {	// Bad config code
                    MessageBox.Show("Setup key mismatch. Please re-save the setup table only to the NFORCE.\nNote this is not the same as System Key.\nThis warning is referring to setup parameters such as wheel diameter, PPR, etc.", "Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Clears the top bit of fuelReading after the CRC has been checked.
            nforceMsging.SystemParameters.setup.fuelReading &= 0x7fff;

            // Blanks every column-0 cell, so rows not written below show empty instead of stale
            // values.
            for (int i = 0; i < SetupGridView.RowCount; i++)
            {
                SetupGridView[0, iIndex++].Value = "";
            }

            CNForceSetup nf = new CNForceSetup();
            string sLocoID = nf.GetLocoID(nforceMsging.SystemParameters.setup.locoId);
            LocoIdLbl.Text = "Loco ID: " + sLocoID;
            string sCustomer = nf.GetCustomerName(nforceMsging.SystemParameters.setup.customerId);
            CustomerIdLbl.Text = "Customer ID: " + sCustomer;
            // The date is packed in decimal: 1234567 gives iYear 123, iDay 45 and iMonth 67. The
            // label prints them in year/day/month order.
            iYear = (UInt16)(nforceMsging.SystemParameters.other.fwInstallDate / 10000);
            iDay = (UInt16)((nforceMsging.SystemParameters.other.fwInstallDate - ((long)iYear) * 10000) / 100);
            iMonth = (UInt16)(nforceMsging.SystemParameters.other.fwInstallDate % 100);
            // The high part over 1000 gets one leading zero if shorter than four digits, then a
            // hyphen after two characters. For example, 512345 gives "05-12", and the remainder
            // 345 is appended later.
            string temp = (nforceMsging.SystemParameters.other.dspSerialNumHi / 1000).ToString();
            if (temp.Length < 4)
            {
                temp = "0" + temp;
            }
            temp = temp.Insert(2, "-");

            // With the top bit masked off, lengths 2–4 become "0" + digits with "-0" after two
            // characters, so 1234 gives "01-0234". Lengths above 5 get "00" and a hyphen after
            // four characters, so 123456 gives "0012-3456". Lengths 1 and 5 stay unchanged.
            string temp2 = (nforceMsging.SystemParameters.other.dspSerialNumLo & 0x7fffffff).ToString();
            if (temp2.Length > 1)
            {
                if (temp2.Length < 5)
                {
                    temp2 = "0" + temp2;
                    temp2 = temp2.Insert(2, "-0");
                }
                else if (temp2.Length > 5)
                {
                    temp2 = "00" + temp2;
                    temp2 = temp2.Insert(4, "-");
                }
            }

            FwInstallDateLbl.Text = "FW Install Date: " + iYear + "/" + iDay + "/" + iMonth;
            CpuSerialNumLbl.Text = "CPU Serial Number: " + temp + "-" + (nforceMsging.SystemParameters.other.dspSerialNumHi % 1000) + "-" + temp2;
            // The high byte of psRevFwVer is the PS version. The low byte picks the firmware
            // label: 0 or 2 is multi-mode, 4 is J1939, 6 is SCR, and any other value is unknown.
            // The raw number is always appended.
            PsVerLbl.Text = "PS Version: " + ((nforceMsging.SystemParameters.other.psRevFwVer & 0xff00) >> 8);
            if ((nforceMsging.SystemParameters.other.psRevFwVer & 0xff) == 0 || (nforceMsging.SystemParameters.other.psRevFwVer & 0xff) == 2)
            {
                PsFwVerLbl.Text = "PS FW Version: multi-mode " + (nforceMsging.SystemParameters.other.psRevFwVer & 0xff);
            }
            else if ((nforceMsging.SystemParameters.other.psRevFwVer & 0xff) == 4)
            {
                PsFwVerLbl.Text = "PS FW Version: J1939 " + (nforceMsging.SystemParameters.other.psRevFwVer & 0xff);
            }
            else if ((nforceMsging.SystemParameters.other.psRevFwVer & 0xff) == 6)
            {
                PsFwVerLbl.Text = "PS FW Version: SCR " + (nforceMsging.SystemParameters.other.psRevFwVer & 0xff);
            }
            else
            {
                PsFwVerLbl.Text = "PS FW Version: unknown " + (nforceMsging.SystemParameters.other.psRevFwVer & 0xff);
            }

            // Status bit 0x04 disables idle limiting, which also empties and disables the AESS
            // grid.
            if ((nforceMsging.SystemParameters.other.status & 0x04u) == 0x04u)
            {
                IdleLimitLbl.Text = "Idle Limit Disabled";
                AessGridView.Enabled = false;
                AessGridView.Rows.Clear();
            }
            else
            {
                IdleLimitLbl.Text = "Idle Limit Enabled";
                AessGridView.Enabled = true;
            }

            // Follows the grid's Visible property, not the Enabled state set just above.
            label153.Visible = AessGridView.Visible;

            UnitsLbl.Text = "Units: ";
            if ((nforceMsging.SystemParameters.other.status & 0x08u) == 0x08u)
            {
                UnitsLbl.Text += "Imperial"; // weird mapping
            }
            else
            {
                UnitsLbl.Text += "Metric";
            }

            iIndex = 0;
            // 0x5555 is treated as "not yet set" and replaced by 0 in the structure itself, so a
            // later GetSetupTable writes 0 back.
            if (nforceMsging.SystemParameters.other.ngaugeOffset == 0x5555)
            { //if settings not created;
                nforceMsging.SystemParameters.other.ngaugeOffset = 0;
            }

            SetupGridView[0, iIndex++].Value = sLocoID; //display "LocoID" id;
            SetupGridView[0, iIndex++].Value = sCustomer;
            // At resolution 1000 the millimetre display keeps one decimal: 40000 × 254 / 1000 =
            // 10160, shown as 1016. Other resolutions use a fixed divisor of 10, so a stored 400
            // shows as 1016 mm.
            if (WheelDiamResolution == 1000)
            {
                if (SetupGridView.Rows[iIndex].HeaderCell.Value.ToString().Contains("(mm)"))
                {
                    SetupGridView[0, iIndex++].Value = Math.Round(nforceMsging.SystemParameters.setup.wheelDia * 254f / WheelDiamResolution) / 10;
                }
                else
                {
                    SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.wheelDia / (float)WheelDiamResolution;
                }
            }
            else if (SetupGridView.Rows[iIndex].HeaderCell.Value.ToString().Contains("(mm)"))
            {
                SetupGridView[0, iIndex++].Value = (int)Math.Round(nforceMsging.SystemParameters.setup.wheelDia * 25.4f / 10);
            }
            else
            {
                SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.wheelDia / (float)WheelDiamResolution;
            }

            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.pprIn;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.pprOut;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.LdmOffsetAdj;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.LdmGainAdj;
            // Percent mode shows tenths with one decimal, so 125 becomes "12.5". Litres multiply
            // by 3.785 and round, so 26 shows as 98, and 100 L entered in GetSetupTable therefore
            // comes back as 98.
            if (m_bUsePercentageBasedFuel)
            {
                SetupGridView[0, iIndex++].Value = (nforceMsging.SystemParameters.other.ngaugeOffset / 10.0f).ToString("0.0");
            }
            else if (SetupGridView.Rows[iIndex].HeaderCell.Value.ToString().Contains("(L)"))
            {
                SetupGridView[0, iIndex++].Value = (int)Math.Round(nforceMsging.SystemParameters.other.ngaugeOffset * 3.785f);
            }
            else
            {
                SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.other.ngaugeOffset;
            }
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.crankLimit;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.MGCTnum;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.MGCTden;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BCTnum[0];
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BCTnum[1];
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BCTnum[2];
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BCTden[0];
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BCTden[1];
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BCTden[2];
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BMCTnum;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.BMCTden;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.CTFnum;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.CTFden;

            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.vrSetpoint;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.mrPresCal;
            SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.iSpeedLimit;
            // Integer division reverses the ×600 in GetSetupTable, so 3000 shows as 5 and
            // remainders are dropped.
            SetupGridView[0, iIndex++].Value = (nforceMsging.SystemParameters.setup.iSettableIdleLimitTimer / 10 / 60);

            // Mirrors GetSetupTable's optional-row loop. Only rows with a header get a value, and
            // iIndex advances only for them.
            for (int iSetupStuff = 0; iSetupStuff < 3; iSetupStuff++)
            {
                if (SetupGridView.Rows[iIndex].HeaderCell.Value != null)
                {
                    SetupGridView[0, iIndex++].Value = nforceMsging.SystemParameters.setup.setupStuff[iSetupStuff];
                }
            }

            return bFinished;
        }
    }
}
