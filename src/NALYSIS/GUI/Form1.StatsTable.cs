/*
 * Moves lifetime statistics between the shared nforceMsging.SystemStats record and three grids:
 * UpdateStatsTable fills StatsGridView, EngStatsGridView and AessGridView, and GetStatsTable reads
 * the edited values back into the record. Stored counters are in minutes and shown in whole hours,
 * and distances may be shown scaled by 1.609344, so each direction undoes the other's conversion.
 * Which rows exist depends on the status bits in SystemParameters.other.status and on per-field
 * flag bits, and both methods apply the same rules in the same order. GetStatsTable relies on the
 * row layout that the last UpdateStatsTable call produced, so the status bits must not change
 * between the two calls. In the new layout, each method computes an XMODEM CRC over the serialized
 * record.
 */
using System;
using System.Windows.Forms;
using NforceMsging;
using STRUCTARRAY;
using ERRORCHECK;
using System.Management;
using System.Runtime.InteropServices;

namespace NALYSIS.GUI {
    public partial class Form1 : Form {
        /// <summary>
        /// Writes every editable grid value back into nforceMsging.SystemStats, table by table, and
        /// returns true on success. If any cell fails to convert, it shows a message that names the
        /// table and row, then returns false. Fields converted before the failure keep their new
        /// values, and the crc is not recomputed in that case. When bNewMethod_ is true, the crc
        /// field is recomputed after every field has been written.
        /// </summary>
        bool GetStatsTable(bool bNewMethod_) {
            byte[] rep = new byte[50];
            // ctr is the row index into the grid currently being read, and curTab (0, 1 or 2)
            // records which of the three grids that is.
            int ctr = 0;
            int curTab = 0;

            try {
                // Each table is read in the same row order, with the same skip rules, that
                // UpdateStatsTable uses to fill it. The row counter only advances for rows that
                // exist, so both methods must change together.
                nforceMsging.SystemStats.engStats[0].lifeIdleParkedMins = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                // Hours are turned back into minutes, so any remainder minutes are lost on a
                // load-and-save round trip. For example, 179 stored minutes show as 2 and are
                // saved back as 120.
                nforceMsging.SystemStats.engStats[0].lifeIdleWorkingMins = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                nforceMsging.SystemStats.lifeIsolatedMins = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                // Throttle index 1 has no grid row, here or in UpdateStatsTable, so it keeps its
                // stored value.
                for (int i = 0; i < 10; i++) {
                    // Indices 0 and 2 to 9 take nine rows. With the three rows above, the first
                    // fan row is therefore row 12.
                    if (i != 1)
                        nforceMsging.SystemStats.engStats[0].lifeThrottleMins[i] = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                }
                // A field with bit 31 set has no grid row. It is neither read from the grid nor
                // overwritten, so the flag survives the save.
                if ((nforceMsging.SystemStats.lifeFanTime[0] & 0x80000000) == 0)
                    nforceMsging.SystemStats.lifeFanTime[0] = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                // When lifeFanTime[0] is flagged, its row is absent, so lifeFanTime[1] reads row
                // 12 instead of row 13.
                if ((nforceMsging.SystemStats.lifeFanTime[1] & 0x80000000) == 0)
                    nforceMsging.SystemStats.lifeFanTime[1] = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                if ((nforceMsging.SystemStats.lifeFanTime[2] & 0x80000000) == 0)
                    nforceMsging.SystemStats.lifeFanTime[2] = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                if ((nforceMsging.SystemStats.lifeFanTime[3] & 0x80000000) == 0)
                    nforceMsging.SystemStats.lifeFanTime[3] = Convert.ToUInt32(StatsGridView[0, ctr++].Value) * 60;
                // Status bit 8 means distances are used as entered. Otherwise the grid shows the
                // stored value times 1.609344, and dividing here undoes that.
                Boolean bMiles = true;
                // Only bit 8 is tested, so other status bits do not affect the distance
                // conversion.
                if ((nforceMsging.SystemParameters.other.status & 8) == 8)
                    bMiles = false;
                double dtemp;
                // Convert.ToUInt32 rounds to the nearest whole number. For example, a shown
                // 160.9344 becomes 100 and 161 becomes 100.04, which is stored as 100. A negative
                // or too-large entry throws.
                dtemp = bMiles ? Convert.ToDouble(StatsGridView[0, ctr++].Value) / 1.609344 : Convert.ToDouble(StatsGridView[0, ctr++].Value);
                nforceMsging.SystemStats.lifeDistanceForward = Convert.ToUInt32(dtemp);
                // In each of these ternaries only one branch runs, so ctr advances exactly once
                // per distance row in either unit.
                dtemp = bMiles ? Convert.ToDouble(StatsGridView[0, ctr++].Value) / 1.609344 : Convert.ToDouble(StatsGridView[0, ctr++].Value);
                nforceMsging.SystemStats.lifeDistanceReverse = Convert.ToUInt32(dtemp);
                dtemp = bMiles ? Convert.ToDouble(StatsGridView[0, ctr++].Value) / 1.609344 : Convert.ToDouble(StatsGridView[0, ctr++].Value);
                nforceMsging.SystemStats.lifeDistanceNeutral = Convert.ToUInt32(dtemp);
                // The kWh values are stored as entered, with no scaling by 60 and no unit
                // conversion.
                if ((nforceMsging.SystemStats.shortParallelKWH & 0x80000000) == 0)
                    nforceMsging.SystemStats.shortParallelKWH = Convert.ToUInt32(StatsGridView[0, ctr++].Value);
                if ((nforceMsging.SystemStats.lifeParallelKWH & 0x80000000) == 0)
                    nforceMsging.SystemStats.lifeParallelKWH = Convert.ToUInt32(StatsGridView[0, ctr++].Value);
                if ((nforceMsging.SystemStats.lifeTractionKWH & 0x80000000) == 0)
                    nforceMsging.SystemStats.lifeTractionKWH = Convert.ToUInt32(StatsGridView[0, ctr++].Value);

                // curTab and ctr are reset per table so the catch block can name the table and row
                // that failed to convert.
                ctr = 0;
                // From here a failure is reported against EngStatsGridView rather than
                // StatsGridView.
                curTab = 1;
                // Status bit 0x10 selects three engines with full RPM-band rows. Otherwise only
                // engine 0's running and shutdown rows exist.
                if ((nforceMsging.SystemParameters.other.status & 0x10) == 0x10) {
                    // Each engine has fifteen possible rows: running, shutdown and thirteen RPM
                    // bands from 800 to 2000 in steps of 100. With no flags set, engine 1
                    // therefore starts at row 15 and engine 2 at row 30, for at most 45 rows.
                    for (int z = 0; z < 3; z++) {
                        if ((nforceMsging.SystemStats.engStats[z].lifeEngRunningMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEngRunningMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEngShutDownMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEngShutDownMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng800RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng800RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng900RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng900RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1000RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1000RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1100RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1100RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1200RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1200RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1300RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1300RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1400RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1400RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1500RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1500RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1600RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1600RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1700RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1700RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1800RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1800RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng1900RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng1900RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                        if ((nforceMsging.SystemStats.engStats[z].lifeEng2000RpmMins & 0x80000000) == 0)
                            nforceMsging.SystemStats.engStats[z].lifeEng2000RpmMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                    }
                } else {
                    // In the single-engine layout, these two fields have no flag check, so both
                    // rows are always read.
                    nforceMsging.SystemStats.engStats[0].lifeEngRunningMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                    nforceMsging.SystemStats.engStats[0].lifeEngShutDownMins = Convert.ToUInt32(EngStatsGridView[0, ctr++].Value) * 60;
                }

                ctr = 0;
                //LifeIdleLimitShutDown
                curTab = 2;
                // When status bit 4 is set, the idle-shutdown table shows "NA" and nothing is read
                // from it.
                if ((nforceMsging.SystemParameters.other.status & 4) == 0) {
                    // The idle-limit value is always row 0 of this table. It is followed by up to
                    // ten restart counts and up to ten shutdown times, for at most 21 rows.
                    nforceMsging.SystemStats.lifeIdleLimitShutDownMins = Convert.ToUInt32(AessGridView[0, ctr++].Value) * 60;
                    for (int i = 0; i < 10; i++) {
                        // The restart counts are 16-bit, so their "no row" flag is bit 15 rather
                        // than bit 31.
                        if ((nforceMsging.SystemStats.lifeNlimitRestartCounts[i] & 0x8000) == 0)
                            nforceMsging.SystemStats.lifeNlimitRestartCounts[i] = Convert.ToUInt16(AessGridView[0, ctr++].Value);
                    }

                    // Unlike the restart counts just above, these shutdown times are shown in
                    // hours, so they are multiplied back to minutes.
                    for (int i = 0; i < 10; i++) {
                        if ((nforceMsging.SystemStats.lifeShutdownMins[i] & 0x80000000) == 0)
                            nforceMsging.SystemStats.lifeShutdownMins[i] = Convert.ToUInt32(AessGridView[0, ctr++].Value) * 60;
                    }
                }

                byte[] struct_array = new byte[1000];
                // The CRC covers the struct serialized with 16-bit words swapped, minus its last
                // two bytes. It is computed only after every edited field is written, because any
                // later change would make it stale.
                if (bNewMethod_) {
                    struct_array = StructArray.StructToByteArray(nforceMsging.SystemStats);
                    struct_array = StructArray.SwapByteArray16(struct_array);
                    // The length argument leaves out the final two bytes, which hold the crc
                    // itself, and the CRC starts from 0xFFFF. For a record of N bytes, bytes 0 to
                    // N-3 of the swapped array are covered.
                    int ledc_CRC = errCheck.Xmodem_crc(Marshal.SizeOf(nforceMsging.SystemStats) - 2, 0xFFFF, struct_array);
                    // The cast keeps the low 16 bits of the returned int as the stored check
                    // value.
                    nforceMsging.SystemStats.crc = (ushort)ledc_CRC;
                }
                return true;
            }
            catch (Exception ex) {
                // ctr has already been incremented by the indexer before the conversion runs, so
                // ctr - 1 is the row whose value failed.
                string s_tab = "";
                string textboxname = "";
                // curTab selects both the label whose text names the table and the grid whose row
                // header names the field.
                if (curTab == 0) {
                    s_tab = label152.Text;
                    textboxname = (string)StatsGridView.Rows[ctr - 1].HeaderCell.Value;
                }
                else if (curTab == 1) {
                    s_tab = label154.Text;
                    textboxname = (string)EngStatsGridView.Rows[ctr - 1].HeaderCell.Value;
                }
                else {
                    s_tab = label153.Text;
                    textboxname = (string)AessGridView.Rows[ctr - 1].HeaderCell.Value;
                }
                // ex.Message is appended after the row header, so the user sees the conversion
                // error, such as a format or overflow message, next to the field name.
                MessageBox.Show("Statistics Entry Error\n\nTable: " + s_tab + "\nField: " + textboxname + " " + ex.Message,
                     "Stats Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // No rollback is done here. SystemStats keeps the fields written before the
                // failing row, and the caller decides whether to save.
                return false;
            }
        }

        /// <summary>
        /// This fills the three grids from SystemStats. It returns false on a CRC mismatch, and
        /// also when the stats are found erased, in which case the grids are cleared.
        /// </summary>
        bool UpdateStatsTable(bool bEEPROMDone_, bool bEEPROMNewMethod_ = false) {
            // ctr plays the same role as in GetStatsTable, but it counts rows being written. After
            // each table it also marks where the blanking of unused rows begins.
            int ctr = 0, i;

            // bRet becomes false only when the CRC check fails and the user declines the defaults.
            // In that case the grids are still filled from the stored values.
            Boolean bRet = true;
            // In the old layout, the fields are copied one by one from SystemStatsV0 into
            // SystemStats, so the rest of this method and GetStatsTable only deal with
            // SystemStats.
            if (!bEEPROMNewMethod_) {
                // The crc field is not among the copied fields. This does not matter in the old
                // layout, because only the new layout checks the CRC.
                for (int j = 0; j < 3; j++)
                    nforceMsging.SystemStats.engStats[j] = nforceMsging.SystemStatsV0.engStats[j];
                for (int j = 0; j < 10; j++)
                    nforceMsging.SystemStats.lifeNlimitRestartCounts[j] = nforceMsging.SystemStatsV0.lifeNlimitRestartCounts[j];
                for (int j = 0; j < 10; j++)
                    nforceMsging.SystemStats.lifeShutdownMins[j] = nforceMsging.SystemStatsV0.lifeShutdownMins[j];
                nforceMsging.SystemStats.lifeIdleLimitShutDownMins = nforceMsging.SystemStatsV0.lifeIdleLimitShutDownMins;
                nforceMsging.SystemStats.lifeIsolatedMins = nforceMsging.SystemStatsV0.lifeIsolatedMins;
                nforceMsging.SystemStats.shortDistanceForward = nforceMsging.SystemStatsV0.shortDistanceForward;
                nforceMsging.SystemStats.shortDistanceReverse = nforceMsging.SystemStatsV0.shortDistanceReverse;
                nforceMsging.SystemStats.shortDistanceNeutral = nforceMsging.SystemStatsV0.shortDistanceNeutral;
                nforceMsging.SystemStats.bytAlignmentSpare1 = nforceMsging.SystemStatsV0.bytAlignmentSpare1;
                nforceMsging.SystemStats.lifeDistanceForward = nforceMsging.SystemStatsV0.lifeDistanceForward;
                nforceMsging.SystemStats.lifeDistanceReverse = nforceMsging.SystemStatsV0.lifeDistanceReverse;
                nforceMsging.SystemStats.lifeDistanceNeutral = nforceMsging.SystemStatsV0.lifeDistanceNeutral;
                nforceMsging.SystemStats.shortParallelKWH = nforceMsging.SystemStatsV0.shortParallelKWH;
                nforceMsging.SystemStats.shortN8ParallelMinPower = nforceMsging.SystemStatsV0.shortN8ParallelMinPower;
                nforceMsging.SystemStats.shortN8ParallelMaxPower = nforceMsging.SystemStatsV0.shortN8ParallelMaxPower;
                nforceMsging.SystemStats.lifeParallelKWH = nforceMsging.SystemStatsV0.lifeParallelKWH;
                nforceMsging.SystemStats.lifeN8ParallelMinPower = nforceMsging.SystemStatsV0.lifeN8ParallelMinPower;
                nforceMsging.SystemStats.lifeN8ParallelMaxPower = nforceMsging.SystemStatsV0.lifeN8ParallelMaxPower;
                nforceMsging.SystemStats.shortTractionKWH = nforceMsging.SystemStatsV0.shortTractionKWH;
                nforceMsging.SystemStats.lifeTractionKWH = nforceMsging.SystemStatsV0.lifeTractionKWH;
                for (int j = 0; j < 4; j++)
                    nforceMsging.SystemStats.lifeFanTime[j] = nforceMsging.SystemStatsV0.lifeFanTime[j];
                for (int j = 0; j < 4; j++)
                    nforceMsging.SystemStats.lifeFanTimeHi[j] = nforceMsging.SystemStatsV0.lifeFanTimeHi[j];
                nforceMsging.SystemStats.moduleRunTime = nforceMsging.SystemStatsV0.moduleRunTime;
                for (int j = 0; j < 20; j++)
                    nforceMsging.SystemStats.spare[j] = nforceMsging.SystemStatsV0.spare[j];
            }

            // The grids are initialised before any value is written, so the row indexes below
            // refer to the fresh rows.
            InitStatsGrid(false);
            InitEngStatsGrid(false);
            InitAessGrid(false);
            byte[] struct_array = new byte[1000];
            int ledc_CRC = 0;
            // This is the same CRC as in GetStatsTable: the 16-bit-swapped bytes, excluding the
            // trailing two-byte crc field.
            if (bEEPROMNewMethod_) {
                // The CRC is computed whenever the new layout is used, but it is compared only
                // when bEEPROMDone_ is also true.
                struct_array = StructArray.StructToByteArray(nforceMsging.SystemStats);
                struct_array = StructArray.SwapByteArray16(struct_array);
                ledc_CRC = errCheck.Xmodem_crc(Marshal.SizeOf(nforceMsging.SystemStats) - 2, 0xFFFF, struct_array);
            }
            // When bEEPROMDone_ is false, neither the CRC check nor the erase check runs, and the
            // grids show whatever SystemStats currently holds.
            if (bEEPROMDone_) {
                if (bEEPROMNewMethod_) {
                    // A stored crc of 0x5AAD is accepted even when it differs from the computed
                    // value.
                    if ((ledc_CRC != nforceMsging.SystemStats.crc) && (nforceMsging.SystemStats.crc != 0x5AAD)) {
                        // A mismatch alone does not stop the fill. Only a Yes answer below returns
                        // early.
                        bRet = false;
                        string strTemp = "CRC Error in Stats table.";
                        if (MessageBox.Show(strTemp + " Calculated = " + ledc_CRC + " but Actual = " + nforceMsging.SystemStats.crc +
                            ". Do you wish to use defaults?", "Stats",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) {
                            // On Yes, the clear handler runs and the method returns before any
                            // stored value is written into the grids.
                            ClearStatsBtn_Click(null, null);
                            return false;
                        }
                    }
                }
                else {
                    // In the old layout, a first throttle counter of 0x7FFFFFFF or 0xFFFFFFFF is
                    // taken to mean the statistics are erased.
                    if ((nforceMsging.SystemStats.engStats[0].lifeThrottleMins[0] == 0x7FFFFFFF) || (nforceMsging.SystemStats.engStats[0].lifeThrottleMins[0] == 0xFFFFFFFF)) {
                        MessageBox.Show("Statistics are erased. Setting all statistics in the tables to zero.\nUpdate the values and click the Set Data button.",
                            "Statistics",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //call this function to clear out the textbox values.
                        ClearStatsBtn_Click(null, null);
                        return false;
                    }
                }
            }
            // Integer division truncates to whole hours. For example, 179 minutes shows as 2.
            StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[0].lifeIdleParkedMins / 60;
            StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[0].lifeIdleWorkingMins / 60;
            StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeIsolatedMins / 60;
            // This is the same loop and the same skip of index 1 as in GetStatsTable, so both
            // methods see nine throttle rows.
            for (i = 0; i < 10; i++) {
                if (i != 1)
                    StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[0].lifeThrottleMins[i] / 60;
            }
            // A fan field with bit 31 set gets no row, and the following fan field moves up into
            // its place.
            if ((nforceMsging.SystemStats.lifeFanTime[0] & 0x80000000) == 0)
                StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeFanTime[0] / 60;
            if ((nforceMsging.SystemStats.lifeFanTime[1] & 0x80000000) == 0)
                StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeFanTime[1] / 60;
            if ((nforceMsging.SystemStats.lifeFanTime[2] & 0x80000000) == 0)
                StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeFanTime[2] / 60;
            if ((nforceMsging.SystemStats.lifeFanTime[3] & 0x80000000) == 0)
                StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeFanTime[3] / 60;

            Boolean bMiles = true;
            // This must test the same bit as GetStatsTable, or values would be divided on save
            // without having been multiplied on display, or the other way round.
            if ((nforceMsging.SystemParameters.other.status & 8) == 8)
                bMiles = false;
            // The conversion here must stay the inverse of the one in GetStatsTable. For example,
            // a stored 100 shows as 160.9344.
            StatsGridView[0, ctr++].Value = bMiles ? nforceMsging.SystemStats.lifeDistanceForward * 1.609344 : nforceMsging.SystemStats.lifeDistanceForward;
            StatsGridView[0, ctr++].Value = bMiles ? nforceMsging.SystemStats.lifeDistanceReverse * 1.609344 : nforceMsging.SystemStats.lifeDistanceReverse;
            StatsGridView[0, ctr++].Value = bMiles ? nforceMsging.SystemStats.lifeDistanceNeutral * 1.609344 : nforceMsging.SystemStats.lifeDistanceNeutral;
            // The kWh counters are shown raw, in line with GetStatsTable storing them without
            // scaling.
            if ((nforceMsging.SystemStats.shortParallelKWH & 0x80000000) == 0)
                StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.shortParallelKWH;
            if ((nforceMsging.SystemStats.lifeParallelKWH & 0x80000000) == 0)
                StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeParallelKWH;
            if ((nforceMsging.SystemStats.lifeTractionKWH & 0x80000000) == 0)
                StatsGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeTractionKWH;

            // Rows past the last filled one are blanked, so values from an earlier load do not
            // linger.
            for (i = ctr; i < StatsGridView.RowCount; i++)
                StatsGridView[0, i].Value = "";

            // Each grid's rows are counted from zero, separately from the previous table.
            ctr = 0;
            // In the three-engine layout, each of the fifteen per-engine fields is skipped when
            // its bit 31 is set. The remaining rows are packed together in engine order.
            if ((nforceMsging.SystemParameters.other.status & 0x10) == 0x10) {
                for (int z = 0; z < 3; z++) {
                    if ((nforceMsging.SystemStats.engStats[z].lifeEngRunningMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEngRunningMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEngShutDownMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEngShutDownMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng800RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng800RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng900RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng900RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1000RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1000RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1100RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1100RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1200RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1200RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1300RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1300RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1400RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1400RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1500RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1500RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1600RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1600RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1700RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1700RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1800RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1800RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng1900RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng1900RpmMins / 60;
                    if ((nforceMsging.SystemStats.engStats[z].lifeEng2000RpmMins & 0x80000000) == 0)
                        EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[z].lifeEng2000RpmMins / 60;
                }
            } else {
                // In the single-engine layout, only these two rows are filled. Every later row is
                // blanked by the loop that follows.
                EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[0].lifeEngRunningMins / 60;
                EngStatsGridView[0, ctr++].Value = nforceMsging.SystemStats.engStats[0].lifeEngShutDownMins / 60;
            }
            // Blanking starts at the first unused row. For example, in the single-engine layout it
            // starts at row 2.
            for (i = ctr; i < EngStatsGridView.RowCount; i++)
                EngStatsGridView[0, i].Value = "";

            ctr = 0;
            // The row counter ends at RowCount here, so the blanking loop below does nothing when
            // status bit 4 is set.
            if ((nforceMsging.SystemParameters.other.status & 4) == 4) {
                // Every row of this grid, including any that would otherwise stay unused, shows
                // "NA" in this layout.
                for (ctr = 0; ctr < AessGridView.RowCount; ctr++)
                    AessGridView[0, ctr].Value = "NA";
            } else {
                // This guard lets an empty idle-shutdown grid skip the fill without an index
                // error.
                if (AessGridView.Rows.Count > 0) {
                    // The idle-limit time is shown in whole hours, like the other minute counters.
                    AessGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeIdleLimitShutDownMins / 60;
                    for (i = 0; i < 10; i++) {
                        // Restart counts are plain counts, so they are shown without dividing by
                        // 60, and flagged entries take no row.
                        if ((nforceMsging.SystemStats.lifeNlimitRestartCounts[i] & 0x8000) == 0)
                            AessGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeNlimitRestartCounts[i];
                    }
                    for (i = 0; i < 10; i++) {
                        if ((nforceMsging.SystemStats.lifeShutdownMins[i] & 0x80000000) == 0)
                            AessGridView[0, ctr++].Value = nforceMsging.SystemStats.lifeShutdownMins[i] / 60;
                    }
                }
            }
            // In the normal layout, this clears the rows after the last shutdown time that was
            // filled. With an empty grid, ctr stays 0 and the loop does not run.
            for (i = ctr; i < AessGridView.RowCount; i++)
                AessGridView[0, i].Value = "";

            // true means the grids hold the stored statistics: either the CRC matched, the stored
            // crc was the accepted value, or no check ran.
            return bRet;
        }

        private void ClearStatsBtn_Click_1(object sender, EventArgs e) {
        }
    }
}
