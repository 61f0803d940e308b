#pragma warning disable 1591

namespace NALYSIS.GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Designer

        private void InitializeComponentPart6()
        {
            this.LocoIdLbl.Location = new System.Drawing.Point(930, 42);
            this.LocoIdLbl.Name = "LocoIdLbl";
            this.LocoIdLbl.Size = new System.Drawing.Size(45, 13);
            this.LocoIdLbl.TabIndex = 0;
            this.LocoIdLbl.Text = "Loco ID";
            this.LocoIdLbl.Visible = false;

            //------------FW Install Date------------

            this.FwInstallDateLbl.AutoSize = true;
            this.FwInstallDateLbl.Location = new System.Drawing.Point(763, 42);
            this.FwInstallDateLbl.Name = "FwInstallDateLbl";
            this.FwInstallDateLbl.Size = new System.Drawing.Size(83, 13);
            this.FwInstallDateLbl.TabIndex = 38;
            this.FwInstallDateLbl.Text = "FW Install Date:";
            this.FwInstallDateLbl.Visible = false;
            this.FwInstallDateLbl.Click += new System.EventHandler(this.FwInstallDateLbl_Click);

            //-----------------------------WinGOV Real Time-------------------------
            WinGovRealTime.Controls.Add(this.ShutDownGroupBox);
            WinGovRealTime.Controls.Add(this.EngTypePnl);
            WinGovRealTime.Controls.Add(this.ControlGroupBox);
            WinGovRealTime.Controls.Add(this.DigitalGroupBox);
            WinGovRealTime.Controls.Add(this.ReadingsGroupBox);
            WinGovRealTime.Controls.Add(this.PidRtGraph);
            WinGovRealTime.Controls.Add(this.label97);
            WinGovRealTime.Controls.Add(this.label98);
            WinGovRealTime.Location = new System.Drawing.Point(4, 22);
            WinGovRealTime.Name = "WinGovRealTime";
            WinGovRealTime.Size = new System.Drawing.Size(1157, 724);
            WinGovRealTime.TabIndex = 8;
            WinGovRealTime.Text = "WinGov Real Time";
            WinGovRealTime.UseVisualStyleBackColor = true;

            //
            // ShutDownGroupBox
            //
            this.ShutDownGroupBox.Controls.Add(this.labelActuatorShutDownReasons);
            this.ShutDownGroupBox.Location = new System.Drawing.Point(581, 236);
            this.ShutDownGroupBox.Name = "ShutDownGroupBox";
            this.ShutDownGroupBox.Size = new System.Drawing.Size(345, 74);
            this.ShutDownGroupBox.TabIndex = 68;
            this.ShutDownGroupBox.TabStop = false;
            this.ShutDownGroupBox.Text = "Shut Downs";
            // 
            // labelActuatorShutDownReasons
            // 
            this.labelActuatorShutDownReasons.AutoSize = true;
            this.labelActuatorShutDownReasons.ForeColor = System.Drawing.Color.Black;
            this.labelActuatorShutDownReasons.Location = new System.Drawing.Point(100, 25);
            this.labelActuatorShutDownReasons.Name = "labelActuatorShutDownReasons";
            this.labelActuatorShutDownReasons.Size = new System.Drawing.Size(22, 13);
            this.labelActuatorShutDownReasons.TabIndex = 122;
            this.labelActuatorShutDownReasons.Text = "NA";
            // 
            // EngTypePnl
            // 
            this.EngTypePnl.BackColor = System.Drawing.Color.DarkGray;
            this.EngTypePnl.Controls.Add(this.button1);
            this.EngTypePnl.Controls.Add(this.button7);
            this.EngTypePnl.Location = new System.Drawing.Point(932, 109);
            this.EngTypePnl.Name = "EngTypePnl";
            this.EngTypePnl.Size = new System.Drawing.Size(100, 100);
            this.EngTypePnl.TabIndex = 67;
            this.EngTypePnl.Visible = false;
            //
            // ControlGroupBox
            //
            this.ControlGroupBox.Controls.Add(this.label176);
            this.ControlGroupBox.Controls.Add(this.textBoxEngStatus);
            this.ControlGroupBox.Controls.Add(this.label174);
            this.ControlGroupBox.Controls.Add(this.textBoxFuelDerateDelay);
            this.ControlGroupBox.Controls.Add(this.DStateBox);
            this.ControlGroupBox.Controls.Add(this.RpmSetpointTextBox);
            this.ControlGroupBox.Controls.Add(this.label44);
            this.ControlGroupBox.Controls.Add(this.label64);
            this.ControlGroupBox.Controls.Add(this.DeltaRpmBox);
            this.ControlGroupBox.Controls.Add(this.label66);
            this.ControlGroupBox.Controls.Add(this.label67);
            this.ControlGroupBox.Controls.Add(this.StepperAdjustRateBox);
            this.ControlGroupBox.Controls.Add(this.SpringCntrlTextBox);
            this.ControlGroupBox.Controls.Add(this.EngStableTextBox);
            this.ControlGroupBox.Controls.Add(this.RackPosRequestBox);
            this.ControlGroupBox.Controls.Add(this.ResDegRequestBox);
            this.ControlGroupBox.Controls.Add(this.label68);
            this.ControlGroupBox.Controls.Add(this.IStateBox);
            this.ControlGroupBox.Controls.Add(this.label69);
            this.ControlGroupBox.Controls.Add(this.label70);
            this.ControlGroupBox.Controls.Add(this.LrRackValueBox);
            this.ControlGroupBox.Controls.Add(this.DacValueBox);
            this.ControlGroupBox.Controls.Add(this.StepperPosBox);
            this.ControlGroupBox.Controls.Add(this.GovMachStateBox);
            this.ControlGroupBox.Controls.Add(this.ErrorValueBox);
            this.ControlGroupBox.Controls.Add(this.label71);
            this.ControlGroupBox.Controls.Add(this.label72);
            this.ControlGroupBox.Controls.Add(this.CntrlValueBox);
            this.ControlGroupBox.Location = new System.Drawing.Point(581, 21);
            this.ControlGroupBox.Name = "ControlGroupBox";
            this.ControlGroupBox.Size = new System.Drawing.Size(345, 200);
            this.ControlGroupBox.TabIndex = 66;
            this.ControlGroupBox.TabStop = false;
            this.ControlGroupBox.Text = "Control";
            // 
            // DStateBox
            // 
            this.DStateBox.Location = new System.Drawing.Point(85, 112);
            this.DStateBox.Name = "DStateBox";
            this.DStateBox.Size = new System.Drawing.Size(40, 20);
            this.DStateBox.TabIndex = 147;
            this.DStateBox.Text = "0.0";
            // 
            // RpmSetpointTextBox
            // 
            this.RpmSetpointTextBox.Location = new System.Drawing.Point(290, 82);
            this.RpmSetpointTextBox.Name = "RpmSetpointTextBox";
            this.RpmSetpointTextBox.ReadOnly = true;
            this.RpmSetpointTextBox.Size = new System.Drawing.Size(40, 20);
            this.RpmSetpointTextBox.TabIndex = 18;
            this.RpmSetpointTextBox.Text = "0.0";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 115);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(41, 13);
            this.label44.TabIndex = 146;
            this.label44.Text = "d State";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(247, 144);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(37, 13);
            this.label64.TabIndex = 145;
            this.label64.Text = "dRPM";
            this.label64.Visible = false;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(190, 85);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(73, 13);
            this.label66.TabIndex = 19;
            this.label66.Text = "RPM Setpoint";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(10, 145);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(62, 13);
            this.label67.TabIndex = 143;
            this.label67.Text = "Adjust Rate";
            // 
            // StepperAdjustRateBox
            // 
            this.StepperAdjustRateBox.Location = new System.Drawing.Point(85, 142);
            this.StepperAdjustRateBox.Name = "StepperAdjustRateBox";
            this.StepperAdjustRateBox.Size = new System.Drawing.Size(40, 20);
            this.StepperAdjustRateBox.TabIndex = 142;
            this.StepperAdjustRateBox.Text = "0.0";
            // 
            // SpringCntrlTextBox
            // 
            this.SpringCntrlTextBox.Location = new System.Drawing.Point(132, 22);
            this.SpringCntrlTextBox.Name = "SpringCntrlTextBox";
            this.SpringCntrlTextBox.Size = new System.Drawing.Size(20, 20);
            this.SpringCntrlTextBox.TabIndex = 141;
            // 
            // EngStableTextBox
            // 
            this.EngStableTextBox.Location = new System.Drawing.Point(132, 52);
            this.EngStableTextBox.Name = "EngStableTextBox";
            this.EngStableTextBox.Size = new System.Drawing.Size(20, 20);
            this.EngStableTextBox.TabIndex = 140;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(10, 85);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(37, 13);
            this.label68.TabIndex = 124;
            this.label68.Text = "i State";
            // 
            // IStateBox
            // 
            this.IStateBox.Location = new System.Drawing.Point(85, 82);
            this.IStateBox.Name = "IStateBox";
            this.IStateBox.Size = new System.Drawing.Size(40, 20);
            this.IStateBox.TabIndex = 123;
            this.IStateBox.Text = "0.0";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(190, 25);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(37, 13);
            this.label69.TabIndex = 122;
            this.label69.Text = "Status";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(190, 55);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(27, 13);
            this.label70.TabIndex = 121;
            this.label70.Text = "L.R.";
            // 
            // StepperPosBox
            // 
            this.StepperPosBox.Location = new System.Drawing.Point(176, 171);
            this.StepperPosBox.Name = "StepperPosBox";
            this.StepperPosBox.Size = new System.Drawing.Size(40, 20);
            this.StepperPosBox.TabIndex = 118;
            this.StepperPosBox.Text = "0.0";
            this.StepperPosBox.Visible = false;
            // 
            // GovMachStateBox
            // 
            this.GovMachStateBox.ForeColor = System.Drawing.Color.Black;
            this.GovMachStateBox.Location = new System.Drawing.Point(230, 22);
            this.GovMachStateBox.Name = "GovMachStateBox";
            this.GovMachStateBox.Size = new System.Drawing.Size(110, 20);
            this.GovMachStateBox.TabIndex = 117;
            this.GovMachStateBox.Text = "NA";
            // 
            // ErrorValueBox
            // 
            this.ErrorValueBox.Location = new System.Drawing.Point(85, 52);
            this.ErrorValueBox.Name = "ErrorValueBox";
            this.ErrorValueBox.Size = new System.Drawing.Size(40, 20);
            this.ErrorValueBox.TabIndex = 116;
            this.ErrorValueBox.Text = "0.0";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 55);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(29, 13);
            this.label71.TabIndex = 115;
            this.label71.Text = "Error";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(10, 25);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(68, 13);
            this.label72.TabIndex = 114;
            this.label72.Text = "Control Drive";
            // 
            // CntrlValueBox
            // 
            this.CntrlValueBox.Location = new System.Drawing.Point(85, 22);
            this.CntrlValueBox.Name = "CntrlValueBox";
            this.CntrlValueBox.Size = new System.Drawing.Size(40, 20);
            this.CntrlValueBox.TabIndex = 7;
            this.CntrlValueBox.Text = "0.0";
            // 
            // DigitalGroupBox
            // 
            this.DigitalGroupBox.Controls.Add(this.buttonViewSignalLog);
            this.DigitalGroupBox.Controls.Add(this.label73);
            this.DigitalGroupBox.Controls.Add(this.SDBox);
            this.DigitalGroupBox.Controls.Add(this.label75);
            this.DigitalGroupBox.Controls.Add(this.label76);
            this.DigitalGroupBox.Controls.Add(this.label77);
            this.DigitalGroupBox.Controls.Add(this.label78);
            this.DigitalGroupBox.Controls.Add(this.label79);
            this.DigitalGroupBox.Controls.Add(this.label80);
            this.DigitalGroupBox.Controls.Add(this.label81);
            this.DigitalGroupBox.Controls.Add(this.LotBox);
            this.DigitalGroupBox.Controls.Add(this.DosBox);
            this.DigitalGroupBox.Controls.Add(this.LosBox);
            this.DigitalGroupBox.Controls.Add(this.OpsBox);
            this.DigitalGroupBox.Controls.Add(this.label82);
            this.DigitalGroupBox.Controls.Add(this.OrsBox);
            this.DigitalGroupBox.Controls.Add(this.DvBox);
            this.DigitalGroupBox.Controls.Add(this.CvBox);
            this.DigitalGroupBox.Controls.Add(this.BvBox);
            this.DigitalGroupBox.Controls.Add(this.label83);
            this.DigitalGroupBox.Controls.Add(this.AvBox);
            this.DigitalGroupBox.Location = new System.Drawing.Point(17, 236);
            this.DigitalGroupBox.Name = "DigitalGroupBox";
            this.DigitalGroupBox.Size = new System.Drawing.Size(550, 74);
            this.DigitalGroupBox.TabIndex = 65;
            this.DigitalGroupBox.TabStop = false;
            this.DigitalGroupBox.Text = "Digitals";
            // 
            // buttonViewSignalLog
            // 
            this.buttonViewSignalLog.Location = new System.Drawing.Point(410, 25);
            this.buttonViewSignalLog.Name = "buttonViewSignalLog";
            this.buttonViewSignalLog.Size = new System.Drawing.Size(104, 25);
            this.buttonViewSignalLog.TabIndex = 141;
            this.buttonViewSignalLog.Text = "View Signal Log";
            this.buttonViewSignalLog.UseVisualStyleBackColor = true;
            this.buttonViewSignalLog.Click += new System.EventHandler(this.buttonViewSignalLog_Click);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(290, 50);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(22, 13);
            this.label73.TabIndex = 140;
            this.label73.Text = "SD";
            // 
            // SDBox
            // 
            this.SDBox.Location = new System.Drawing.Point(320, 48);
            this.SDBox.Name = "SDBox";
            this.SDBox.Size = new System.Drawing.Size(20, 20);
            this.SDBox.TabIndex = 139;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(80, 50);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(22, 13);
            this.label75.TabIndex = 135;
            this.label75.Text = "DV";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(80, 20);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(21, 13);
            this.label76.TabIndex = 134;
            this.label76.Text = "BV";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(10, 50);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(21, 13);
            this.label77.TabIndex = 133;
            this.label77.Text = "CV";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(290, 20);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(28, 13);
            this.label78.TabIndex = 132;
            this.label78.Text = "LOT";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(220, 50);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(30, 13);
            this.label79.TabIndex = 131;
            this.label79.Text = "DOS";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(220, 20);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(28, 13);
            this.label80.TabIndex = 130;
            this.label80.Text = "LOS";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(150, 50);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(29, 13);
            this.label81.TabIndex = 129;
            this.label81.Text = "OPS";
            // 
            // LotBox
            // 
            this.LotBox.Location = new System.Drawing.Point(320, 17);
            this.LotBox.Name = "LotBox";
            this.LotBox.Size = new System.Drawing.Size(20, 20);
            this.LotBox.TabIndex = 128;
            // 
            // DosBox
            // 
            this.DosBox.Location = new System.Drawing.Point(250, 48);
            this.DosBox.Name = "DosBox";
            this.DosBox.Size = new System.Drawing.Size(20, 20);
            this.DosBox.TabIndex = 127;
            // 
            // LosBox
            // 
            this.LosBox.Location = new System.Drawing.Point(250, 17);
            this.LosBox.Name = "LosBox";
            this.LosBox.Size = new System.Drawing.Size(20, 20);
            this.LosBox.TabIndex = 126;
            // 
            // OpsBox
            // 
            this.OpsBox.Location = new System.Drawing.Point(180, 48);
            this.OpsBox.Name = "OpsBox";
            this.OpsBox.Size = new System.Drawing.Size(20, 20);
            this.OpsBox.TabIndex = 125;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(150, 20);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(30, 13);
            this.label82.TabIndex = 124;
            this.label82.Text = "ORS";
            // 
            // OrsBox
            // 
            this.OrsBox.Location = new System.Drawing.Point(180, 18);
            this.OrsBox.Name = "OrsBox";
            this.OrsBox.Size = new System.Drawing.Size(20, 20);
            this.OrsBox.TabIndex = 123;
            // 
            // DvBox
            // 
            this.DvBox.Location = new System.Drawing.Point(110, 48);
            this.DvBox.Name = "DvBox";
            this.DvBox.Size = new System.Drawing.Size(20, 20);
            this.DvBox.TabIndex = 122;
            // 
            // CvBox
            // 
            this.CvBox.Location = new System.Drawing.Point(40, 48);
            this.CvBox.Name = "CvBox";
            this.CvBox.Size = new System.Drawing.Size(20, 20);
            this.CvBox.TabIndex = 121;
            // 
            // BvBox
            // 
            this.BvBox.Location = new System.Drawing.Point(110, 18);
            this.BvBox.Name = "BvBox";
            this.BvBox.Size = new System.Drawing.Size(20, 20);
            this.BvBox.TabIndex = 120;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(10, 20);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(21, 13);
            this.label83.TabIndex = 119;
            this.label83.Text = "AV";
            // 
            // AvBox
            // 
            this.AvBox.Location = new System.Drawing.Point(40, 18);
            this.AvBox.Name = "AvBox";
            this.AvBox.Size = new System.Drawing.Size(20, 20);
            this.AvBox.TabIndex = 32;
            // 
            // ReadingsGroupBox
            // 
            this.ReadingsGroupBox.Controls.Add(this.SimulateBtn);
            this.ReadingsGroupBox.Controls.Add(this.LrVoltageFeedbackBox);
            this.ReadingsGroupBox.Controls.Add(this.label84);
            this.ReadingsGroupBox.Controls.Add(this.FuelRackPosTrackBar);
            this.ReadingsGroupBox.Controls.Add(this.label91);
            this.ReadingsGroupBox.Controls.Add(this.label92);
            this.ReadingsGroupBox.Controls.Add(this.label93);
            this.ReadingsGroupBox.Controls.Add(this.AirPressTextBox);
            this.ReadingsGroupBox.Controls.Add(this.OilPressTextBox);
            this.ReadingsGroupBox.Controls.Add(this.circularGauge1);
            this.ReadingsGroupBox.Controls.Add(this.label94);
            this.ReadingsGroupBox.Controls.Add(this.label95);
            this.ReadingsGroupBox.Controls.Add(this.label96);
            this.ReadingsGroupBox.Controls.Add(this.FuelRackPosTextBox);
            this.ReadingsGroupBox.Controls.Add(this.FuelRackPosGauge);
            this.ReadingsGroupBox.Controls.Add(this.ResolverPosGauge);
            this.ReadingsGroupBox.Controls.Add(this.ResolverPosTextBox);
            this.ReadingsGroupBox.Controls.Add(this.buttonStartWinGovRealTime);
            this.ReadingsGroupBox.Controls.Add(this.ActualRpmTextBox);
            this.ReadingsGroupBox.Controls.Add(this.TemperatureTextBox);
            this.ReadingsGroupBox.Location = new System.Drawing.Point(17, 21);
            this.ReadingsGroupBox.Name = "ReadingsGroupBox";
            this.ReadingsGroupBox.Size = new System.Drawing.Size(550, 200);
            this.ReadingsGroupBox.TabIndex = 64;
            this.ReadingsGroupBox.TabStop = false;
            this.ReadingsGroupBox.Text = "System";
            //
            // LrVoltageFeedbackBox
            // 
            this.LrVoltageFeedbackBox.BackColor = System.Drawing.Color.LightGray;
            this.LrVoltageFeedbackBox.Location = new System.Drawing.Point(85, 112);
            this.LrVoltageFeedbackBox.Name = "LrVoltageFeedbackBox";
            this.LrVoltageFeedbackBox.ReadOnly = true;
            this.LrVoltageFeedbackBox.Size = new System.Drawing.Size(40, 20);
            this.LrVoltageFeedbackBox.TabIndex = 122;
            this.LrVoltageFeedbackBox.Text = "0.0";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(10, 115);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(66, 13);
            this.label84.TabIndex = 121;
            this.label84.Text = "L.R. Voltage";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(184, 15);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(107, 13);
            this.label91.TabIndex = 119;
            this.label91.Text = "Engine Speed (RPM)";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(10, 85);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(63, 13);
            this.label92.TabIndex = 118;
            this.label92.Text = "Air Pressure";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(10, 55);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(63, 13);
            this.label93.TabIndex = 117;
            this.label93.Text = "Oil Pressure";
            // 
            // AirPressTextBox
            // 
            this.AirPressTextBox.BackColor = System.Drawing.Color.LightGray;
            this.AirPressTextBox.Location = new System.Drawing.Point(85, 82);
            this.AirPressTextBox.Name = "AirPressTextBox";
            this.AirPressTextBox.ReadOnly = true;
            this.AirPressTextBox.Size = new System.Drawing.Size(40, 20);
            this.AirPressTextBox.TabIndex = 116;
            this.AirPressTextBox.Text = "0.0";
            // 
            // OilPressTextBox
            // 
            this.OilPressTextBox.BackColor = System.Drawing.Color.LightGray;
            this.OilPressTextBox.Location = new System.Drawing.Point(85, 52);
            this.OilPressTextBox.Name = "OilPressTextBox";
            this.OilPressTextBox.ReadOnly = true;
            this.OilPressTextBox.Size = new System.Drawing.Size(40, 20);
            this.OilPressTextBox.TabIndex = 115;
            this.OilPressTextBox.Text = "0.0";
            // 
            // circularGauge1
            // 
            this.circularGauge1.AllowDrop = true;
            this.circularGauge1.Animate = false;
            this.circularGauge1.AnimationLength = 20;
            this.circularGauge1.Axis.AxisLengthDegrees = 240;
            this.circularGauge1.Axis.AxisStartDegrees = 260;
            this.circularGauge1.Axis.LabelColor = System.Drawing.Color.Red;
            this.circularGauge1.Axis.LabelFontSize = 8F;
            this.circularGauge1.Axis.MajorTickDivision = 200;
            this.circularGauge1.Axis.MaxValue = 1200F;
            this.circularGauge1.Axis.MinorTickDivision = 100;
            this.circularGauge1.Location = new System.Drawing.Point(180, 35);
            this.circularGauge1.Name = "circularGauge1";
            this.circularGauge1.Needle.Orientation = 260;
            this.circularGauge1.Shape = WControls.ControlShape.Round;
            this.circularGauge1.Size = new System.Drawing.Size(110, 110);
            this.circularGauge1.TabIndex = 114;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(10, 25);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(59, 13);
            this.label94.TabIndex = 113;
            this.label94.Text = "CPU Temp";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(407, 15);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(96, 13);
            this.label95.TabIndex = 112;
            this.label95.Text = "Fuel Rack Position";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(307, 15);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(89, 13);
            this.label96.TabIndex = 111;
            this.label96.Text = "Resolver Position";
            // 
            // FuelRackPosTextBox
            // 
            this.FuelRackPosTextBox.Location = new System.Drawing.Point(430, 121);
            this.FuelRackPosTextBox.Name = "FuelRackPosTextBox";
            this.FuelRackPosTextBox.ReadOnly = true;
            this.FuelRackPosTextBox.Size = new System.Drawing.Size(40, 20);
            this.FuelRackPosTextBox.TabIndex = 110;
            this.FuelRackPosTextBox.Text = "0.0";
            // 
            // FuelRackPosGauge
            // 
            this.FuelRackPosGauge.AllowDrop = true;
            this.FuelRackPosGauge.Animate = false;
            this.FuelRackPosGauge.AnimationLength = 20;
            this.FuelRackPosGauge.Axis.AxisLengthDegrees = 140;
            this.FuelRackPosGauge.Axis.AxisStartDegrees = 340;
            this.FuelRackPosGauge.Axis.LabelColor = System.Drawing.Color.Red;
            this.FuelRackPosGauge.Axis.LabelFontSize = 0.1F;
            this.FuelRackPosGauge.Axis.MajorTickDivision = 250;
            this.FuelRackPosGauge.Axis.MaxValue = 140F;
            this.FuelRackPosGauge.Axis.MinorTickDivision = 10;
            this.FuelRackPosGauge.Location = new System.Drawing.Point(415, 45);
            this.FuelRackPosGauge.Name = "FuelRackPosGauge";
            this.FuelRackPosGauge.Needle.BaseSizePercent = 0.05F;
            this.FuelRackPosGauge.Needle.HubSizePercent = 0.1F;
            this.FuelRackPosGauge.Needle.Orientation = 340;
            this.FuelRackPosGauge.Needle.RadiusPercent = 0.75F;
            this.FuelRackPosGauge.Shape = WControls.ControlShape.Round;
            this.FuelRackPosGauge.Size = new System.Drawing.Size(70, 70);
            this.FuelRackPosGauge.TabIndex = 109;
            // 
            // ResolverPosGauge
            // 
            this.ResolverPosGauge.AllowDrop = true;
            this.ResolverPosGauge.Animate = false;
            this.ResolverPosGauge.AnimationLength = 20;
            this.ResolverPosGauge.Axis.AxisLengthDegrees = 360;
            this.ResolverPosGauge.Axis.AxisStartDegrees = 90;
            this.ResolverPosGauge.Axis.LabelColor = System.Drawing.Color.Red;
            this.ResolverPosGauge.Axis.LabelFontSize = 0.1F;
            this.ResolverPosGauge.Axis.MajorTickDivision = 250;
            this.ResolverPosGauge.Axis.MaxValue = 360F;
            this.ResolverPosGauge.Axis.MinorTickDivision = 15;
            this.ResolverPosGauge.Location = new System.Drawing.Point(310, 45);
            this.ResolverPosGauge.Name = "ResolverPosGauge";
            this.ResolverPosGauge.Needle.BaseSizePercent = 0.05F;
            this.ResolverPosGauge.Needle.HubSizePercent = 0.1F;
            this.ResolverPosGauge.Needle.Orientation = 90;
            this.ResolverPosGauge.Needle.RadiusPercent = 0.75F;
            this.ResolverPosGauge.Shape = WControls.ControlShape.Round;
            this.ResolverPosGauge.Size = new System.Drawing.Size(70, 70);
            this.ResolverPosGauge.TabIndex = 108;
            // 
            // ResolverPosTextBox
            // 
            this.ResolverPosTextBox.Location = new System.Drawing.Point(326, 125);
            this.ResolverPosTextBox.Name = "ResolverPosTextBox";
            this.ResolverPosTextBox.ReadOnly = true;
            this.ResolverPosTextBox.Size = new System.Drawing.Size(40, 20);
            this.ResolverPosTextBox.TabIndex = 19;
            this.ResolverPosTextBox.Text = "0.0";
            // 
            // ActualRpmTextBox
            // 
            this.ActualRpmTextBox.Location = new System.Drawing.Point(214, 160);
            this.ActualRpmTextBox.Name = "ActualRpmTextBox";
            this.ActualRpmTextBox.ReadOnly = true;
            this.ActualRpmTextBox.Size = new System.Drawing.Size(40, 20);
            this.ActualRpmTextBox.TabIndex = 7;
            this.ActualRpmTextBox.Text = "0.0";
            // 
            // TemperatureTextBox
            // 
            this.TemperatureTextBox.BackColor = System.Drawing.Color.LightGray;
            this.TemperatureTextBox.Location = new System.Drawing.Point(85, 22);
            this.TemperatureTextBox.Name = "TemperatureTextBox";
            this.TemperatureTextBox.ReadOnly = true;
            this.TemperatureTextBox.Size = new System.Drawing.Size(40, 20);
            this.TemperatureTextBox.TabIndex = 6;
            this.TemperatureTextBox.Text = "0.0";
            // 
            // PidRtGraph
            // 
            this.PidRtGraph.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PidRtGraph.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PidRtGraph.Location = new System.Drawing.Point(17, 325);
            this.PidRtGraph.Name = "PidRtGraph";
            this.PidRtGraph.Size = new System.Drawing.Size(1111, 374);
            this.PidRtGraph.TabIndex = 63;
            this.PidRtGraph.Text = "Pego1";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(364, 74);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(83, 13);
            this.label97.TabIndex = 61;
            this.label97.Text = "FW Version: NA";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(496, 74);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(77, 13);
            this.label98.TabIndex = 62;
            this.label98.Text = "Date Time NA:";

            //-----------------------------WinGOV Eng Config-------------------------
            WinGovEngConfig.Controls.Add(this.groupBox25);
            WinGovEngConfig.Controls.Add(this.groupBox24);
            WinGovEngConfig.Controls.Add(this.groupBox14);
            WinGovEngConfig.Controls.Add(this.buttonClearEngConfig);
            WinGovEngConfig.Controls.Add(this.label8);
            WinGovEngConfig.Controls.Add(this.groupBox21);
            WinGovEngConfig.Controls.Add(this.groupBox22);
            WinGovEngConfig.Controls.Add(this.groupBox23);
            WinGovEngConfig.Location = new System.Drawing.Point(4, 22);
            WinGovEngConfig.Name = "WinGovEngConfig";
            WinGovEngConfig.Size = new System.Drawing.Size(1157, 724);
            WinGovEngConfig.TabIndex = 9;
            WinGovEngConfig.Text = "WinGov Eng Config";
            WinGovEngConfig.UseVisualStyleBackColor = true;
            WinGovEngConfig.Enter += new System.EventHandler(this.WinGovEngConfig_Enter);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.comboBoxActResolverConstant);
            this.groupBox25.Controls.Add(this.textBoxActStepperStallguardIScale);
            this.groupBox25.Controls.Add(this.label172);
            this.groupBox25.Controls.Add(this.textBoxActStepperRateMax);
            this.groupBox25.Controls.Add(this.label170);
            this.groupBox25.Controls.Add(this.textBoxActStepperRateMin);
            this.groupBox25.Controls.Add(this.label171);
            this.groupBox25.Controls.Add(this.textBoxActStepperPTerm);
            this.groupBox25.Controls.Add(this.label169);
            this.groupBox25.Controls.Add(this.label168);
            this.groupBox25.Location = new System.Drawing.Point(884, 19);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(252, 504);
            this.groupBox25.TabIndex = 101;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Actuator Configuration";
            // 
            // comboBoxActResolverConstant
            // 
            this.comboBoxActResolverConstant.FormattingEnabled = true;
            this.comboBoxActResolverConstant.Items.AddRange(new object[] {
            "-0.009880",
            "-0.010100"});
            this.comboBoxActResolverConstant.Location = new System.Drawing.Point(161, 19);
            this.comboBoxActResolverConstant.Name = "comboBoxActResolverConstant";
            this.comboBoxActResolverConstant.Size = new System.Drawing.Size(72, 21);
            this.comboBoxActResolverConstant.TabIndex = 100;
            // 
            // textBoxActStepperStallguardIScale
            // 
            this.textBoxActStepperStallguardIScale.Location = new System.Drawing.Point(162, 142);
            this.textBoxActStepperStallguardIScale.Name = "textBoxActStepperStallguardIScale";
            this.textBoxActStepperStallguardIScale.Size = new System.Drawing.Size(72, 20);
            this.textBoxActStepperStallguardIScale.TabIndex = 99;
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.Location = new System.Drawing.Point(22, 149);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(127, 13);
            this.label172.TabIndex = 98;
            this.label172.Text = "Stepper Stallguard IScale";
            // 
            // textBoxActStepperRateMax
            // 
            this.textBoxActStepperRateMax.Location = new System.Drawing.Point(161, 114);
            this.textBoxActStepperRateMax.Name = "textBoxActStepperRateMax";
            this.textBoxActStepperRateMax.Size = new System.Drawing.Size(72, 20);
            this.textBoxActStepperRateMax.TabIndex = 97;
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(21, 121);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(93, 13);
            this.label170.TabIndex = 96;
            this.label170.Text = "Stepper Rate Max";
            // 
            // textBoxActStepperRateMin
            // 
            this.textBoxActStepperRateMin.Location = new System.Drawing.Point(161, 82);
            this.textBoxActStepperRateMin.Name = "textBoxActStepperRateMin";
            this.textBoxActStepperRateMin.Size = new System.Drawing.Size(72, 20);
            this.textBoxActStepperRateMin.TabIndex = 95;
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(21, 89);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(90, 13);
            this.label171.TabIndex = 94;
            this.label171.Text = "Stepper Rate Min";
            // 
            // textBoxActStepperPTerm
            // 
            this.textBoxActStepperPTerm.Location = new System.Drawing.Point(162, 50);
            this.textBoxActStepperPTerm.Name = "textBoxActStepperPTerm";
            this.textBoxActStepperPTerm.Size = new System.Drawing.Size(72, 20);
            this.textBoxActStepperPTerm.TabIndex = 93;
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point(22, 57);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(81, 13);
            this.label169.TabIndex = 92;
            this.label169.Text = "Stepper P Term";
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(22, 27);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(94, 13);
            this.label168.TabIndex = 90;
            this.label168.Text = "Resolver Constant";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.textBoxLRConstantDown);
            this.groupBox24.Controls.Add(this.label173);
            this.groupBox24.Controls.Add(this.textBoxLRBackoffTime);
            this.groupBox24.Controls.Add(this.label164);
            this.groupBox24.Controls.Add(this.textBoxLRDiffRateDown);
            this.groupBox24.Controls.Add(this.label165);
            this.groupBox24.Controls.Add(this.textBoxLRORSRateDown);
            this.groupBox24.Controls.Add(this.label166);
            this.groupBox24.Controls.Add(this.textBoxLRMinRateUp);
            this.groupBox24.Controls.Add(this.label167);
            this.groupBox24.Controls.Add(this.textBoxLRMinRateDown);
            this.groupBox24.Controls.Add(this.label160);
            this.groupBox24.Controls.Add(this.textBoxLRLowLRThreshold);
            this.groupBox24.Controls.Add(this.label161);
            this.groupBox24.Controls.Add(this.textBoxLRMaxRateUpLowLR);
            this.groupBox24.Controls.Add(this.label162);
            this.groupBox24.Controls.Add(this.textBoxLRMaxRateUpLowNotch);
            this.groupBox24.Controls.Add(this.label163);
            this.groupBox24.Controls.Add(this.textBoxLRMaxRateUp);
            this.groupBox24.Controls.Add(this.label142);
            this.groupBox24.Controls.Add(this.textBoxLRMaxRateDown);
            this.groupBox24.Controls.Add(this.label156);
            this.groupBox24.Controls.Add(this.textBoxLRConstantUpLowNotch);
            this.groupBox24.Controls.Add(this.label141);
            this.groupBox24.Controls.Add(this.textBoxLRConstantUp);
            this.groupBox24.Controls.Add(this.label140);
            this.groupBox24.Location = new System.Drawing.Point(602, 18);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(258, 505);
            this.groupBox24.TabIndex = 89;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "LR Configuration";
            // 
            // textBoxLRConstantDown
            // 
            this.textBoxLRConstantDown.Location = new System.Drawing.Point(165, 25);
            this.textBoxLRConstantDown.Name = "textBoxLRConstantDown";
            this.textBoxLRConstantDown.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRConstantDown.TabIndex = 90;
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(25, 32);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(80, 13);
            this.label173.TabIndex = 89;
            this.label173.Text = "Constant Down";
            // 
            // textBoxLRBackoffTime
            // 
            this.textBoxLRBackoffTime.Location = new System.Drawing.Point(165, 387);
            this.textBoxLRBackoffTime.Name = "textBoxLRBackoffTime";
            this.textBoxLRBackoffTime.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRBackoffTime.TabIndex = 88;
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(25, 394);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(70, 13);
            this.label164.TabIndex = 87;
            this.label164.Text = "Backoff Time";
            // 
            // textBoxLRDiffRateDown
            // 
            this.textBoxLRDiffRateDown.Location = new System.Drawing.Point(165, 357);
            this.textBoxLRDiffRateDown.Name = "textBoxLRDiffRateDown";
            this.textBoxLRDiffRateDown.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRDiffRateDown.TabIndex = 86;
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(25, 364);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(80, 13);
            this.label165.TabIndex = 85;
            this.label165.Text = "Diff Rate Down";
            // 
            // textBoxLRORSRateDown
            // 
            this.textBoxLRORSRateDown.Location = new System.Drawing.Point(165, 327);
            this.textBoxLRORSRateDown.Name = "textBoxLRORSRateDown";
            this.textBoxLRORSRateDown.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRORSRateDown.TabIndex = 84;
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(25, 334);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(87, 13);
            this.label166.TabIndex = 83;
            this.label166.Text = "ORS Rate Down";
            // 
            // textBoxLRMinRateUp
            // 
            this.textBoxLRMinRateUp.Location = new System.Drawing.Point(165, 297);
            this.textBoxLRMinRateUp.Name = "textBoxLRMinRateUp";
            this.textBoxLRMinRateUp.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRMinRateUp.TabIndex = 82;
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(25, 304);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(67, 13);
            this.label167.TabIndex = 81;
            this.label167.Text = "Min Rate Up";
            // 
            // textBoxLRMinRateDown
            // 
            this.textBoxLRMinRateDown.Location = new System.Drawing.Point(165, 267);
            this.textBoxLRMinRateDown.Name = "textBoxLRMinRateDown";
            this.textBoxLRMinRateDown.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRMinRateDown.TabIndex = 80;
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(25, 274);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(81, 13);
            this.label160.TabIndex = 79;
            this.label160.Text = "Min Rate Down";
            // 
            // textBoxLRLowLRThreshold
            // 
            this.textBoxLRLowLRThreshold.Location = new System.Drawing.Point(165, 237);
            this.textBoxLRLowLRThreshold.Name = "textBoxLRLowLRThreshold";
            this.textBoxLRLowLRThreshold.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRLowLRThreshold.TabIndex = 78;
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(25, 244);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(94, 13);
            this.label161.TabIndex = 77;
            this.label161.Text = "Low LR Threshold";
            // 
            // textBoxLRMaxRateUpLowLR
            // 
            this.textBoxLRMaxRateUpLowLR.Location = new System.Drawing.Point(165, 207);
            this.textBoxLRMaxRateUpLowLR.Name = "textBoxLRMaxRateUpLowLR";
            this.textBoxLRMaxRateUpLowLR.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRMaxRateUpLowLR.TabIndex = 76;
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(25, 214);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(110, 13);
            this.label162.TabIndex = 75;
            this.label162.Text = "Max Rate Up Low LR";
            // 
            // textBoxLRMaxRateUpLowNotch
            // 
            this.textBoxLRMaxRateUpLowNotch.Location = new System.Drawing.Point(165, 177);
            this.textBoxLRMaxRateUpLowNotch.Name = "textBoxLRMaxRateUpLowNotch";
            this.textBoxLRMaxRateUpLowNotch.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRMaxRateUpLowNotch.TabIndex = 74;
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(25, 184);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(125, 13);
            this.label163.TabIndex = 73;
            this.label163.Text = "Max Rate Up Low Notch";
            // 
            // textBoxLRMaxRateUp
            // 
            this.textBoxLRMaxRateUp.Location = new System.Drawing.Point(165, 147);
            this.textBoxLRMaxRateUp.Name = "textBoxLRMaxRateUp";
            this.textBoxLRMaxRateUp.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRMaxRateUp.TabIndex = 72;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(25, 154);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(70, 13);
            this.label142.TabIndex = 71;
            this.label142.Text = "Max Rate Up";
            // 
            // textBoxLRMaxRateDown
            // 
            this.textBoxLRMaxRateDown.Location = new System.Drawing.Point(165, 117);
            this.textBoxLRMaxRateDown.Name = "textBoxLRMaxRateDown";
            this.textBoxLRMaxRateDown.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRMaxRateDown.TabIndex = 70;
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(25, 124);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(84, 13);
            this.label156.TabIndex = 69;
            this.label156.Text = "Max Rate Down";
            // 
            // textBoxLRConstantUpLowNotch
            // 
            this.textBoxLRConstantUpLowNotch.Location = new System.Drawing.Point(165, 87);
            this.textBoxLRConstantUpLowNotch.Name = "textBoxLRConstantUpLowNotch";
            this.textBoxLRConstantUpLowNotch.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRConstantUpLowNotch.TabIndex = 68;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(25, 94);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(121, 13);
            this.label141.TabIndex = 67;
            this.label141.Text = "Constant Up Low Notch";
            // 
            // textBoxLRConstantUp
            // 
            this.textBoxLRConstantUp.Location = new System.Drawing.Point(165, 57);
            this.textBoxLRConstantUp.Name = "textBoxLRConstantUp";
            this.textBoxLRConstantUp.Size = new System.Drawing.Size(72, 20);
            this.textBoxLRConstantUp.TabIndex = 66;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(25, 64);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(66, 13);
            this.label140.TabIndex = 65;
            this.label140.Text = "Constant Up";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.buttonOpenActuatorConfig);
            this.groupBox14.Controls.Add(this.buttonSaveActuatorConfig);
            this.groupBox14.Location = new System.Drawing.Point(17, 318);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(198, 63);
            this.groupBox14.TabIndex = 64;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Engine Configuration Files";
            // 
            // label8
            // 
            label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(92, 566);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(271, 17);
            this.label8.TabIndex = 61;
            this.label8.Text = "Waiting for CPU Response, Please Wait...";
            this.label8.Visible = false;
            //
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.buttonSendActuatorSetup);
            this.groupBox21.Controls.Add(this.buttonGetActuatorSetup);
            this.groupBox21.Location = new System.Drawing.Point(17, 398);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(198, 63);
            this.groupBox21.TabIndex = 63;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Governor Setup";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.checkBoxDashtoLoadRegulator);
            this.groupBox22.Controls.Add(this.labelConfigNumber);
            this.groupBox22.Controls.Add(this.textBoxConfigNumber);
            this.groupBox22.Controls.Add(this.StartupRpmTextBox);
            this.groupBox22.Controls.Add(this.label99);
            this.groupBox22.Controls.Add(this.MinOilPressureTextBox);
            this.groupBox22.Controls.Add(this.CrankControlTextBox);
            this.groupBox22.Controls.Add(this.label100);
            this.groupBox22.Controls.Add(this.label102);
            this.groupBox22.Controls.Add(this.ConfigNameTextBox);
            this.groupBox22.Controls.Add(this.ConfigSetTextBox);
            this.groupBox22.Controls.Add(this.OverSpeedRPMTextBox);
            this.groupBox22.Controls.Add(this.label109);
            this.groupBox22.Controls.Add(this.label110);
            this.groupBox22.Controls.Add(this.label111);
            this.groupBox22.Controls.Add(this.EngConfigDataGridView);
            this.groupBox22.Location = new System.Drawing.Point(240, 18);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(338, 505);
            this.groupBox22.TabIndex = 62;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Engine Configuration";
            // 
            // checkBoxDashtoLoadRegulator
            // 
            this.checkBoxDashtoLoadRegulator.AutoSize = true;
            this.checkBoxDashtoLoadRegulator.Location = new System.Drawing.Point(14, 173);
            this.checkBoxDashtoLoadRegulator.Name = "checkBoxDashtoLoadRegulator";
            this.checkBoxDashtoLoadRegulator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxDashtoLoadRegulator.Size = new System.Drawing.Size(183, 17);
            this.checkBoxDashtoLoadRegulator.TabIndex = 62;
            this.checkBoxDashtoLoadRegulator.Text = ":Fixed Reference Load Regulator";
            this.checkBoxDashtoLoadRegulator.UseVisualStyleBackColor = true;
            // 
            // labelConfigNumber
            // 
            this.labelConfigNumber.AutoSize = true;
            this.labelConfigNumber.Location = new System.Drawing.Point(258, 90);
            this.labelConfigNumber.Name = "labelConfigNumber";
            this.labelConfigNumber.Size = new System.Drawing.Size(59, 13);
            this.labelConfigNumber.TabIndex = 61;
            this.labelConfigNumber.Text = "Config Ver:";
            this.labelConfigNumber.Visible = false;
            // 
            // textBoxConfigNumber
            // 
            this.textBoxConfigNumber.Location = new System.Drawing.Point(261, 115);
            this.textBoxConfigNumber.MaxLength = 20;
            this.textBoxConfigNumber.Name = "textBoxConfigNumber";
            this.textBoxConfigNumber.ReadOnly = true;
            this.textBoxConfigNumber.Size = new System.Drawing.Size(50, 20);
            this.textBoxConfigNumber.TabIndex = 60;
            this.textBoxConfigNumber.Visible = false;
            // 
            // StartupRpmTextBox
            // 
            this.StartupRpmTextBox.Location = new System.Drawing.Point(125, 83);
            this.StartupRpmTextBox.MaxLength = 10;
            this.StartupRpmTextBox.Name = "StartupRpmTextBox";
            this.StartupRpmTextBox.Size = new System.Drawing.Size(50, 20);
            this.StartupRpmTextBox.TabIndex = 26;
            this.StartupRpmTextBox.Text = "0.0";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(15, 85);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(71, 13);
            this.label99.TabIndex = 25;
            this.label99.Text = "Startup RPM:";
            // 
            // MinOilPressureTextBox
            // 
            this.MinOilPressureTextBox.Location = new System.Drawing.Point(125, 143);
            this.MinOilPressureTextBox.MaxLength = 10;
            this.MinOilPressureTextBox.Name = "MinOilPressureTextBox";
            this.MinOilPressureTextBox.Size = new System.Drawing.Size(50, 20);
            this.MinOilPressureTextBox.TabIndex = 24;
            this.MinOilPressureTextBox.Text = "0.0";
            // 
            // CrankControlTextBox
            // 
            this.CrankControlTextBox.Location = new System.Drawing.Point(125, 113);
            this.CrankControlTextBox.MaxLength = 10;
            this.CrankControlTextBox.Name = "CrankControlTextBox";
            this.CrankControlTextBox.Size = new System.Drawing.Size(50, 20);
            this.CrankControlTextBox.TabIndex = 23;
            this.CrankControlTextBox.Text = "0.0";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(15, 145);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(86, 13);
            this.label100.TabIndex = 22;
            this.label100.Text = "Min Oil Pressure:";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(15, 115);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(74, 13);
            this.label102.TabIndex = 21;
            this.label102.Text = "Crank Control:";
            // 
            // ConfigNameTextBox
            // 
            this.ConfigNameTextBox.Location = new System.Drawing.Point(125, 18);
            this.ConfigNameTextBox.MaxLength = 20;
            this.ConfigNameTextBox.Name = "ConfigNameTextBox";
            this.ConfigNameTextBox.Size = new System.Drawing.Size(120, 20);
            this.ConfigNameTextBox.TabIndex = 20;
            // 
            // ConfigSetTextBox
            // 
            this.ConfigSetTextBox.Location = new System.Drawing.Point(261, 173);
            this.ConfigSetTextBox.MaxLength = 10;
            this.ConfigSetTextBox.Name = "ConfigSetTextBox";
            this.ConfigSetTextBox.ReadOnly = true;
            this.ConfigSetTextBox.Size = new System.Drawing.Size(50, 20);
            this.ConfigSetTextBox.TabIndex = 19;
            this.ConfigSetTextBox.Text = "0.0";
            this.ConfigSetTextBox.Visible = false;
            // 
            // OverSpeedRPMTextBox
            // 
            this.OverSpeedRPMTextBox.Location = new System.Drawing.Point(125, 53);
            this.OverSpeedRPMTextBox.MaxLength = 10;
            this.OverSpeedRPMTextBox.Name = "OverSpeedRPMTextBox";
            this.OverSpeedRPMTextBox.Size = new System.Drawing.Size(50, 20);
            this.OverSpeedRPMTextBox.TabIndex = 18;
            this.OverSpeedRPMTextBox.Text = "0.0";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(15, 20);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(71, 13);
            this.label109.TabIndex = 17;
            this.label109.Text = "Config Name:";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(258, 154);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(59, 13);
            this.label110.TabIndex = 16;
            this.label110.Text = "Config Set:";
            this.label110.Visible = false;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(15, 55);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(94, 13);
            this.label111.TabIndex = 15;
            this.label111.Text = "Over Speed RPM:";
            // 
            // EngConfigDataGridView
            // 
            this.EngConfigDataGridView.AllowUserToAddRows = false;
            this.EngConfigDataGridView.AllowUserToDeleteRows = false;
            this.EngConfigDataGridView.AllowUserToResizeColumns = false;
            this.EngConfigDataGridView.AllowUserToResizeRows = false;
            this.EngConfigDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EngConfigDataGridView.Location = new System.Drawing.Point(18, 247);
            this.EngConfigDataGridView.Name = "EngConfigDataGridView";
            this.EngConfigDataGridView.RowHeadersWidth = 100;
            this.EngConfigDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.EngConfigDataGridView.Size = new System.Drawing.Size(299, 238);
            this.EngConfigDataGridView.TabIndex = 0;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.AdjustRateTextBox);
            this.groupBox23.Controls.Add(this.DgainTextBox);
            this.groupBox23.Controls.Add(this.IgainTextBox);
            this.groupBox23.Controls.Add(this.label112);
            this.groupBox23.Controls.Add(this.label113);
            this.groupBox23.Controls.Add(this.label116);
            this.groupBox23.Controls.Add(this.label130);
            this.groupBox23.Controls.Add(this.EngineTypeComboBox);
            this.groupBox23.Controls.Add(this.label139);
            this.groupBox23.Controls.Add(this.PgainTextBox);
            this.groupBox23.Location = new System.Drawing.Point(17, 18);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(198, 280);
            this.groupBox23.TabIndex = 60;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "PID Settings";
            // 
            // AdjustRateTextBox
            // 
            this.AdjustRateTextBox.Location = new System.Drawing.Point(95, 197);
            this.AdjustRateTextBox.Name = "AdjustRateTextBox";
            this.AdjustRateTextBox.ReadOnly = true;
            this.AdjustRateTextBox.Size = new System.Drawing.Size(50, 20);
            this.AdjustRateTextBox.TabIndex = 19;
            this.AdjustRateTextBox.Text = "0.0";
            this.AdjustRateTextBox.Visible = false;
            // 
            // DgainTextBox
            // 
            this.DgainTextBox.Location = new System.Drawing.Point(95, 78);
            this.DgainTextBox.Name = "DgainTextBox";
            this.DgainTextBox.Size = new System.Drawing.Size(50, 20);
            this.DgainTextBox.TabIndex = 2;
            this.DgainTextBox.Text = "0.0";
            // 
            // IgainTextBox
            // 
            this.IgainTextBox.Location = new System.Drawing.Point(95, 48);
            this.IgainTextBox.Name = "IgainTextBox";
            this.IgainTextBox.Size = new System.Drawing.Size(50, 20);
            this.IgainTextBox.TabIndex = 1;
            this.IgainTextBox.Text = "0.0";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(15, 226);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(67, 13);
            this.label112.TabIndex = 14;
            this.label112.Text = "Engine Type";
            this.label112.Visible = false;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(15, 200);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(62, 13);
            this.label113.TabIndex = 13;
            this.label113.Text = "Adjust Rate";
            this.label113.Visible = false;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(15, 80);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(61, 13);
            this.label116.TabIndex = 11;
            this.label116.Text = "D Gain (kd)";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(15, 50);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(52, 13);
            this.label130.TabIndex = 8;
            this.label130.Text = "I Gain (ki)";
            // 
            // EngineTypeComboBox
            // 
            this.EngineTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EngineTypeComboBox.FormattingEnabled = true;
            this.EngineTypeComboBox.Items.AddRange(new object[] {
            "80-E1-1154",
            "16-645-E3B",
            "16-645-F3B",
            "16-645-E3"});
            this.EngineTypeComboBox.Location = new System.Drawing.Point(95, 223);
            this.EngineTypeComboBox.Name = "EngineTypeComboBox";
            this.EngineTypeComboBox.Size = new System.Drawing.Size(80, 21);
            this.EngineTypeComboBox.TabIndex = 7;
            this.EngineTypeComboBox.Visible = false;
            this.EngineTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.EngineTypeComboBox_SelectedIndexChanged);
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(15, 20);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(60, 13);
            this.label139.TabIndex = 6;
            this.label139.Text = "P Gain (kp)";
            // 
            // PgainTextBox
            // 
            this.PgainTextBox.Location = new System.Drawing.Point(95, 18);
            this.PgainTextBox.Name = "PgainTextBox";
            this.PgainTextBox.Size = new System.Drawing.Size(50, 20);
            this.PgainTextBox.TabIndex = 0;
            this.PgainTextBox.Text = "0.0";
            // 
            //---------------------------------DiagnosticTab-------------------------------------
            DiagnosticTab.Controls.Add(this.groupBox26);
            DiagnosticTab.Controls.Add(this.RepairCalibrationBtn);
            DiagnosticTab.Controls.Add(this.buttonGetFlashInfo);
            DiagnosticTab.Controls.Add(this.FlashStatusGroupBox);
            DiagnosticTab.Controls.Add(this.FlashInfo2GroupBox);
            DiagnosticTab.Controls.Add(this.FlashInfo1GroupBox);
            DiagnosticTab.Controls.Add(this.buttonEraseFault);
            DiagnosticTab.Controls.Add(this.buttonEraseEPL);
            DiagnosticTab.Controls.Add(this.buttonEraseStats);
            DiagnosticTab.Controls.Add(this.groupBox2);
            DiagnosticTab.Controls.Add(this.dataGridView);
            DiagnosticTab.Location = new System.Drawing.Point(4, 22);
            DiagnosticTab.Name = "DiagnosticTab";
            DiagnosticTab.Padding = new System.Windows.Forms.Padding(3);
            DiagnosticTab.Size = new System.Drawing.Size(1157, 724);
            DiagnosticTab.TabIndex = 2;
            DiagnosticTab.Text = "Diagnostic";
            DiagnosticTab.UseVisualStyleBackColor = true;
            DiagnosticTab.Enter += new System.EventHandler(this.tabPage3_Enter);
            DiagnosticTab.Leave += new System.EventHandler(this.tabPage3_Leave);

            //
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.labelIERFlashWrap);
            this.groupBox26.Controls.Add(this.labelIERFlashStats);
            this.groupBox26.Controls.Add(this.label175);
            this.groupBox26.Controls.Add(this.labelIERFlashEnd);
            this.groupBox26.Controls.Add(this.labelIERFlashStart);
            this.groupBox26.Controls.Add(this.label178);
            this.groupBox26.Controls.Add(this.label179);
            this.groupBox26.Controls.Add(this.labelIERFlashPage);
            this.groupBox26.Controls.Add(this.label181);
            this.groupBox26.Controls.Add(this.label182);
            this.groupBox26.Location = new System.Drawing.Point(625, 246);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(487, 90);
            this.groupBox26.TabIndex = 14;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Integrated Event Recorder Flash Information";
            // 
            // labelIERFlashWrap
            // 
            this.labelIERFlashWrap.AutoSize = true;
            this.labelIERFlashWrap.Location = new System.Drawing.Point(283, 53);
            this.labelIERFlashWrap.Name = "labelIERFlashWrap";
            this.labelIERFlashWrap.Size = new System.Drawing.Size(33, 13);
            this.labelIERFlashWrap.TabIndex = 10;
            this.labelIERFlashWrap.Text = "Wrap";
            // 
            // labelIERFlashStats
            // 
            this.labelIERFlashStats.AutoSize = true;
            this.labelIERFlashStats.Location = new System.Drawing.Point(389, 53);
            this.labelIERFlashStats.Name = "labelIERFlashStats";
            this.labelIERFlashStats.Size = new System.Drawing.Size(31, 13);
            this.labelIERFlashStats.TabIndex = 9;
            this.labelIERFlashStats.Text = "Stats";
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(6, 25);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(74, 13);
            this.label175.TabIndex = 7;
            this.label175.Text = "Flash Enabled";
            // 
            // labelIERFlashEnd
            // 
            this.labelIERFlashEnd.AutoSize = true;
            this.labelIERFlashEnd.Location = new System.Drawing.Point(187, 53);
            this.labelIERFlashEnd.Name = "labelIERFlashEnd";
            this.labelIERFlashEnd.Size = new System.Drawing.Size(26, 13);
            this.labelIERFlashEnd.TabIndex = 6;
            this.labelIERFlashEnd.Text = "End";
            // 
            // labelIERFlashStart
            // 
            this.labelIERFlashStart.AutoSize = true;
            this.labelIERFlashStart.Location = new System.Drawing.Point(115, 53);
            this.labelIERFlashStart.Name = "labelIERFlashStart";
            this.labelIERFlashStart.Size = new System.Drawing.Size(29, 13);
            this.labelIERFlashStart.TabIndex = 5;
            this.labelIERFlashStart.Text = "Start";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
        }

        #endregion
    }
}

#pragma warning restore 1591
