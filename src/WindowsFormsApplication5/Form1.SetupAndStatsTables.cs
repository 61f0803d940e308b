/*
 * Moves the NFORCE setup and statistics values between the form's grids and the shared
 * nforceMsging.SystemParameters and SystemStats structures. GetSetupTable checks the setup grid
 * with CheckSetupTable, then reads SetupGridView rows in a fixed order, converts them from the
 * units shown in each row header, and recomputes the setup CRC. UpdateParamTable goes the other
 * way: it checks the stored CRC and key, fills the information labels, relabels the rows from
 * GetSetupRecords and writes the values back into the grid. GetStatsTable reads the stats, engine
 * and AESS grids into SystemStats, changing hours to minutes and km to miles. All three rely on
 * the grid rows being in the same order as the fields they read or write.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NforceMsging;
using System.Runtime.InteropServices;
using System.Management;
using System.IO.Ports;
using NALYSIS.DataAccessLayer;
using STRUCTARRAY;



namespace WindowsFormsApplication5
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns false, with the setup structure left partly written, if CheckSetupTable rejects
        /// the grid or any row fails to convert. Otherwise it fills SystemParameters.setup (and
        /// other.ngaugeOffset) and sets setup.crc. The wheel diameter is stored in tenths of an
        /// inch. A "(mm)" row of 1016 becomes round(1016 / 25.4 * 10) = 400, and an inch entry of
        /// 40.5 becomes 405. The unit tests read the header text that UpdateParamTable sets, so
        /// that method has to run first.
        /// </summary>
        private bool GetSetupTable()
        {
            byte[] locoIdBytes = new byte[CHAMBER_TEST_TMC_TARGET_DEVIATION];
            // idx is the next SetupGridView row to read. It is post-incremented inside each
            // indexer, so when a conversion throws, idx - 1 is the row that failed, and the catch
            // block uses that row.
            int idx = 0;
            int i;
            System.Text.ASCIIEncoding encA = new System.Text.ASCIIEncoding();

            try
            {

                //
                // check for valid setup fields
                //
                if (!CheckSetupTable())
                {
                    return false;
                }

                //
                // init values to their index
                //
                for (i = 0; i < nforceMsging.SystemParameters.setup.setupStuff.Length; i++)
                {                    
                    // Each setupStuff slot starts out holding its own index. A slot that is not
                    // overwritten by the loop near the end keeps that value.
                    nforceMsging.SystemParameters.setup.setupStuff[i] = (UInt16)i;
                }

                //
                // conversion plan: convert from user unit to metric, save to setup table
                //

                //
                // clear locoId, grab string from row1, 
                // convert to byte array as the setup params are byte arrays
                //
                Array.Clear(nforceMsging.SystemParameters.setup.locoId, 0, nforceMsging.SystemParameters.setup.locoId.Length);
                // The loco ID row is ASCII-encoded and copied byte by byte into the cleared fixed
                // array. Bytes past the string's length stay zero. A string longer than the array
                // throws, and the catch block then reports this row.
                locoIdBytes = encA.GetBytes(SetupGridView[0, idx++].Value.ToString());
                for (i = 0; i < locoIdBytes.Length; i++)
                {
                    nforceMsging.SystemParameters.setup.locoId[i] = locoIdBytes[i];
                }

                //
                // repeat for customerId
                //
                Array.Clear(nforceMsging.SystemParameters.setup.customerId, 0, nforceMsging.SystemParameters.setup.customerId.Length);
                // locoIdBytes is reused as the byte buffer for the customer ID row.
                locoIdBytes = encA.GetBytes(SetupGridView[0, idx++].Value.ToString());
                for (i = 0; i < locoIdBytes.Length; i++)
                {
                    nforceMsging.SystemParameters.setup.customerId[i] = locoIdBytes[i];
                }

                //
                // find Wheel Dia's unit
                //
                if (SetupGridView.Rows[idx].HeaderCell.Value.ToString().Contains("(mm)"))
                {
                    // entry is mm and need to be stored as 1/10 inch
                    nforceMsging.SystemParameters.setup.wheelDia = (UInt16)(Math.Round(Convert.ToDouble(SetupGridView[0, idx++].Value) / 25.4 * 10));
                }
                else
                {
                    // entry is inch, stored as 1/10 inch
                    nforceMsging.SystemParameters.setup.wheelDia = (UInt16)(Convert.ToDouble(SetupGridView[0, idx++].Value) * 10);
                }

                //
                // assuming metric entries, save table
                //
                nforceMsging.SystemParameters.setup.pprIn = Convert.ToUInt16(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.pprOut = Convert.ToUInt16(SetupGridView[0, idx++].Value);
                // The two LDM adjustments are signed Int32 values, so negative entries are
                // accepted here. The pulse counts above are unsigned.
                nforceMsging.SystemParameters.setup.LdmOffsetAdj = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.LdmGainAdj = Convert.ToInt32(SetupGridView[0, idx++].Value);


                //
                // relay capable NForce
                //
                if (m_bUsePercentageBasedFuel)
                {
                    // In percentage mode the offset is kept in tenths of a percent, so an entry of
                    // 12.5 is stored as 125. UpdateParamTable divides by 10 again for display.
                    nforceMsging.SystemParameters.other.ngaugeOffset = Convert.ToInt16((Convert.ToSingle(SetupGridView[0, idx++].Value))*(10.0f));
                }

                else
                {
                    // For a row with a liters header, the entry is first converted to a whole
                    // number and then divided by 3.785 to get gallons. For example, 100 L gives
                    // round(26.42) = 26.
                    if (SetupGridView.Rows[idx].HeaderCell.Value.ToString().Contains("(L)"))
                    {
                        // liters to gallons
                        nforceMsging.SystemParameters.other.ngaugeOffset = (Int16)Math.Round((Convert.ToInt32(SetupGridView[0, idx++].Value) / 3.785f));
                    }
                    else
                    {
                        // Without a "(L)" header, the entry is taken as gallons and stored
                        // unchanged as an Int16.
                        nforceMsging.SystemParameters.other.ngaugeOffset = Convert.ToInt16(SetupGridView[0, idx++].Value);
                    }
                }
                
                



                nforceMsging.SystemParameters.setup.crankLimit = Convert.ToUInt16(SetupGridView[0, idx++].Value);

                // The ratio values come in numerator/denominator pairs (MGCT, three BCT channels,
                // BMCT, CTF). Each is read in row order, and the same order is used when
                // UpdateParamTable writes them back.
                nforceMsging.SystemParameters.setup.MGCTnum = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.MGCTden = Convert.ToInt32(SetupGridView[0, idx++].Value);

                nforceMsging.SystemParameters.setup.BCTnum[0] = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.BCTnum[1] = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.BCTnum[2] = Convert.ToInt32(SetupGridView[0, idx++].Value);

                nforceMsging.SystemParameters.setup.BCTden[0] = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.BCTden[1] = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.BCTden[2] = Convert.ToInt32(SetupGridView[0, idx++].Value);

                nforceMsging.SystemParameters.setup.BMCTnum = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.BMCTden = Convert.ToInt32(SetupGridView[0, idx++].Value);

                nforceMsging.SystemParameters.setup.CTFnum = Convert.ToInt32(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.CTFden = Convert.ToInt32(SetupGridView[0, idx++].Value);

                nforceMsging.SystemParameters.setup.vrSetpoint = Convert.ToUInt16(SetupGridView[0, idx++].Value);
                nforceMsging.SystemParameters.setup.mrPresCal = Convert.ToUInt16(SetupGridView[0, idx++].Value);

                //
                // there is no place to stor this value in the gui
                // assume it will be the same as the update packet value (1520786085)
                //
                nforceMsging.SystemParameters.setup.statsKey = 1520786085;

                //
                // handle locos with BCTs
                //
                for (i=0; i<6; i++)
                {
                    // Up to six optional rows fill setupStuff[0..5]. A row that fails the test
                    // leaves idx unchanged, so later iterations test that same row and the
                    // remaining slots keep their index values.
                    if ( SetupGridView[0, idx].Value != "")
                    {
                        nforceMsging.SystemParameters.setup.setupStuff[i] = Convert.ToUInt16(SetupGridView[0, idx++].Value);
                    }
                }


                byte[] myBuffer = new byte[NCORDER_REAL_TIME_UPDATE_INTERVAL];

                // The CRC is computed over the structure's serialized bytes after every field
                // above is set, so it has to stay the last step. It covers all bytes except the
                // final two, and UpdateParamTable makes the same calculation to check it.
                myBuffer = StructArray.StructToByteArray(nforceMsging.SystemParameters.setup);
                nforceMsging.SystemParameters.setup.crc = (UInt16)errCheck.Xmodem_crc(Marshal.SizeOf(nforceMsging.SystemParameters.setup) - 2, 0, myBuffer);

            }

            catch (Exception ex)
            {
                string sParmLabel = "";
                // Uses the header of the last row read, so the message names the field whose
                // conversion threw.
                sParmLabel = (string)SetupGridView.Rows[idx - 1].HeaderCell.Value;
                MessageBox.Show("Setup Entry Error\n\nField: " + sParmLabel, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            return true;

        }

        /// <summary>
        /// Copies the setup and status values received from the NFORCE into the UI. It first checks
        /// the setup CRC and statsKey. It then fills the info labels from SystemParameters.other
        /// and relabels the setup rows for the firmware version. Finally it clears the grid and
        /// writes the setup values back in the same row order that GetSetupTable reads. Wheel
        /// diameter is shown in mm as round(wheelDia * 25.4 / 10), so 400 gives 1016, or in inches
        /// as wheelDia / 10.0.
        /// </summary>
        private void UpdateParamTable()
        {
            UInt16 year;
            UInt16 month;
            UInt16 day;
            int idx = 0;
            byte[] abuff = new byte[5];
            byte[] bbuff = new byte[15];
            int stats_crc;
            byte[] myBuffer = new byte[NCORDER_REAL_TIME_UPDATE_INTERVAL];

            myBuffer = StructArray.StructToByteArray(nforceMsging.SystemParameters.setup);
            // This is the same CRC calculation as in GetSetupTable, done on the structure as
            // received, so it can be compared with setup.crc below.
            stats_crc = errCheck.Xmodem_crc(Marshal.SizeOf(nforceMsging.SystemParameters.setup) - 2, 0, myBuffer);
            // Builds the version label from fwKey: the high 16 bits as hex, then bits 8–15 as a
            // character, then the low byte as two-digit hex. For example, fwKey 0x0003410A gives
            // "NFORCE  820-03-A0a".
            groupBox17.Text = "NFORCE  820-0" +
                ((nforceMsging.SystemParameters.other.fwKey & 0xFFFF0000) >> 16).ToString("x") + "-" +
                (char)((nforceMsging.SystemParameters.other.fwKey & 0x0000FF00) >> 8) +
                ((nforceMsging.SystemParameters.other.fwKey & 0x000000FF)).ToString("x").PadLeft(2, '0');
            // Takes 8 characters starting just after "NFORCE" and its two spaces. With the example
            // above, that is "820-03-A".
            m_sNForceVersion = groupBox17.Text.Substring(8, 8);

            // gives the last 8 chars or the version number
            // update setup info based upone unit type
            m_lstNForce.Clear();
            // GetSetupRecords supplies one description and unit per row for this version. The unit
            // text in brackets is what the "(mm)" and "(L)" checks in both setup methods look for.
            m_lstNForce = GetSetupRecords(m_sNForceVersion);
            for (int sIndex = 0; sIndex < m_lstNForce.Count; sIndex++)
            {
                SetupGridView.Rows[sIndex].HeaderCell.Value = m_lstNForce[sIndex].sDesc + (m_lstNForce[sIndex].sUnit != "" ? (" (" + m_lstNForce[sIndex].sUnit + ")") : "");
            }

            // A stored CRC of 0x5AA5 is accepted even when it does not match. The key check runs
            // only when the CRC passes.
            if (stats_crc != nforceMsging.SystemParameters.setup.crc && nforceMsging.SystemParameters.setup.crc != 0x5AA5)
            {
                if (MessageBox.Show("CRC Error in Setup table, do you wish to use defaults", "Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    // If the user accepts defaults, the method returns here, so none of the labels
                    // or grid values below are refreshed.
                    button37_Click(null, null);
                    return;
                }
            }
            else if (nforceMsging.SystemParameters.setup.statsKey != 1520786085)
            {
                MessageBox.Show("Setup key mismatch, please re-save the setup table only to the NFORCE\nNote this is not the same as System Key\nthis warning is referring to setup parameters such as wheel diameter, PPR, etc", "Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Clears bit 15 of fuelReading, keeping only the lower 15 bits.
            nforceMsging.SystemParameters.setup.fuelReading &= 0x7FFF;




            // Blanks column 0 of every row first, so rows this method does not write end up empty.
            for (int i = 0; i < SetupGridView.RowCount; i++)
            {
                SetupGridView[0, idx++].Value = "";
            }

            for (int i = 0; i < nforceMsging.SystemParameters.setup.locoId.Length; i++)
            {
                // abuff is five bytes and bbuff fifteen. ASCII.GetString then turns the whole
                // buffer into a string, including any zero bytes after the ID text.
                abuff[i] = (byte)nforceMsging.SystemParameters.setup.locoId[i];
            }

            LocoIdLbl.Text = "Loco ID: " + System.Text.Encoding.ASCII.GetString(abuff);

            for (int i = 0; i < nforceMsging.SystemParameters.setup.customerId.Length; i++)
            {
                bbuff[i] = (byte)nforceMsging.SystemParameters.setup.customerId[i];
            }

            CustomerIdLbl.Text = "Customer ID: " + System.Text.Encoding.ASCII.GetString(bbuff);

            //
            // this is the date that the firmware install
            //
            year = (UInt16)(nforceMsging.SystemParameters.other.fwInstallDate / 10000);
            // fwInstallDate holds the year in the digits above the last four, then two digits for
            // the month and two for the day. For example, 1230405 gives year 123, month 4, day 5.
            month = (UInt16)((nforceMsging.SystemParameters.other.fwInstallDate - year * 10000) / 100);
            day = (UInt16)(nforceMsging.SystemParameters.other.fwInstallDate % 100);

            FwInstallDateLbl.Text = "FW Install Date: " + year.ToString() + "/" + month.ToString() + "/" + day.ToString();


            // The high serial word is split into thousands and remainder, so 12345 shows as
            // "12-345". The low word has its top bit masked off before printing.
            CpuSerialNumLbl.Text = "CPU Serial Number: " +
                (nforceMsging.SystemParameters.other.dspSerialNumHi / 1000).ToString() + "-" +
                (nforceMsging.SystemParameters.other.dspSerialNumHi  % 1000).ToString() + "-" +
                ((nforceMsging.SystemParameters.other.dspSerialNumLo & 0x7FFFFFFF)).ToString();

            // The PS version is bits 8–15 of psRevFwVer. The low byte is the firmware version
            // shown in PsFwVerLbl below.
            PsVerLbl.Text = "PS Version: " + ((nforceMsging.SystemParameters.other.psRevFwVer & 0xFF00) >> 8).ToString();

            //
            // system key
            //
            if ((nforceMsging.SystemParameters.other.status & 0x20) == 0x20)
            {
                // Status bit 0x20 is tested before the key bit 0x1, so while it is set the key
                // result is not shown and no mismatch warning appears.
                SystemKeyLbl.Text = "EEPROM BUSY";
                SystemKeyLbl.ForeColor = Color.Orange;
            }
            else if ((nforceMsging.SystemParameters.other.status & 0x1) == 0x1)
            {
                SystemKeyLbl.Text = "System Key OK";
                SystemKeyLbl.ForeColor = Color.Black;
            }
            else
            {
                SystemKeyLbl.Text = "System Key FAIL";
                SystemKeyLbl.ForeColor = Color.Red;
                MessageBox.Show("Stats setup key mismatch", "Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            switch (nforceMsging.SystemParameters.other.psRevFwVer & 0x000000ff)
            {
                default:
                    // The low byte of psRevFwVer picks the label text: 0 and 2 show "multi-mode",
                    // 4 shows "J1939", 6 shows "SCR", and any other value shows "unknown". The
                    // number itself is always appended.
                    switch (nforceMsging.SystemParameters.other.psRevFwVer & 0x000000ff)
                    {
                        case 0:
                            PsFwVerLbl.Text = "PS FW Version: multi-mode " + (nforceMsging.SystemParameters.other.psRevFwVer & 0x000000ff).ToString();
                            break;
                        case 2:
                            PsFwVerLbl.Text = "PS FW Version: multi-mode " + (nforceMsging.SystemParameters.other.psRevFwVer & 0x000000ff).ToString();
                            break;
                        case 4:
                            PsFwVerLbl.Text = "PS FW Version: J1939 " + (nforceMsging.SystemParameters.other.psRevFwVer & 0x000000ff).ToString();
                            break;
                        case 6:
                            PsFwVerLbl.Text = "PS FW Version: SCR " + (nforceMsging.SystemParameters.other.psRevFwVer & 0x000000ff).ToString();
                            break;
                        default:
                            PsFwVerLbl.Text = "PS FW Version: unknown " + (nforceMsging.SystemParameters.other.psRevFwVer & 0x000000ff).ToString();
                            break;
                    }
                    break;
            }

            //
            // idle limit
            //
            if ((nforceMsging.SystemParameters.other.status & 0x4) == 0x4)
            {
                // Status bit 0x4 hides the AESS grid. GetStatsTable tests the same bit and skips
                // reading that grid while it is set.
                IdleLimitLbl.Text = "Idle Limit Disabled";
                AessGridView.Visible = false;
            }
            else
            {
                IdleLimitLbl.Text = "Idle Limit Enabled";
                AessGridView.Visible = true;
            }
            // The label above the AESS grid follows the grid's visibility.
            label153.Visible = AessGridView.Visible;



            //
            // imperial or metric
            //
            if ((nforceMsging.SystemParameters.other.status & 0x8) == 0x8)
            {
                // The same bit 0x8 makes GetStatsTable treat distances as already in miles.
                UnitsLbl.Text = "Imperial";
            }
            else
            {
                UnitsLbl.Text = "Metric";
            }


            idx = 0;
            //
            // update old firmware with new fuel offset
            //
            if (nforceMsging.SystemParameters.other.ngaugeOffset == 21845)
            {
                // The offset is set to zero in the shared structure itself, so a later
                // GetSetupTable saves 0 unless the user changes the row.
                nforceMsging.SystemParameters.other.ngaugeOffset = 0;
            }

            // Writing starts again at row 0 because idx was used by the clearing loop above.
            SetupGridView[0, idx++].Value = System.Text.Encoding.ASCII.GetString(abuff);
            SetupGridView[0, idx++].Value = System.Text.Encoding.ASCII.GetString(bbuff);

            //
            // wheel size
            //
            if (SetupGridView.Rows[idx].HeaderCell.Value.ToString().Contains("(mm)"))
            {
                // setup is 10th inch so convert to mm
                SetupGridView[0, idx++].Value = (int)Math.Round((double)(nforceMsging.SystemParameters.setup.wheelDia * 25.4f / (10)));
            }
            else
            {
                // setup is 10th inch
                SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.wheelDia / 10.0;
            }
            
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.pprIn;
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.pprOut;
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.LdmOffsetAdj;
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.LdmGainAdj;

            //
            // handle relay capable NForces
            //
            if (m_bUsePercentageBasedFuel)
            {
                // Percentage mode shows tenths of a percent with one decimal place, so 125
                // displays as "12.5".
                SetupGridView[0, idx++].Value = ((nforceMsging.SystemParameters.other.ngaugeOffset / (10.0f))).ToString("0.0");
            }

            else
            {
                // The stored gallons are converted to liters when the row header says "(L)". For
                // example, 26 gives round(98.41) = 98. This is the reverse of the division in
                // GetSetupTable.
                if (SetupGridView.Rows[idx].HeaderCell.Value.ToString().Contains("(L)"))
                {
                    // fuel store in gallons convert to liters
                    SetupGridView[0, idx++].Value = (int)Math.Round((double)(nforceMsging.SystemParameters.other.ngaugeOffset * 3.785f));
                }
                else
                {
                    SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.other.ngaugeOffset;
                }
            }



            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.crankLimit;

            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.MGCTnum;
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.MGCTden;

            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BCTnum[0];
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BCTnum[1];
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BCTnum[2];

            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BCTden[0];
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BCTden[1];
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BCTden[2];

            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BMCTnum;
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.BMCTden;

            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.CTFnum;
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.CTFden;

            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.vrSetpoint;
            SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.mrPresCal;            
            for (int i = 0; i < 6; i++)
            {
                // All six setupStuff slots are written into the grid, including ones that still
                // hold their default index values.
                SetupGridView[0, idx++].Value = nforceMsging.SystemParameters.setup.setupStuff[i];
            }
        }

        /// <summary>
        /// Reads the three stats grids into SystemStats in a fixed row order. Hour entries are
        /// multiplied by 60 to give minutes. A field whose top bit is already set is not
        /// overwritten, and it uses up no grid row, so the grid layout has to leave out those rows
        /// in the same way. The box variable records which grid is being read, so a conversion
        /// failure can name the table and row. Returns false after the message box, with the fields
        /// read so far already changed.
        /// </summary>
        private bool GetStatsTable()
        {
            int idx = 0;
            int box = 0;

            try
            {



                // Hours entered become minutes, so 12 in the grid is stored as 720.
                nforceMsging.SystemStats.engStats[0].lifeIdleParkedMins = Convert.ToUInt32(StatsGridView[0, idx++].Value) * 60;
                nforceMsging.SystemStats.engStats[0].lifeIdleWorkingMins = Convert.ToUInt32(StatsGridView[0, idx++].Value) * 60;
                nforceMsging.SystemStats.lifeIsolatedMins = Convert.ToUInt32(StatsGridView[0, idx++].Value) * 60;
                for (int i = 0; i < 10; i++)
                {
                    // Throttle slot 1 has no grid row and keeps its current value. The other nine
                    // slots each take the next row.
                    if (i != 1)
                    {
                        nforceMsging.SystemStats.engStats[0].lifeThrottleMins[i] = Convert.ToUInt32(StatsGridView[0, idx++].Value) * 60;
                    }
                }
                // A fan time with bit 31 set is left as it is, and the next fan reads from the
                // same row.
                if ((nforceMsging.SystemStats.lifeFanTime[0] & 0x80000000) == 0)
                {
                    nforceMsging.SystemStats.lifeFanTime[0] = Convert.ToUInt32(StatsGridView[0, idx++].Value) * 60;
                }
                if ((nforceMsging.SystemStats.lifeFanTime[1] & 0x80000000) == 0)
                {
                    nforceMsging.SystemStats.lifeFanTime[1] = Convert.ToUInt32(StatsGridView[0, idx++].Value) * 60;
                }
                if ((nforceMsging.SystemStats.lifeFanTime[2] & 0x80000000) == 0)
                {
                    nforceMsging.SystemStats.lifeFanTime[2] = Convert.ToUInt32(StatsGridView[0, idx++].Value) * 60;
                }
                bool bKmUnit = true;
                // Status bit 0x8 (imperial) turns off the km-to-mile conversion. Otherwise
                // 160.9344 km becomes 100 miles. Convert.ToUInt32 rounds the result to the nearest
                // integer.
                if ((nforceMsging.SystemParameters.other.status & 0x8) == 0x8)
                {
                    bKmUnit = false;
                }
                nforceMsging.SystemStats.lifeDistanceForward = Convert.ToUInt32(bKmUnit ? Convert.ToDouble(StatsGridView[0, idx++].Value) / 1.609344 : Convert.ToDouble(StatsGridView[0, idx++].Value));
                nforceMsging.SystemStats.lifeDistanceReverse = Convert.ToUInt32(bKmUnit ? Convert.ToDouble(StatsGridView[0, idx++].Value) / 1.609344 : Convert.ToDouble(StatsGridView[0, idx++].Value));
                nforceMsging.SystemStats.lifeDistanceNeutral = Convert.ToUInt32(bKmUnit ? Convert.ToDouble(StatsGridView[0, idx++].Value) / 1.609344 : Convert.ToDouble(StatsGridView[0, idx++].Value));
                // The kWh values are copied without conversion.
                nforceMsging.SystemStats.shortParallelKWH = Convert.ToUInt32(StatsGridView[0, idx++].Value);
                nforceMsging.SystemStats.lifeParallelKWH = Convert.ToUInt32(StatsGridView[0, idx++].Value);
                nforceMsging.SystemStats.lifeTractionKWH = Convert.ToUInt32(StatsGridView[0, idx++].Value);

                idx = 0;
                // Row numbering restarts for EngStatsGridView. box = 1 makes a failure below be
                // reported against that grid.
                box = 1;
                // With status bit 0x10 set, the grid holds up to 15 rows for each of three
                // engines, each row skipped if that field's top bit is set. Otherwise it holds
                // only the running and shutdown hours for engine 0, and those two are written even
                // if their top bit is set.
                if ((nforceMsging.SystemParameters.other.status & 0x10) == 0x10)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if ((nforceMsging.SystemStats.engStats[i].lifeEngRunningMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEngRunningMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEngShutDownMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEngShutDownMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng800RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng800RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng900RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng900RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1000RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1000RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1100RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1100RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1200RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1200RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1300RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1300RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1400RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1400RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1500RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1500RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1600RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1600RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1700RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1700RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1800RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1800RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng1900RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng1900RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                        if ((nforceMsging.SystemStats.engStats[i].lifeEng2000RpmMins & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.engStats[i].lifeEng2000RpmMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                        }
                    }
                }
                else
                {
                    nforceMsging.SystemStats.engStats[0].lifeEngRunningMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                    nforceMsging.SystemStats.engStats[0].lifeEngShutDownMins = Convert.ToUInt32(EngStatsGridView[0, idx++].Value) * 60;
                }

                idx = 0;
                // box = 2 means a failure from here on is reported against AessGridView.
                box = 2;
                //
                // idle limit
                //
                if ((nforceMsging.SystemParameters.other.status & 0x4) == 0x0)
                {
                    // The AESS values are read only when idle limiting is enabled, which is the
                    // case when the grid is visible.
                    nforceMsging.SystemStats.lifeIdleLimitShutDownMins = Convert.ToUInt32(AessGridView[0, idx++].Value) * 60;
                    for (int i = 0; i < 10; i++)
                    {
                        // Restart counts are 16-bit, so bit 15 marks a count to keep. The shutdown
                        // minutes below use bit 31. Neither value is multiplied by 60 unless it is
                        // a time.
                        if ((nforceMsging.SystemStats.lifeNlimitRestartCounts[i] & 0x8000) == 0)
                        {
                            nforceMsging.SystemStats.lifeNlimitRestartCounts[i] = Convert.ToUInt16(AessGridView[0, idx++].Value);
                        }
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        if ((nforceMsging.SystemStats.lifeShutdownMins[i] & 0x80000000) == 0)
                        {
                            nforceMsging.SystemStats.lifeShutdownMins[i] = Convert.ToUInt32(AessGridView[0, idx++].Value) * 60;
                        }
                    }
                }


                return true;
            }

            catch (Exception ex)
            {
                string sGroupName = "";
                string sParmLabel = "";
                // box picks the grid and its group label. Every grid read uses idx++, so idx - 1
                // is the row whose conversion threw.
                if (box == 0)
                {
                    sGroupName = label152.Text;
                    sParmLabel = (string)StatsGridView.Rows[idx - 1].HeaderCell.Value;
                }
                else if (box == 1)
                {
                    sGroupName = label154.Text;
                    sParmLabel = (string)EngStatsGridView.Rows[idx - 1].HeaderCell.Value;
                }
                else
                {
                    sGroupName = label153.Text;
                    sParmLabel = (string)AessGridView.Rows[idx - 1].HeaderCell.Value;
                }
                MessageBox.Show("Statistics Entry Error\n\nTable: " + sGroupName + "\nField: " + sParmLabel, "Stats Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

 
    }
}
