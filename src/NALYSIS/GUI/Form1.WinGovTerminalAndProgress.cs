/*
 * Form1 helpers that move governor and actuator data between the shared Actuator and nforceMsging
 * state and the WinForms controls. They fill the tuning and engine-configuration fields, lock or
 * unlock them, and redraw the live status boxes, input lights and real-time graph. They also parse
 * VT100 cursor-positioning text into the RealTimeItems line list that realTimeListBox shows. The
 * rest manages transfers: SetDownloadRange sizes a flash-log download, ClearProgressInfo and
 * InitProgressInfo reset counters and switch DownloadTimer on, and StopProgressInfo,
 * CancelProgressInfo and CloseProgressInfo switch it off and zero SerialMsgType. Finished captures
 * are written to disk by DumpNCorderToFile and converted to CSV by DumpActuatorLogToFile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Gigasoft.ProEssentials;


namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        #region local methods

        /// <summary>
        /// Copies each load-regulator tuning value from actuatorConfig.m_lrConfig into its text box
        /// using ToString with no format string, unlike the fixed "0.0" formats used for engine
        /// configuration.
        /// </summary>
        private void PopulateLRFields(NALYSIS.DataAccessLayer.cActuatorConfig actuatorConfig)
        {
            //Load Reg Tuning

                textBoxLRConstantDown.Text = actuatorConfig.m_lrConfig.fConstant_Down.ToString();
                textBoxLRConstantUp.Text = actuatorConfig.m_lrConfig.fConstant_Up.ToString();
                textBoxLRConstantUpLowNotch.Text = actuatorConfig.m_lrConfig.fConstant_Up_Low_Notch.ToString();
                textBoxLRMaxRateDown.Text = actuatorConfig.m_lrConfig.fMax_Rate_Down.ToString();
                textBoxLRMaxRateUp.Text = actuatorConfig.m_lrConfig.fMax_Rate_Up.ToString();
                textBoxLRMaxRateUpLowNotch.Text = actuatorConfig.m_lrConfig.fMax_Rate_Up_Low_Notch.ToString();
                textBoxLRMaxRateUpLowLR.Text = actuatorConfig.m_lrConfig.fMax_Rate_Up_Low_LR.ToString();
                textBoxLRLowLRThreshold.Text = actuatorConfig.m_lrConfig.fLow_LR_Threshold.ToString();
                textBoxLRMinRateDown.Text = actuatorConfig.m_lrConfig.fMin_Rate_Down.ToString();
                textBoxLRMinRateUp.Text = actuatorConfig.m_lrConfig.fMin_Rate_Up.ToString();
                textBoxLRORSRateDown.Text = actuatorConfig.m_lrConfig.fORS_Rate_Down.ToString();
                textBoxLRDiffRateDown.Text = actuatorConfig.m_lrConfig.fDiff_Rate_Down.ToString();
                textBoxLRBackoffTime.Text = actuatorConfig.m_lrConfig.iBackoff_Time.ToString();
            }

            
        /// <summary>
        /// Follows the same pattern for the actuator tuning values in m_actConfig, but the resolver
        /// constant is written to the combo box's Text rather than selecting one of its items.
        /// </summary>
        private void PopulateActFields(NALYSIS.DataAccessLayer.cActuatorConfig actuatorConfig_)
        {
            //Actuator Tuning
                comboBoxActResolverConstant.Text = actuatorConfig_.m_actConfig.fResolverConstant.ToString();
                textBoxActStepperPTerm.Text = actuatorConfig_.m_actConfig.fStepper_P_Term.ToString();
                textBoxActStepperRateMin.Text = actuatorConfig_.m_actConfig.iArrStepper_Rate_Min.ToString();
                textBoxActStepperRateMax.Text = actuatorConfig_.m_actConfig.iArrStepper_Rate_Max.ToString();
                textBoxActStepperStallguardIScale.Text = actuatorConfig_.m_actConfig.iArrStepper_Stallguard_IScale.ToString();
   
        }


        /// <summary>
        /// This is used to make each box not editable if needed
        /// </summary>
        /// <param name="bVal_"> enable or disable the boxes</param>
        private void EnableActuatorFields(bool bVal_)
        {
            //Actautor Tuning
            PgainTextBox.ReadOnly = bVal_;
            // Passing true locks the fields: text boxes and the grid become ReadOnly, while the
            // check box and combo box, which have no ReadOnly flag here, get Enabled = false
            // instead. Passing false unlocks all of them.
            IgainTextBox.ReadOnly = bVal_;
            DgainTextBox.ReadOnly = bVal_;

            //Engine Config Parameters
            ConfigNameTextBox.ReadOnly = bVal_;
            textBoxConfigNumber.ReadOnly = bVal_;
            OverSpeedRPMTextBox.ReadOnly = bVal_;
            StartupRpmTextBox.ReadOnly = bVal_;
            ConfigSetTextBox.ReadOnly = bVal_;
            CrankControlTextBox.ReadOnly = bVal_;
            MinOilPressureTextBox.ReadOnly = bVal_;
            checkBoxDashtoLoadRegulator.Enabled = !bVal_;
            EngConfigDataGridView.ReadOnly = bVal_;

            //Load Reg Tuning
            textBoxLRConstantDown.ReadOnly = bVal_;
            textBoxLRConstantUp.ReadOnly = bVal_;
            textBoxLRConstantUpLowNotch.ReadOnly = bVal_;
            textBoxLRMaxRateDown.ReadOnly = bVal_;
            textBoxLRMaxRateUp.ReadOnly = bVal_;
            textBoxLRMaxRateUpLowNotch.ReadOnly = bVal_;
            textBoxLRMaxRateUpLowLR.ReadOnly = bVal_;
            textBoxLRLowLRThreshold.ReadOnly = bVal_;
            textBoxLRMinRateDown.ReadOnly = bVal_;
            textBoxLRMinRateUp.ReadOnly = bVal_;
            textBoxLRORSRateDown.ReadOnly = bVal_;
            textBoxLRDiffRateDown.ReadOnly = bVal_;
            textBoxLRBackoffTime.ReadOnly = bVal_;

            //Actuator Tuning
            comboBoxActResolverConstant.Enabled = !bVal_;
            textBoxActStepperPTerm.ReadOnly = bVal_;
            textBoxActStepperRateMin.ReadOnly = bVal_;
            textBoxActStepperRateMax.ReadOnly = bVal_;
            textBoxActStepperStallguardIScale.ReadOnly = bVal_;

        }

        /// <summary>
        /// This is used for the Actuator Logs
        /// we are setting the range we want to look at.
        /// </summary>
        /// <param name="startPage"></param>
        /// <param name="endPage"></param>
        public void SetDownloadRange(uint startPage, uint endPage)
        {
            // Log pages are 2112 bytes. Page numbers and the log region's startAddress and
            // endAddress, which are divided by this size, are all counted in pages.
            // Actuator.CpuData and nforceMsging.CpuData get the same start page, so both message
            // paths begin at the same point.
            const uint LOG_PAGE_SIZE = 2112;
            uint totalPagesInRange = 0;
            Actuator.CpuData.flashPage = startPage;
            nforceMsging.CpuData.flashPage = (int)startPage;

            //this is a wrap
            if (startPage > endPage)
            {
                // Wrapped range: count the pages from startPage to the end of the log region, then
                // from the region's start to endPage. Example with the region spanning pages 100
                // to 500, start 450 and end 150: (500 - 450) + (150 - 100) = 100 pages, with
                // EndPage 500 and RangeEndPage 150.
                totalPagesInRange = (Actuator.GovConfig.logPointer.endAddress / LOG_PAGE_SIZE) - startPage;
                totalPagesInRange = totalPagesInRange + (endPage - (Actuator.GovConfig.logPointer.startAddress / LOG_PAGE_SIZE));
                EndPage = Actuator.GovConfig.logPointer.endAddress / LOG_PAGE_SIZE;
                RangeEndPage = endPage;
                DumpWrap = true;
            }
            else //this isnt a wrap but we want to change the start point of the index so we don't wait for an entire log to dump.
                if (startPage < endPage && startPage != (Actuator.GovConfig.logPointer.startAddress / LOG_PAGE_SIZE) && startPage != 0 && Actuator.CpuData.downLoadType == 0)
                {
                    // Forward range that starts inside the region but not on its first page, with
                    // download type 0: the whole region is counted, and flashPage is moved back to
                    // the region's first page, so the dump runs from startAddress / 2112 to
                    // EndPage.
                    totalPagesInRange = ((Actuator.GovConfig.logPointer.endAddress / LOG_PAGE_SIZE) -
                                         (Actuator.GovConfig.logPointer.startAddress / LOG_PAGE_SIZE));
                    EndPage = Actuator.GovConfig.logPointer.endAddress / LOG_PAGE_SIZE;
                    Actuator.CpuData.flashPage = Actuator.GovConfig.logPointer.startAddress / LOG_PAGE_SIZE;
                    nforceMsging.CpuData.flashPage = (int)(Actuator.GovConfig.logPointer.startAddress / LOG_PAGE_SIZE);
                    DumpWrap = false;
                }
                else
                {
                    // Covers every other case, including startPage 0 and startPage equal to
                    // endPage, which gives 0 pages and 0 bytes to upload.
                    totalPagesInRange = endPage - startPage;
                    EndPage = endPage;
                    DumpWrap = false;
                }


            string FWVersion = NALYSIS.FileIO.CWinGovRealTimeLog.GetFWVersion();

            // The byte total is pages times 2112, doubled when the firmware version string
            // contains any of these three identifiers. For example, 100 pages gives 211,200 bytes,
            // or 422,400 for those versions.
            if (FWVersion.Contains("820-0583") || FWVersion.Contains("820-0315") || FWVersion.Contains("820-0247"))
                nforceMsging.CpuData.bytesToUpload = Actuator.CpuData.bytesToUpload = totalPagesInRange * LOG_PAGE_SIZE * 2;
            else
                nforceMsging.CpuData.bytesToUpload = Actuator.CpuData.bytesToUpload = totalPagesInRange * LOG_PAGE_SIZE;


            // An open progress form is reset to a 0 to 100 scale for the new transfer.
            if (m_frmProgress != null)
                m_frmProgress.SetThresholds(0, 100);


        }

        /// <summary>
        /// This is triggered when the cancel button is hit from the progress window
        /// </summary>
        public void CancelProgressInfo()
        {
            // Unlike StopProgressInfo, this also closes the capture file and removes the progress
            // panel and the progress form.
            DownloadTimer.Enabled = false;
            SerialMsgType = 0;
            Actuator.CpuData.downloadStarted = false;
            try
            {
                // A failed close is logged rather than rethrown, so the panel and the progress
                // form are still removed.
                fhandle.Close(fs);
            }
            catch (Exception e)
            {
                NALYSIS.FileIO.CErrorLog elog = new NALYSIS.FileIO.CErrorLog();
                elog.Write("WinForm::CancelProgressInfo Error: " + e.Message);
            }
            progressBarPanel.Visible = false;
            // verify dispose
            if (m_frmProgress != null)
            {
                // m_frmProgress is set to null after disposal, so later null checks, such as the
                // one in SetDownloadRange, see no form.
                m_frmProgress.Dispose();
                m_frmProgress.Close();
                m_frmProgress = null;
            }

        }
        /// <summary>
        /// This populates the engine configuration data grid.
        /// </summary>
        /// <param name="iConfigVersion_"></param>
        private void PopulateEngConfigTable(ushort iConfigVersion_)
        {
            //get max length plus terminating character byte array
            byte[] tmpArr = new byte[15];
            System.Array.Clear(tmpArr, 0, tmpArr.Length);

            ushort iConfigSet;
            // Only version 2 uses the V2 structure. Every other version number, not just 1, falls
            // through to the version 1 branch.
            if (iConfigVersion_ == 2)    //version 2 config
            {
                // Takes the even-indexed bytes Name[0], Name[2] up to Name[28], so a name stored
                // two bytes per character becomes 15 one-byte ASCII characters. Name must hold at
                // least 29 bytes, and any zero bytes stay in the text as NUL characters.
                for (int i = 0; i < 15; i++)
                {
                    tmpArr[i] = Actuator.GovEngConfigV2.Name[i * 2];
                }
                ConfigNameTextBox.Text = (ASCIIEncoding.ASCII.GetString(tmpArr));
                textBoxConfigNumber.Text = Actuator.GovEngConfigV2.ConfigVersion.ToString();
                OverSpeedRPMTextBox.Text = Actuator.GovEngConfigV2.OverSpeedRPM.ToString("0.0");
                StartupRpmTextBox.Text = Actuator.GovEngConfigV2.StartupRPM.ToString("0.0");
                ConfigSetTextBox.Text = Actuator.GovEngConfigV2.ConfirmConfigsSet.ToString();
                CrankControlTextBox.Text = Actuator.GovEngConfigV2.CrankControl.ToString("0.0");
                MinOilPressureTextBox.Text = Actuator.GovEngConfigV2.MinOilPressure.ToString("0.0");

                // Fills the first ten grid rows, so the grid must already have at least ten rows
                // and four columns. Column 3 holds the dash-to-load-regulator voltage and is made
                // editable here because the version 1 branch locks it.
                for (int i = 0; i < 10; i++)
                {
                    EngConfigDataGridView[0, i].Value = Actuator.GovEngConfigV2.MaxFuelRackPosition[i].ToString("0.00");
                    EngConfigDataGridView[1, i].Value = Actuator.GovEngConfigV2.NotchAirboxPressure[i];
                    EngConfigDataGridView[2, i].Value = Actuator.GovEngConfigV2.NotchRPM[i];
                    EngConfigDataGridView[3, i].ReadOnly = false;
                    EngConfigDataGridView[3, i].Value = Actuator.GovEngConfigV2.Dash2LoadRegulatorVoltage[i];

                }
                iConfigSet = Actuator.GovEngConfigV2.ConfirmConfigsSet;
                checkBoxDashtoLoadRegulator.Enabled = true;
                checkBoxDashtoLoadRegulator.Checked = (Actuator.GovEngConfigV2.Dash2LoadRegulatorEnable > 0 ? true : false);

            }
            else //version 1 config
            {
                for (int i = 0; i < 15; i++)
                {
                    tmpArr[i] = Actuator.GovEngConfig.Name[i * 2];
                }
                ConfigNameTextBox.Text = (ASCIIEncoding.ASCII.GetString(tmpArr));
                textBoxConfigNumber.Text = Actuator.GovEngConfig.ConfigVersion.ToString();
                OverSpeedRPMTextBox.Text = Actuator.GovEngConfig.OverSpeedRPM.ToString("0.0");
                StartupRpmTextBox.Text = Actuator.GovEngConfig.StartupRPM.ToString("0.0");
                ConfigSetTextBox.Text = Actuator.GovEngConfig.ConfirmConfigsSet.ToString();
                CrankControlTextBox.Text = Actuator.GovEngConfig.CrankControl.ToString("0.0");
                MinOilPressureTextBox.Text = Actuator.GovEngConfig.MinOilPressure.ToString("0.0");
                for (int i = 0; i < 10; i++)
                {
                    EngConfigDataGridView[0, i].Value = Actuator.GovEngConfig.MaxFuelRackPosition[i].ToString("0.00");
                    EngConfigDataGridView[1, i].Value = Actuator.GovEngConfig.NotchAirboxPressure[i];
                    EngConfigDataGridView[2, i].Value = Actuator.GovEngConfig.NotchRPM[i];
                    // Version 1 has no dash-to-load-regulator data, so column 3 shows NA and is
                    // locked, and the check box is cleared and disabled.
                    EngConfigDataGridView[3, i].Value = "NA";
                    EngConfigDataGridView[3, i].ReadOnly = true;
                }
                iConfigSet = Actuator.GovEngConfig.ConfirmConfigsSet;
                checkBoxDashtoLoadRegulator.Checked = false;
                checkBoxDashtoLoadRegulator.Enabled = false;
            }
            // A ConfirmConfigsSet value of 99 from either version raises a warning after all
            // fields are already filled.
            if (iConfigSet == 99)
            {
                MessageBox.Show("Engine Configuration Failure using defaults.\n" +
                    "Please ensure all entries are valid.",
                "Engine Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        /// <summary>
        /// This is used to populate the data in the Static topology window
        /// </summary>
        private void PopulateControl()
        {

            // Derives the resolver request from cntrlValue as value / 3 + 20, clamped to 20..310.
            // A cubic polynomial divided by 10,000,000 then gives the rack request. Example:
            // cntrlValue 300 gives 120, and (15*120^3 - 12423*120^2 - 1607654*120 + 2005314199) /
            // 1e7 = 165.94, shown as 165.
            float IndicatedRpm;
            double dRackValue;

            IndicatedRpm = (Actuator.GovData.cntrlValue / 3) + 20;
            if (IndicatedRpm > 310)
                IndicatedRpm = 310;
            if (IndicatedRpm < 20)
                IndicatedRpm = 20;
            dRackValue = ((15 * Math.Pow(IndicatedRpm, 3) - (12423 * Math.Pow(IndicatedRpm, 2)) - (1607654 * IndicatedRpm) + (double)2005314199) / 10000000);


            CntrlValueBox.Text = ((int)Actuator.GovData.cntrlValue).ToString();
            // The error is set point minus actual RPM, so it is positive when the engine runs
            // below set point.
            ErrorValueBox.Text = (Actuator.GovData.setPoint - Actuator.GovData.actualRpm).ToString();
            DacValueBox.Text = Actuator.GovData.loadRegSetV.ToString();
            LrRackValueBox.Text = Actuator.GovData.lrRackPos.ToString();
            IStateBox.Text = ((int)Actuator.GovData.iState).ToString();
            DStateBox.Text = ((int)Actuator.GovData.dState).ToString();
            textBoxFuelDerateDelay.Text = Actuator.GovData.fuelDerateDelay.ToString();
            textBoxEngStatus.Text = Actuator.GovData.Engine_State.ToString();
            StepperAdjustRateBox.Text = Actuator.GovData.stepperRate.ToString();
            ResDegRequestBox.Text = ((int)IndicatedRpm).ToString();
            RackPosRequestBox.Text = ((int)dRackValue).ToString();
            // The colour is reset to black on every call because only state 5 turns it crimson;
            // without the reset, the text would stay red after leaving that state.
            GovMachStateBox.ForeColor = Color.Black;
            switch (Actuator.GovData.machState)
            {
                case 0:
                    GovMachStateBox.Text = "Engine Init";
                    break;

                case 1:
                    GovMachStateBox.Text = "Engine Shutting Down";
                    break;

                case 2:
                    GovMachStateBox.Text = "Engine Shutdown";
                    break;

                case 3:
                    GovMachStateBox.Text = "Engine Cranking";
                    break;

                case 4:
                    GovMachStateBox.Text = "Engine Running";
                    break;

                case 5:
                    GovMachStateBox.ForeColor = Color.Crimson;
                    GovMachStateBox.Text = "Engine L. Regulate";
                    break;

                case 6:
                    GovMachStateBox.Text = "Engine Stopping";
                    break;

                case 7:
                    GovMachStateBox.Text = "Engine ESD";
                    break;

                // An unlisted state number is shown along with its value.
                default:
                    GovMachStateBox.Text = "Unknown State "+Actuator.GovData.machState.ToString();
                    break;

            }

            // Bit value 2 of systemStatus lights the stable box green, and bit value 4 turns the
            // spring-control box crimson. When its bit is clear, each box goes light gray.
            if ((Actuator.GovData.systemStatus & 2) == 2)
            {
                EngStableTextBox.BackColor = Color.DarkGreen;
            }
            else
            {
                EngStableTextBox.BackColor = Color.LightGray;
            }

            if ((Actuator.GovData.systemStatus & 4) == 4)
            {
                SpringCntrlTextBox.BackColor = Color.Crimson;
            }
            else
            {
                SpringCntrlTextBox.BackColor = Color.LightGray;
            }


        }

        /// <summary>
        /// This is used to plot data in the Device status Graph
        /// </summary>
        private void PlotGovData()
        {
            // Plots one sample per call for four series, each stamped with the current time as an
            // OLE Automation date. Any reading of exactly zero is replaced by 0.1 before it is
            // passed to the chart.
            float[] data = new float[5];
            double[] xData = new double[5];

            xData[0] = DateTime.Now.ToOADate();
            xData[1] = xData[0];
            xData[2] = xData[0];
            xData[3] = xData[0];

            data[0] = Actuator.GovData.actualRpm;
            data[1] = Actuator.GovData.setPoint;
            data[2] = Actuator.GovData.loadRegfbV; //lr fb
            data[3] = Actuator.GovData.temperature;

            if (data[0] == 0) data[0] = 0.1f;
            if (data[1] == 0) data[1] = 0.1f;
            if (data[2] == 0) data[2] = 0.1f;
            if (data[3] == 0) data[3] = 0.1f;

            //add data to the scatter chart.
            Api.PEvsetW(PidRtGraph.PeSpecial.HObject, 3276, data, 1);
            Api.PEvsetW(PidRtGraph.PeSpecial.HObject, 3659, xData, 1);

            // PidRtDataPt counts samples. From 1195 on, manual X scaling is switched off, so the
            // chart no longer holds a manual X range.
            PidRtDataPt++; //graph data point.

            if (PidRtDataPt >= 1195)
                PidRtGraph.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.None;

            //refresh the graph to show the new data.
            PidRtGraph.PeFunction.ReinitializeResetImage();
            PidRtGraph.Refresh();
        }
        
        /// <summary>
        /// This is used to update the static engine topology status lights.
        /// </summary>
        private void PopulateDigIn()
        {
            // Each call lights one box per digital input from bit 0 of digInput[0] through
            // digInput[8], so the array needs at least nine entries, plus a shutdown box. It then
            // writes one CSV line to the digital log: the time followed by ten 0/1 fields in the
            // same order, such as time,1,0,0,0,0,0,0,0,0,1.
            string DataLog;

            DataLog = DateTime.Now.ToString();

            if ((Actuator.GovData.digInput[0] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                AvBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                AvBox.BackColor = Color.LightGray;
            }
            if ((Actuator.GovData.digInput[1] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                BvBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                BvBox.BackColor = Color.LightGray;
            }
            if ((Actuator.GovData.digInput[2] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                CvBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                CvBox.BackColor = Color.LightGray;
            }
            if ((Actuator.GovData.digInput[3] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                DvBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                DvBox.BackColor = Color.LightGray;
            }
            if ((Actuator.GovData.digInput[4] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                OrsBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                OrsBox.BackColor = Color.LightGray;
            }
            if ((Actuator.GovData.digInput[5] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                OpsBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                OpsBox.BackColor = Color.LightGray;
            }
            if ((Actuator.GovData.digInput[6] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                LosBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                LosBox.BackColor = Color.LightGray;
            }
            if ((Actuator.GovData.digInput[7] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                DosBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                DosBox.BackColor = Color.LightGray;
            }

            if ((Actuator.GovData.digInput[8] & 1) > 0)
            {
                DataLog = DataLog + ",1";
                LotBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                LotBox.BackColor = Color.LightGray;
            }

            // The shutdown box lights when any of the systemStatus bit values 1, 8, 16 or 32 is
            // set.
            if (((Actuator.GovData.systemStatus & 1) == 1) || ((Actuator.GovData.systemStatus & 8) == 8) || ((Actuator.GovData.systemStatus & 16) == 16) || ((Actuator.GovData.systemStatus & 32) == 32))
            {
                DataLog = DataLog + ",1";
                SDBox.BackColor = Color.DarkGreen;
            }
            else
            {
                DataLog = DataLog + ",0";
                SDBox.BackColor = Color.LightGray;
            }

            m_WinGovDigitalLog.Write(DataLog);
        }

        /// <summary>
        /// This method is used to convert GPS data from data to decimal
        /// </summary>
        /// <param name="degrees"></param>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        /// <returns></returns>
        private double GetDecimalGps(double degrees, double minutes, double seconds)
        {
            // Minutes are multiplied by 60 and seconds divided by 1000 before dividing by 3600,
            // and the fraction takes the sign of degrees. Example: 40, 30, 0 gives 40 + 1800/3600
            // = 40.5, and -40, 30, 0 gives -40.5.
            double Decimal = 0;
            if (degrees < 0)
            {
                Decimal = degrees - (((minutes * 60) + (seconds / 1000)) / 3600);
            }
            else
            {
                Decimal = degrees + (((minutes * 60) + (seconds / 1000)) / 3600);
            }
            return Decimal;
        }

        /// <summary>
        /// Resets the flash address to 0 and queues message type 2 on nforceMsging's buffer. The
        /// second menu item calls this same handler.
        /// </summary>
        private void fullToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nforceMsging.CpuData.flashAddress = 0;
            nforceMsging.PushIntoBuffer(2, nforceMsging.MsgBuf);
        }

        private void fullToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            fullToolStripMenuItem_Click(null, null);

        }

        private void dataGridView_Paint(object sender, PaintEventArgs e)
        {
            // Turns on double buffering for the whole form each time the grid paints; the property
            // set here belongs to the form, not the grid.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Closes the real-time view locally: clears the terminal text, sends the line list behind
        /// other controls and stops real-time updates. CloseRtBtn_Click does the same after first
        /// calling exitBtn_Click_1.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            richTextBox1.Clear();
            richTextBox1.Text = "\nReal Time Closed\n:>";
            realTimeListBox.SendToBack();
            RealTimeUpdates = false;
        }

        private void CloseRtBtn_Click(object sender, EventArgs e)
        {
            exitBtn_Click_1(null, null);
            richTextBox1.Clear();
            richTextBox1.Text = "\nReal Time Closed\n:>";
            realTimeListBox.SendToBack();
            RealTimeUpdates = false;

        }

        /// <summary>
        ///  private MemoryStream Process VT100 characters -- The code must look like this <esc>[row;colH<text>
        ///  The row must come before coloumn.
        /// </summary>
        /// <param name="destStr"></param>
        /// <returns></returns>
        private int HandleVt100(string destStr)
        {
            // Parses sequences of the form ESC [ row ; col H text. Each text run is written into
            // RealTimeItems[row] starting at byte column col of a 200-byte line, and
            // realTimeListBox is then rebound. Returns 14 after a completed pass that set
            // lastIndex_, and 0 for empty input, no sequence, or a malformed or out-of-range
            // sequence. An early 0 keeps rows already stored in this call but skips the rebind.
            int index_ = -1;
            int commaIndex_ = -1;
            int mIndex = -1;
            int startIndex_ = 0;
            int rowIndex_ = 0;
            int i = 0;
            int k = 0;
            int j = 0;
            int lastIndex_ = 0;
            int end_ = 0;
            string buildString_ = "";

            NALYSIS.FileIO.CErrorLog elog = new NALYSIS.FileIO.CErrorLog();

            if (destStr.Length < 1)
            {
                return (0);
            }
            // The appended NUL marks the end of the last text run; lastIndex_ falls back to it
            // when no further escape sequence follows.
            destStr = destStr + "\0";

            index_ = destStr.IndexOf("\u001B["); //looking for the escape character for VT100

            // Text before the first ESC [ is dropped one character at a time, so the sequence then
            // starts at index 0. With no sequence at all, the while loop never runs and the method
            // returns 0.
            if (index_ > 0)
            {
                for (i = 0; i < index_; i++)
                {
                    destStr = destStr.Remove(0, 1);
                }
                index_ = destStr.IndexOf("\u001B[");
            }
            RealTimeMonitor = 0; //reseting the monitor to see if the response from the governor is timely.

            /* Let parse our VT100 stuff */
            while (index_ != -1)
            {
                // For each sequence, richTextBox1 is cleared, and every newline and carriage
                // return in the remaining text is removed, so text runs never carry line breaks.
                richTextBox1.Clear();

                int linesIndex_ = destStr.IndexOf("\n");
                while (linesIndex_ != -1)
                {
                    try { destStr = destStr.Remove(linesIndex_, 1); }
                    catch (Exception e) { elog.Write("Remove New Line" + e.ToString()); }
                    linesIndex_ = destStr.IndexOf("\n");
                }
                linesIndex_ = destStr.IndexOf("\r");
                while (linesIndex_ != -1)
                {
                    try { destStr = destStr.Remove(linesIndex_, 1); }
                    catch (Exception e) { elog.Write("Remove Carriage Return " + e.ToString()); }
                    linesIndex_ = destStr.IndexOf("\r");
                }


               
              

                startIndex_ = 0;
                rowIndex_ = 0;

                // Row digits lie between ESC [ and the first ';', and the 'H' must fall within ten
                // characters after that ';'. If there is no ';', or it lies within the last ten
                // characters of the remaining text, the call ends with 0.
                commaIndex_ = destStr.IndexOf(";");
                mIndex = commaIndex_;

                /* Find H or some other non-number */
                for (i = 0; i < 10; i++)
                {
                    if (commaIndex_ > (destStr.Length - 10) || commaIndex_ < 0)
                    {
                        return (0);
                    }

                    try
                    {
                        if ((commaIndex_ + i > -1) && (commaIndex_ + i < destStr.Length) && (destStr[commaIndex_ + i] == 'H'))
                        {
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        elog.Write("Looking for H " + e.ToString());
                    }
                }

                if (i == 9)
                {
                    return (0);
                }

                // Worked example for ESC [ 3 ; 12 H RPM 850 plus the NUL, 15 characters: ';' is at
                // 3 and 'H' is found at 6. The row digit '3' gives 3, and the column digits '1'
                // and '2' give 12, each digit read by subtracting 48, the code of '0'.
                mIndex = commaIndex_ + i;
                /* we should be able to find the row & column */
                for (i = 0; i < (commaIndex_ - (index_ + 2)); i++)
                {
                    if (index_ + 2 + i < destStr.Length)
                    {
                        rowIndex_ = (rowIndex_ * 10) + (destStr[index_ + 2 + i] - 48);
                    }

                }

                for (j = 0; j < (mIndex - commaIndex_ - 1); j++)
                {
                    if (commaIndex_ + 1 + j < destStr.Length)
                    {
                        startIndex_ = (startIndex_ * 10) + (destStr[commaIndex_ + 1 + j] - 48);
                    }
                }

                // The column must be 0..200 to fit the 200-byte line buffer. The row must be below
                // 50.
                if (startIndex_ < 0 || startIndex_ > 200 || rowIndex_ < 0 || rowIndex_ >= 50)
                {
                    return (0);
                }
                RealTimeMonitor = 0;
                RealTimeStart = true;

                /* Lets get rid of the m characters or in this case everything up to the first valid character.*/
                for (i = 0; i < 10; i++)
                {
                    if (index_ < destStr.Length)
                    {
                        if ((destStr[index_] == 'H') || (destStr[index_] == 'm'))
                        {
                            break;
                        }
                    }

                    destStr = destStr.Remove(index_, 1);
                }

                // Characters up to the first 'H' or 'm' have been removed, ten at most, and this
                // line removes that terminator too, so the text run now begins at index_. In the
                // example, destStr becomes RPM 850 followed by the NUL.
                destStr = destStr.Remove(index_, 1);

                // The run ends at the next ESC [ or, for the last run, at the NUL; in the example
                // lastIndex_ is 7.
                index_ = destStr.IndexOf("\u001B[");
                lastIndex_ = index_;

                if (lastIndex_ == -1)
                {
                    lastIndex_ = destStr.IndexOf("\0");
                }

                byte[] strBuf_ = new byte[32768];

                // Starts from the row's current text, cut or zero-padded to 200 bytes, and zero
                // bytes before the column become spaces so earlier text stays aligned. If reading
                // the row throws, the failure is logged and a zeroed 200-byte buffer is used
                // instead.
                try { strBuf_ = ASCIIEncoding.ASCII.GetBytes(RealTimeItems[rowIndex_]); }
                catch (Exception e) { elog.Write("Convert to Bytes " + e.ToString()); }
      
                Array.Resize(ref strBuf_, 200);

                for (k = 0; k < startIndex_; k++)
                {
                    
                        try
                        {

                            if (strBuf_[k] == 0x00)
                                strBuf_[k] = 0x20;

                        }
                        catch(Exception e) 
                        {
                            elog.Write("Coordinates " + e.ToString());
                        }
                    
                }

                // Copies destStr characters end_ through lastIndex_ - 1 into the buffer from the
                // column onward. end_ equals the start of this run because each earlier run's end
                // became the next sequence's position; in the example, bytes 12 to 18 receive RPM
                // 850. A write past byte 199 sends command 101 twice, unloads the receive thread
                // if one exists, closes the port and stops copying this run.
                for (k = end_; k < lastIndex_; k++)
                {
                    try 
                    { 
                        strBuf_[startIndex_ + (k - end_)] = (byte)destStr[k]; 
                    }
                    catch (Exception e) 
                    {
                        nforceMsging.SendNforceCommand(101, new byte[] { });
                        elog.Write("Map Destination String " + e.ToString());
                        if (serialThread != null)
                        {
                            UnloadRxDataThread();
                        }
                        nforceMsging.SendNforceCommand(101, new byte[] { });
                        nforceMsging.ClosePort();
                        break;
                    }
                }

                // The whole 200-byte buffer becomes the row string, trailing zero bytes included,
                // and the first ESC character left in it is swapped for a space.
                try { buildString_ = ASCIIEncoding.ASCII.GetString(strBuf_); }
                catch (Exception e) { elog.Write("Change Bytes to String " + e.ToString()); }

               

                int stringIndex_ = buildString_.IndexOf("\u001B");
                if (stringIndex_ != -1)
                {
                    try
                    {
                        buildString_ = buildString_.Remove(stringIndex_, 1);
                        buildString_ = buildString_.Insert(stringIndex_, " ");
                    }
                    catch (Exception e) { elog.Write("Remove Space Character " + e.ToString()); }
                }

                // The next run's text starts where this run ended.
                end_ = lastIndex_;

                try
                {
                    // A row is replaced only when it already exists; rows at or beyond Count are
                    // parsed but not stored.
                    if (rowIndex_ < this.RealTimeItems.Count)
                    {
                        this.RealTimeItems.RemoveAt(rowIndex_);
                        this.RealTimeItems.Insert(rowIndex_, buildString_);
                    }
                }
                catch (Exception e) { elog.Write("VT100 " + e.ToString()); }


                //if the rtItems has updated that means our line  # in the terminal is in use and we may want to display it.
                this.realTimeListBox.BringToFront();
            } /* end while */

            // Setting DataSource to null and back makes the list box reread RealTimeItems;
            // BeginInvoke queues this on the form's UI thread. lastIndex_ stays 0 when no sequence
            // was processed.
            if (lastIndex_ != 0)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.realTimeListBox.BeginUpdate();
                    this.realTimeListBox.DataSource = null;
                    this.realTimeListBox.DataSource = this.RealTimeItems;
                    this.realTimeListBox.EndUpdate();
                    realTimeListBox.TopIndex = 0;
                }));


                return (14);
            }
            else
                return (0);
        }

        /// <summary>
        /// Flips FullTerminalMode on every CheckedChanged event, without reading Checked, and
        /// relabels FwUpdateBtn to match the new mode.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (FullTerminalMode)
            {
                FwUpdateBtn.Text = "FW Update";
                FullTerminalMode = false;
            }
            else
            {
                FwUpdateBtn.Text = "Choose File";
                FullTerminalMode = true;
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each tick queues message type 114.
            nforceMsging.PushIntoBuffer(114, nforceMsging.MsgBuf);
        }

        private void StopProgressInfo()
        {
            // Stops the timer and clears the transfer state but, unlike CancelProgressInfo, leaves
            // the file, panel and progress form as they are.
            TimeRemainingLbl.Text = "Time Remaining: 0 seconds";
            DownloadTimer.Enabled = false;
            SerialMsgType = 0;
            Actuator.CpuData.downloadStarted = false;

        }

        private void CloseAsciiProgressInfo()
        {
            // The message type and download monitor are cleared only when the current transfer is
            // type 3, so other transfer types keep their state; the capture state is reset to -1
            // either way.
            if (SerialMsgType == 3)
            {
                SerialMsgType = 0;
                MonitorDownload = 0;
            }
            FileCaptureState = -1;
            label30.Text = "";
            AsciiProgressBar.Value = 0;
            AsciiProgressPanel.Visible = false;
        }

        private void InitAsciiProgressInfo()
        {
            // Places the panel at fixed coordinates, shows the target file name and repaints at
            // once with Refresh.
            AsciiProgressPanel.Top = 25;
            AsciiProgressPanel.Left = 96;
            AsciiProgressPanel.Width = 600;
            AsciiProgressBar.Value = 0;
            label30.Text = "Downloading: " + saveFileDialog1.FileName;
            AsciiProgressPanel.Visible = true;
            this.Refresh();
        }

        private void DumpNCorderToFile()
        {

            // Writes only when event-recorder bytes are buffered and a file name has been chosen.
            // The target baud rate is set to 115200 and a baud change message is sent before the
            // file is opened.
            if (m_lstBLIData.Count > 0 && saveFileDialog1.FileName != "")
            {
                m_iTargetBaudRate = 115200;

                m_ProtocolManualBaudRate.SendMessage(115200);

                ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 0);

                // File layout: the serialized event-recorder header, built from the version
                // numbers and the group box text, then 528 bytes of m_byteArrNCorderLogHeader,
                // then every buffered byte.
                this.eventRecorder.GetHeader((ushort)NcorderMajorVersion, NcorderMinorVersion, NcorderGroupBox.Text);

                byte[] Header = new byte[100];

                Header = STRUCTARRAY.StructArray.StructToByteArray(eventRecorder.EvHeader);

                ErFileHandle.Write(ErStream, (uint)Header.Length, Header);
                ErFileHandle.Write(ErStream, 528, m_byteArrNCorderLogHeader);

                byte[] byteArrBLIData = m_lstBLIData.ToArray();

                ErFileHandle.Write(ErStream, (uint)m_lstBLIData.Count, byteArrBLIData);

                ErFileHandle.Close(ErStream);

                // The buffer and file name are cleared after the write, so a repeat call writes
                // nothing until new data and a new name arrive.
                m_lstBLIData.Clear();

                saveFileDialog1.FileName = "";
            }
        }

        private bool DumpActuatorLogToFile()
        {
            bool bConverCsvSucceded_ = false;
            NALYSIS.FileIO.CWinGovRealTimeLog RealTimeLogFile = new NALYSIS.FileIO.CWinGovRealTimeLog();
            NALYSIS.FileIO.cFileHandle cfileHandler = new NALYSIS.FileIO.cFileHandle();

            // The capture stream is closed, then the same path is reopened through cFileHandle
            // with mode 2 and passed to the CSV converter.
            m_fsActuatorLog.Close();
            ActuatorFileOpen = false;

            if (!cfileHandler.Open(m_fsActuatorLog.Name, out RealTimeLogSourceFs, 2))
            {
                MessageBox.Show("File Open Error", "File Processed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The download is marked finished and the log header write status is reset before
                // conversion. The CSV name is the capture path with .bin replaced by .csv.
                Actuator.CpuData.downloadStarted = false;
                NALYSIS.ProtocolLayer.CProtocolActuatorLog.Setheaderwritestatus(false);

                string strCSVFileName = m_fsActuatorLog.Name.Replace(".bin", ".csv");
                //convert the log file to csv file.
                if (RealTimeLogFile.PopulateEventCsv(RealTimeLogSourceFs, strCSVFileName))
                {
                    MessageBox.Show("Governor log downloaded and converted to CSV file succesfully.", "File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Governor log downloaded but failed to convert to CSV file.", "File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The result is true whenever the log reopened, whether or not conversion
                // succeeded; the conversion outcome only decides which message box appears.
                bConverCsvSucceded_ = true;
            }
            return bConverCsvSucceded_;
        }

        /// <summary>
        /// Used for the close of the progress window
        /// </summary>
        public void CloseProgressInfo()
        {
            // FtpState -1 and SerialMsgType 0 clear the transfer state, and the panel and timer
            // are switched off before any file is written.
            FtpState = -1;
            SerialMsgType = 0;
            progressBarPanel.Visible = false;
            DownloadTimer.Enabled = false;
            // A pending event-recorder dump clears its flag before writing, then turns
            // pass-through off only when m_bHasRDU is set. Without a dump, pass-through is always
            // turned off.
            if (DumpNcorder)
            {
                DumpNcorder = false;
                DumpNCorderToFile();

                if (m_bHasRDU)
                {
                    PassThru(false);
                }

            }
            else
            {
                PassThru(false);
            }

            if (m_frmProgress != null)
            {
                // The progress form is disposed only for the WINGOV application; otherwise it
                // stays open and m_frmProgress keeps its reference.
                if (ApplicationSelected == MdiParentForm.APPLICATION.WINGOV)
                {
                    m_frmProgress.Dispose();
                    m_frmProgress.Close();
                    m_frmProgress = null;
                }

            }

            // Controls are re-enabled on every path, after the dump and the pass-through change.
            EnableNcorderControl();
            EnableControlButtons(true);
        }

        /// <summary>
        /// This is used to init the progress bar before the downloads starts
        /// </summary>
        /// <param name="upload"></param>
        private void InitProgressInfo(bool upload, bool bUseNewProgressBar_)
        {
            // Resets the bar, byte counters, rate filter and labels, and enables DownloadTimer
            // only after everything is reset. The old progressBarPanel is shown only when
            // bUseNewProgressBar_ is false.
            updateProgressBar.Value = 0;

            nforceMsging.CpuData.bytesUploaded = 0;
            nforceMsging.CpuData.bytesPerSecond = 0;

            TimeRemainingLbl.Text = "Time Remaining: NA";
            RunningAvgFilter = 0;
            System.Array.Clear(RealTimeFilter, 0, RealTimeFilter.Length);

            if (upload)
            {
                BytesDownloadedLbl.Text = "Bytes Uploaded 0 Bytes";
            }
            else
            {
                BytesDownloadedLbl.Text = "Bytes Downloaded 0 Bytes";
            }

            if (!bUseNewProgressBar_)
            {
                progressBarPanel.Visible = true;    //show the progree form
            }

            DownloadTimer.Enabled = true;

        }

        /// <summary>
        /// This is used to reset everything before we start the next transfer.
        /// </summary>
        private void ClearProgressInfo()
        {
            // Seeds the discard count and rate averages with 10, takes the current transfer-rate
            // tick count as the previous-tick baseline and zeroes both packet counters.
            discardmessages = 10;
            DownloadRatekBpsAverage = 10;
            DownloadRatekBpsAverageCnt = 10;
            m_10msTicks = 0;
            PrevTimerTicks10ms = GetTransferRateTicks();
            PacketReceivedCnt = 0;
            PacketRequestSent = 0;

        }

        public void CallUpdateProgressInfo(int pcktsPerSec, bool upload, int iCRCActual, int iCRCExpected, int PageRetryCnt)
        { 
            // Calls UpdateProgressInfo with the fixed values 4, false, 0 and 0, plus PageRetryCnt.
            UpdateProgressInfo(4,false,0,0,PageRetryCnt);
           
        }


        #endregion


    }
}
