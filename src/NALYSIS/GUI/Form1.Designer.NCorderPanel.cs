/*
 * Sets layout, captions, tooltips and event handlers for the form's start buttons, screen radio
 * buttons, counter labels, threshold boxes and signal group boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using System.Management;

using System.Runtime.InteropServices;
using Gigasoft.ProEssentials;
using System.Threading;




namespace NALYSIS.GUI
{
    partial class Form1
    {
        /// <summary>
        /// Only assigns properties and wires events, so every control field it touches must already
        /// be constructed or a NullReferenceException follows.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.StartNconnectBtn.Size = new System.Drawing.Size(75, 23);
            this.StartNconnectBtn.TabIndex = 52;
            this.StartNconnectBtn.Text = "Start";
            this.toolTip1.SetToolTip(this.StartNconnectBtn, "Start/Stop NConnect Real Time Update");
            this.StartNconnectBtn.UseVisualStyleBackColor = true;
            this.StartNconnectBtn.Visible = false;
            this.StartNconnectBtn.Click += new System.EventHandler(this.button12_Click_3);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(896, 53);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(75, 23);
            this.button12.TabIndex = 53;
            this.button12.Text = "Start";
            this.toolTip1.SetToolTip(this.button12, "Start/Stop all data acquisition");
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click_4);
            // 
            // AutoApnListBox
            // 
            this.AutoApnListBox.CheckOnClick = true;
            this.AutoApnListBox.FormattingEnabled = true;
            this.AutoApnListBox.Items.AddRange(new object[] {
            "Auto APN"});
            this.AutoApnListBox.Location = new System.Drawing.Point(20, 85);
            this.AutoApnListBox.Name = "AutoApnListBox";
            this.AutoApnListBox.Size = new System.Drawing.Size(180, 19);
            this.AutoApnListBox.TabIndex = 55;
            this.toolTip1.SetToolTip(this.AutoApnListBox, "If enabled, NCompass will cycle through APN list until successful");
            // 
            // CanAccessRadioBtn
            // 
            this.CanAccessRadioBtn.AutoSize = true;
            this.CanAccessRadioBtn.Location = new System.Drawing.Point(465, 20);
            this.CanAccessRadioBtn.Name = "CanAccessRadioBtn";
            this.CanAccessRadioBtn.Size = new System.Drawing.Size(47, 17);
            this.CanAccessRadioBtn.TabIndex = 9;
            this.CanAccessRadioBtn.Text = "CAN";
            this.toolTip1.SetToolTip(this.CanAccessRadioBtn, "Master CAN Monitor");
            this.CanAccessRadioBtn.UseVisualStyleBackColor = true;
            this.CanAccessRadioBtn.CheckedChanged += new System.EventHandler(this.CanAccessRadioBtn_CheckedChanged);
            // 
            // MainRadioBtn
            // 
            this.MainRadioBtn.AutoSize = true;
            this.MainRadioBtn.Location = new System.Drawing.Point(15, 20);
            this.MainRadioBtn.Name = "MainRadioBtn";
            this.MainRadioBtn.Size = new System.Drawing.Size(48, 17);
            this.MainRadioBtn.TabIndex = 3;
            this.MainRadioBtn.Text = "Main";
            this.toolTip1.SetToolTip(this.MainRadioBtn, "RTD Data");
            this.MainRadioBtn.UseVisualStyleBackColor = true;
            this.MainRadioBtn.CheckedChanged += new System.EventHandler(this.MainRadioBtn_CheckedChanged);
            // 
            // IdrvRadioBtn
            // 
            this.IdrvRadioBtn.AutoSize = true;
            this.IdrvRadioBtn.Location = new System.Drawing.Point(390, 20);
            this.IdrvRadioBtn.Name = "IdrvRadioBtn";
            this.IdrvRadioBtn.Size = new System.Drawing.Size(51, 17);
            this.IdrvRadioBtn.TabIndex = 8;
            this.IdrvRadioBtn.Text = "IDRV";
            this.toolTip1.SetToolTip(this.IdrvRadioBtn, "IDRV Data Monitor");
            this.IdrvRadioBtn.UseVisualStyleBackColor = true;
            this.IdrvRadioBtn.CheckedChanged += new System.EventHandler(this.IdrvRadioBtn_CheckedChanged_1);
            // 
            // Screen1RadioBtn
            // 
            this.Screen1RadioBtn.AutoSize = true;
            this.Screen1RadioBtn.Location = new System.Drawing.Point(90, 20);
            this.Screen1RadioBtn.Name = "Screen1RadioBtn";
            this.Screen1RadioBtn.Size = new System.Drawing.Size(53, 17);
            this.Screen1RadioBtn.TabIndex = 4;
            this.Screen1RadioBtn.Text = "Scrn2";
            this.toolTip1.SetToolTip(this.Screen1RadioBtn, "Screen 1");
            this.Screen1RadioBtn.UseVisualStyleBackColor = true;
            this.Screen1RadioBtn.CheckedChanged += new System.EventHandler(this.Screen1RadioBtn_CheckedChanged);
            // 
            // Screen2RadioBtn
            // 
            this.Screen2RadioBtn.AutoSize = true;
            this.Screen2RadioBtn.Location = new System.Drawing.Point(165, 20);
            this.Screen2RadioBtn.Name = "Screen2RadioBtn";
            this.Screen2RadioBtn.Size = new System.Drawing.Size(53, 17);
            this.Screen2RadioBtn.TabIndex = 5;
            this.Screen2RadioBtn.Text = "Scrn3";
            this.toolTip1.SetToolTip(this.Screen2RadioBtn, "Screen 2");
            this.Screen2RadioBtn.UseVisualStyleBackColor = true;
            this.Screen2RadioBtn.CheckedChanged += new System.EventHandler(this.Screen2RadioBtn_CheckedChanged);
            // 
            // Screen5RadioBtn
            // 
            this.Screen5RadioBtn.AutoSize = true;
            this.Screen5RadioBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Screen5RadioBtn.Location = new System.Drawing.Point(240, 20);
            this.Screen5RadioBtn.Name = "Screen5RadioBtn";
            this.Screen5RadioBtn.Size = new System.Drawing.Size(53, 17);
            this.Screen5RadioBtn.TabIndex = 6;
            this.Screen5RadioBtn.Text = "Scrn4";
            this.toolTip1.SetToolTip(this.Screen5RadioBtn, "Screen 5");
            this.Screen5RadioBtn.UseVisualStyleBackColor = true;
            this.Screen5RadioBtn.CheckedChanged += new System.EventHandler(this.Screen5RadioBtn_CheckedChanged);
            // 
            // ILimitRadioBtn
            // 
            this.ILimitRadioBtn.AutoSize = true;
            this.ILimitRadioBtn.Location = new System.Drawing.Point(488, 31);
            this.ILimitRadioBtn.Name = "ILimitRadioBtn";
            this.ILimitRadioBtn.Size = new System.Drawing.Size(69, 17);
            this.ILimitRadioBtn.TabIndex = 7;
            this.ILimitRadioBtn.Text = "I. Limiting";
            this.toolTip1.SetToolTip(this.ILimitRadioBtn, "NFORCE Real Time: Idle Limiting");
            this.ILimitRadioBtn.UseVisualStyleBackColor = true;
            this.ILimitRadioBtn.Visible = false;
            this.ILimitRadioBtn.CheckedChanged += new System.EventHandler(this.Screen6RadioBtn_CheckedChanged);
            // 
            // ReserverdRadioBtn
            // 
            this.ReserverdRadioBtn.AutoSize = true;
            this.ReserverdRadioBtn.Location = new System.Drawing.Point(462, 0);
            this.ReserverdRadioBtn.Name = "ReserverdRadioBtn";
            this.ReserverdRadioBtn.Size = new System.Drawing.Size(53, 17);
            this.ReserverdRadioBtn.TabIndex = 11;
            this.ReserverdRadioBtn.Text = "NULL";
            this.toolTip1.SetToolTip(this.ReserverdRadioBtn, "Master CAN Fault");
            this.ReserverdRadioBtn.UseVisualStyleBackColor = true;
            this.ReserverdRadioBtn.Visible = false;

            // 
            // StartRtdBtn
            // 
            this.StartRtdBtn.Location = new System.Drawing.Point(10, 18);
            this.StartRtdBtn.Name = "StartRtdBtn";
            this.StartRtdBtn.Size = new System.Drawing.Size(37, 30);
            this.StartRtdBtn.TabIndex = 13;
            this.StartRtdBtn.Text = "Start";
            this.toolTip1.SetToolTip(this.StartRtdBtn, "Start/Stop Real Time Updates");
            this.StartRtdBtn.UseVisualStyleBackColor = true;
            this.StartRtdBtn.Click += new System.EventHandler(this.StartRtdBtn_Click_1);
            //
            // label62
            //
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 45);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(40, 13);
            this.label62.TabIndex = 22;
            this.label62.Text = "MM:  0";
            this.toolTip1.SetToolTip(this.label62, "Missed Message Counter");
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(105, 70);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(25, 13);
            this.label27.TabIndex = 21;
            this.label27.Text = "UK:";
            this.toolTip1.SetToolTip(this.label27, "Unknown Message Counter");
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(38, 13);
            this.label24.TabIndex = 20;
            this.label24.Text = "VM:  0";
            this.toolTip1.SetToolTip(this.label24, "Valid Messages Received Counter");
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 70);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(44, 13);
            this.label22.TabIndex = 19;
            this.label22.Text = "CRC:  0";
            this.toolTip1.SetToolTip(this.label22, "CRC Error Counter");
            //
            // labelPressureSwitch1
            //
            this.labelPressureSwitch1.AutoSize = true;
            this.labelPressureSwitch1.Location = new System.Drawing.Point(10, 25);
            this.labelPressureSwitch1.Name = "labelPressureSwitch1";
            this.labelPressureSwitch1.Size = new System.Drawing.Size(64, 13);
            this.labelPressureSwitch1.TabIndex = 26;
            this.labelPressureSwitch1.Text = "Nullify (Trail)";
            this.toolTip1.SetToolTip(this.labelPressureSwitch1, "Missed Message Counter");
            //
            // labelPressureSwitch2
            //
            this.labelPressureSwitch2.AutoSize = true;
            this.labelPressureSwitch2.Location = new System.Drawing.Point(10, 50);
            this.labelPressureSwitch2.Name = "labelPressureSwitch2";
            this.labelPressureSwitch2.Size = new System.Drawing.Size(71, 13);
            this.labelPressureSwitch2.TabIndex = 28;
            this.labelPressureSwitch2.Text = "Actuator Pipe";
            this.toolTip1.SetToolTip(this.labelPressureSwitch2, "Missed Message Counter");
            //
            // labelPressureSwitch3
            //
            this.labelPressureSwitch3.AutoSize = true;
            this.labelPressureSwitch3.Location = new System.Drawing.Point(180, 25);
            this.labelPressureSwitch3.Name = "labelPressureSwitch3";
            this.labelPressureSwitch3.Size = new System.Drawing.Size(30, 13);
            this.labelPressureSwitch3.TabIndex = 29;
            this.labelPressureSwitch3.Text = "Horn";
            this.toolTip1.SetToolTip(this.labelPressureSwitch3, "Missed Message Counter");
            //
            // labelPressureSwitch4
            //
            this.labelPressureSwitch4.AutoSize = true;
            this.labelPressureSwitch4.Location = new System.Drawing.Point(180, 50);
            this.labelPressureSwitch4.Name = "labelPressureSwitch4";
            this.labelPressureSwitch4.Size = new System.Drawing.Size(24, 13);
            this.labelPressureSwitch4.TabIndex = 30;
            this.labelPressureSwitch4.Text = "EIE";
            this.toolTip1.SetToolTip(this.labelPressureSwitch4, "Missed Message Counter");
            //
            // labelDigIn4
            //
            this.labelDigIn4.AutoSize = true;
            this.labelDigIn4.Location = new System.Drawing.Point(10, 100);
            this.labelDigIn4.Name = "labelDigIn4";
            this.labelDigIn4.Size = new System.Drawing.Size(48, 13);
            this.labelDigIn4.TabIndex = 30;
            this.labelDigIn4.Text = "DV MU3";
            this.toolTip1.SetToolTip(this.labelDigIn4, "Missed Message Counter");
            //
            // labelDigIn3
            //
            this.labelDigIn3.AutoSize = true;
            this.labelDigIn3.Location = new System.Drawing.Point(10, 75);
            this.labelDigIn3.Name = "labelDigIn3";
            this.labelDigIn3.Size = new System.Drawing.Size(47, 13);
            this.labelDigIn3.TabIndex = 29;
            this.labelDigIn3.Text = "CV MU7";
            this.toolTip1.SetToolTip(this.labelDigIn3, "Missed Message Counter");
            //
            // labelDigIn2
            //
            this.labelDigIn2.AutoSize = true;
            this.labelDigIn2.Location = new System.Drawing.Point(10, 50);
            this.labelDigIn2.Name = "labelDigIn2";
            this.labelDigIn2.Size = new System.Drawing.Size(53, 13);
            this.labelDigIn2.TabIndex = 28;
            this.labelDigIn2.Text = "BV MU12";
            this.toolTip1.SetToolTip(this.labelDigIn2, "Missed Message Counter");
            //
            // labelDigIn1
            //
            this.labelDigIn1.AutoSize = true;
            this.labelDigIn1.Location = new System.Drawing.Point(10, 25);
            this.labelDigIn1.Name = "labelDigIn1";
            this.labelDigIn1.Size = new System.Drawing.Size(53, 13);
            this.labelDigIn1.TabIndex = 26;
            this.labelDigIn1.Text = "AV MU15";
            this.toolTip1.SetToolTip(this.labelDigIn1, "Missed Message Counter");
            // 
            // labelDigIn5
            // 
            this.labelDigIn5.AutoSize = true;
            this.labelDigIn5.Location = new System.Drawing.Point(10, 125);
            this.labelDigIn5.Name = "labelDigIn5";
            this.labelDigIn5.Size = new System.Drawing.Size(47, 13);
            this.labelDigIn5.TabIndex = 35;
            this.labelDigIn5.Text = "GF MU6";
            this.toolTip1.SetToolTip(this.labelDigIn5, "Missed Message Counter");
            // 
            // labelDigIn6
            // 
            this.labelDigIn6.AutoSize = true;
            this.labelDigIn6.Location = new System.Drawing.Point(10, 150);
            this.labelDigIn6.Name = "labelDigIn6";
            this.labelDigIn6.Size = new System.Drawing.Size(17, 13);
            this.labelDigIn6.TabIndex = 36;
            this.labelDigIn6.Text = "IS";
            this.toolTip1.SetToolTip(this.labelDigIn6, "Missed Message Counter");
            // 
            // labelDigIn7
            // 
            this.labelDigIn7.AutoSize = true;
            this.labelDigIn7.Location = new System.Drawing.Point(10, 175);
            this.labelDigIn7.Name = "labelDigIn7";
            this.labelDigIn7.Size = new System.Drawing.Size(58, 13);
            this.labelDigIn7.TabIndex = 37;
            this.labelDigIn7.Text = "FWD MU8";
            this.toolTip1.SetToolTip(this.labelDigIn7, "Missed Message Counter");
            // 
            // labelDigIn8
            // 
            this.labelDigIn8.AutoSize = true;
            this.labelDigIn8.Location = new System.Drawing.Point(10, 200);
            this.labelDigIn8.Name = "labelDigIn8";
            this.labelDigIn8.Size = new System.Drawing.Size(55, 13);
            this.labelDigIn8.TabIndex = 38;
            this.labelDigIn8.Text = "REV MU9";
            this.toolTip1.SetToolTip(this.labelDigIn8, "Missed Message Counter");
            // 
            // labelDigIn9
            // 
            this.labelDigIn9.AutoSize = true;
            this.labelDigIn9.Location = new System.Drawing.Point(120, 25);
            this.labelDigIn9.Name = "labelDigIn9";
            this.labelDigIn9.Size = new System.Drawing.Size(28, 13);
            this.labelDigIn9.TabIndex = 39;
            this.labelDigIn9.Text = "PCS";
            this.toolTip1.SetToolTip(this.labelDigIn9, "Missed Message Counter");
            // 
            // labelDigIn10
            // 
            this.labelDigIn10.AutoSize = true;
            this.labelDigIn10.Location = new System.Drawing.Point(120, 50);
            this.labelDigIn10.Name = "labelDigIn10";
            this.labelDigIn10.Size = new System.Drawing.Size(49, 13);
            this.labelDigIn10.TabIndex = 40;
            this.labelDigIn10.Text = "E HORN";
            this.toolTip1.SetToolTip(this.labelDigIn10, "Missed Message Counter");
            // 
            // labelDigIn12
            // 
            this.labelDigIn12.AutoSize = true;
            this.labelDigIn12.Location = new System.Drawing.Point(120, 100);
            this.labelDigIn12.Name = "labelDigIn12";
            this.labelDigIn12.Size = new System.Drawing.Size(54, 13);
            this.labelDigIn12.TabIndex = 45;
            this.labelDigIn12.Text = "DB MU21";
            this.toolTip1.SetToolTip(this.labelDigIn12, "Missed Message Counter");
            // 
            // labelDigIn11
            // 
            this.labelDigIn11.AutoSize = true;
            this.labelDigIn11.Location = new System.Drawing.Point(120, 75);
            this.labelDigIn11.Name = "labelDigIn11";
            this.labelDigIn11.Size = new System.Drawing.Size(54, 13);
            this.labelDigIn11.TabIndex = 46;
            this.labelDigIn11.Text = "DB MU17";
            this.toolTip1.SetToolTip(this.labelDigIn11, "Missed Message Counter");
            // 
            // labelDigIn13
            // 
            this.labelDigIn13.AutoSize = true;
            this.labelDigIn13.Location = new System.Drawing.Point(120, 125);
            this.labelDigIn13.Name = "labelDigIn13";
            this.labelDigIn13.Size = new System.Drawing.Size(64, 13);
            this.labelDigIn13.TabIndex = 47;
            this.labelDigIn13.Text = "VIG RESET";
            this.toolTip1.SetToolTip(this.labelDigIn13, "Missed Message Counter");
            // 
            // labelDigIn14
            // 
            this.labelDigIn14.AutoSize = true;
            this.labelDigIn14.Location = new System.Drawing.Point(120, 150);
            this.labelDigIn14.Name = "labelDigIn14";
            this.labelDigIn14.Size = new System.Drawing.Size(50, 13);
            this.labelDigIn14.TabIndex = 48;
            this.labelDigIn14.Text = "MVAL IN";
            this.toolTip1.SetToolTip(this.labelDigIn14, "Missed Message Counter");
            //
            // DigInSpare1Lbl
            //
            this.DigInSpare1Lbl.AutoSize = true;
            this.DigInSpare1Lbl.Location = new System.Drawing.Point(120, 175);
            this.DigInSpare1Lbl.Name = "DigInSpare1Lbl";
            this.DigInSpare1Lbl.Size = new System.Drawing.Size(49, 13);
            this.DigInSpare1Lbl.TabIndex = 49;
            this.DigInSpare1Lbl.Text = "SPARE1";
            this.toolTip1.SetToolTip(this.DigInSpare1Lbl, "Missed Message Counter");
            //
            // DigInSpare2Lbl
            //
            this.DigInSpare2Lbl.AutoSize = true;
            this.DigInSpare2Lbl.Location = new System.Drawing.Point(120, 200);
            this.DigInSpare2Lbl.Name = "DigInSpare2Lbl";
            this.DigInSpare2Lbl.Size = new System.Drawing.Size(49, 13);
            this.DigInSpare2Lbl.TabIndex = 50;
            this.DigInSpare2Lbl.Text = "SPARE2";
            this.toolTip1.SetToolTip(this.DigInSpare2Lbl, "Missed Message Counter");
            // 
            // StartRdpBtn
            // 
            this.StartRdpBtn.Location = new System.Drawing.Point(21, 20);
            this.StartRdpBtn.Name = "StartRdpBtn";
            this.StartRdpBtn.Size = new System.Drawing.Size(102, 23);
            this.StartRdpBtn.TabIndex = 7;
            this.StartRdpBtn.Text = "Start";
            this.toolTip1.SetToolTip(this.StartRdpBtn, "Start/Stop Real Time Updates");
            this.StartRdpBtn.UseVisualStyleBackColor = true;
            this.StartRdpBtn.Click += new System.EventHandler(this.StartRdpBtn_Click);
            //
            // buttonPassThru
            //
            this.buttonPassThru.Location = new System.Drawing.Point(21, 87);
            this.buttonPassThru.Name = "buttonPassThru";
            this.buttonPassThru.Size = new System.Drawing.Size(102, 23);
            this.buttonPassThru.TabIndex = 58;
            this.buttonPassThru.Text = "Pass Thru";
            this.toolTip1.SetToolTip(this.buttonPassThru, "Place System into pass thru mode, allows direct communications with the NCORDER");
            this.buttonPassThru.UseVisualStyleBackColor = true;
            this.buttonPassThru.Visible = false;
            this.buttonPassThru.Click += new System.EventHandler(this.buttonPassThru_Click);
            //
            // button29
            //
            this.button29.Location = new System.Drawing.Point(265, 13);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(75, 23);
            this.button29.TabIndex = 59;
            this.button29.Text = "FW Version";
            this.toolTip1.SetToolTip(this.button29, "Get FW Version");
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Visible = false;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            //
            // LeadTrailLabel
            //
            this.LeadTrailLabel.AutoSize = true;
            this.LeadTrailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeadTrailLabel.Location = new System.Drawing.Point(10, 75);
            this.LeadTrailLabel.Name = "LeadTrailLabel";
            this.LeadTrailLabel.Size = new System.Drawing.Size(40, 17);
            this.LeadTrailLabel.TabIndex = 35;
            this.LeadTrailLabel.Text = "Lead";
            this.toolTip1.SetToolTip(this.LeadTrailLabel, "Missed Message Counter");
            //
            // VigTimeLeftLbl
            //
            this.VigTimeLeftLbl.AutoSize = true;
            this.VigTimeLeftLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VigTimeLeftLbl.Location = new System.Drawing.Point(180, 75);
            this.VigTimeLeftLbl.Name = "VigTimeLeftLbl";
            this.VigTimeLeftLbl.Size = new System.Drawing.Size(73, 17);
            this.VigTimeLeftLbl.TabIndex = 66;
            this.VigTimeLeftLbl.Text = "0 seconds";
            this.toolTip1.SetToolTip(this.VigTimeLeftLbl, "Missed Message Counter");
            //
            // BcPressThresBox
            //
            this.BcPressThresBox.Location = new System.Drawing.Point(120, 0);
            this.BcPressThresBox.Name = "BcPressThresBox";
            this.BcPressThresBox.ReadOnly = true;
            this.BcPressThresBox.Size = new System.Drawing.Size(30, 20);
            this.BcPressThresBox.TabIndex = 34;
            this.toolTip1.SetToolTip(this.BcPressThresBox, "Brake Cylinder Event Threshold (psi)");
            this.BcPressThresBox.Visible = false;
            //
            // DBVThresBox
            //
            this.DBVThresBox.Location = new System.Drawing.Point(233, 0);
            this.DBVThresBox.Name = "DBVThresBox";
            this.DBVThresBox.ReadOnly = true;
            this.DBVThresBox.Size = new System.Drawing.Size(30, 20);
            this.DBVThresBox.TabIndex = 35;
            this.toolTip1.SetToolTip(this.DBVThresBox, "DBV Event Threshold");
            this.DBVThresBox.Visible = false;
            //
            // BpPressThresBox
            //
            this.BpPressThresBox.Location = new System.Drawing.Point(156, 1);
            this.BpPressThresBox.Name = "BpPressThresBox";
            this.BpPressThresBox.ReadOnly = true;
            this.BpPressThresBox.Size = new System.Drawing.Size(30, 20);
            this.BpPressThresBox.TabIndex = 36;
            this.toolTip1.SetToolTip(this.BpPressThresBox, "Brake Pipe Event Threshold (psi)");
            this.BpPressThresBox.Visible = false;
            //
            // SpeedThresBox
            //
            this.SpeedThresBox.Location = new System.Drawing.Point(192, 1);
            this.SpeedThresBox.Name = "SpeedThresBox";
            this.SpeedThresBox.ReadOnly = true;
            this.SpeedThresBox.Size = new System.Drawing.Size(30, 20);
            this.SpeedThresBox.TabIndex = 37;
            this.toolTip1.SetToolTip(this.SpeedThresBox, "Speed Event Threshold (MPH)");
            this.SpeedThresBox.Visible = false;
            // 
            // TEThresBox
            //
            this.TEThresBox.Location = new System.Drawing.Point(270, 0);
            this.TEThresBox.Name = "TEThresBox";
            this.TEThresBox.ReadOnly = true;
            this.TEThresBox.Size = new System.Drawing.Size(30, 20);
            this.TEThresBox.TabIndex = 38;
            this.toolTip1.SetToolTip(this.TEThresBox, "TE Event Threshold");
            this.TEThresBox.Visible = false;
            // 
            // StartChamberTstBtn
            //
            this.StartChamberTstBtn.Enabled = false;
            this.StartChamberTstBtn.Location = new System.Drawing.Point(138, 87);
            this.StartChamberTstBtn.Name = "StartChamberTstBtn";
            this.StartChamberTstBtn.Size = new System.Drawing.Size(75, 23);
            this.StartChamberTstBtn.TabIndex = 60;
            this.StartChamberTstBtn.Text = "Start Test";
            this.toolTip1.SetToolTip(this.StartChamberTstBtn, "Start SAER Chamber Test");
            this.StartChamberTstBtn.UseVisualStyleBackColor = true;
            this.StartChamberTstBtn.Visible = false;
            this.StartChamberTstBtn.Click += new System.EventHandler(this.StartChamberTstBtn_Click);
            // 
            // CommFailCnt
            //
            this.CommFailCnt.AutoSize = true;
            this.CommFailCnt.Location = new System.Drawing.Point(181, 15);
            this.CommFailCnt.Name = "CommFailCnt";
            this.CommFailCnt.Size = new System.Drawing.Size(98, 13);
            this.CommFailCnt.TabIndex = 33;
            this.CommFailCnt.Text = "Comm Fail Count: 0";
            this.toolTip1.SetToolTip(this.CommFailCnt, "Missed Message Counter");
            this.CommFailCnt.Visible = false;
            //
            // textBox5
            //
            this.textBox5.Location = new System.Drawing.Point(220, 2);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(30, 20);
            this.textBox5.TabIndex = 36;
            this.toolTip1.SetToolTip(this.textBox5, "Brake Pipe Event Threshold (psi)");
            this.textBox5.Visible = false;
            //
            // textBox7
            //
            this.textBox7.Location = new System.Drawing.Point(171, -1);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(30, 20);
            this.textBox7.TabIndex = 34;
            this.toolTip1.SetToolTip(this.textBox7, "Brake Cylinder Event Threshold (psi)");
            this.textBox7.Visible = false;
            //
            // DistanceBox
            //
            this.DistanceBox.BackColor = System.Drawing.Color.White;
            this.DistanceBox.Location = new System.Drawing.Point(295, 67);
            this.DistanceBox.Name = "DistanceBox";
            this.DistanceBox.ReadOnly = true;
            this.DistanceBox.Size = new System.Drawing.Size(60, 20);
            this.DistanceBox.TabIndex = 34;
            this.toolTip1.SetToolTip(this.DistanceBox, "Distance travelled since last reset");
            //
            // EventThrottleIdBox
            //
            this.EventThrottleIdBox.BackColor = System.Drawing.Color.White;
            this.EventThrottleIdBox.Location = new System.Drawing.Point(295, 92);
            this.EventThrottleIdBox.Name = "EventThrottleIdBox";
            this.EventThrottleIdBox.ReadOnly = true;
            this.EventThrottleIdBox.Size = new System.Drawing.Size(60, 20);
            this.EventThrottleIdBox.TabIndex = 32;
            this.toolTip1.SetToolTip(this.EventThrottleIdBox, "Throttle Position");
            //
            // EventCustIdBox
            //
            this.EventCustIdBox.BackColor = System.Drawing.Color.White;
            this.EventCustIdBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EventCustIdBox.Location = new System.Drawing.Point(295, 42);
            this.EventCustIdBox.Name = "EventCustIdBox";
            this.EventCustIdBox.ReadOnly = true;
            this.EventCustIdBox.Size = new System.Drawing.Size(100, 20);
            this.EventCustIdBox.TabIndex = 20;
            this.toolTip1.SetToolTip(this.EventCustIdBox, "Customer ID");
            //
            // EventWheelDiaBox
            //
            this.EventWheelDiaBox.BackColor = System.Drawing.Color.White;
            this.EventWheelDiaBox.Location = new System.Drawing.Point(100, 67);
            this.EventWheelDiaBox.Name = "EventWheelDiaBox";
            this.EventWheelDiaBox.ReadOnly = true;
            this.EventWheelDiaBox.Size = new System.Drawing.Size(70, 20);
            this.EventWheelDiaBox.TabIndex = 18;
            this.toolTip1.SetToolTip(this.EventWheelDiaBox, "Wheel Diameter in inches");
            //
            // EventLocoIdBox
            //
            this.EventLocoIdBox.BackColor = System.Drawing.Color.White;
            this.EventLocoIdBox.Location = new System.Drawing.Point(100, 42);
            this.EventLocoIdBox.Name = "EventLocoIdBox";
            this.EventLocoIdBox.Size = new System.Drawing.Size(70, 20);
            this.EventLocoIdBox.TabIndex = 1;
            this.toolTip1.SetToolTip(this.EventLocoIdBox, "Locomotive ID");
            //
            // EventPprBox
            //
            this.EventPprBox.BackColor = System.Drawing.Color.White;
            this.EventPprBox.Location = new System.Drawing.Point(100, 92);
            this.EventPprBox.Name = "EventPprBox";
            this.EventPprBox.ReadOnly = true;
            this.EventPprBox.Size = new System.Drawing.Size(70, 20);
            this.EventPprBox.TabIndex = 36;
            this.toolTip1.SetToolTip(this.EventPprBox, "Axle generator pulses/rev");
            //
            // label107
            //
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(105, 20);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(22, 13);
            this.label107.TabIndex = 23;
            this.label107.Text = "qIn";
            this.toolTip1.SetToolTip(this.label107, "Unknown Message Counter");
            //
            // label114
            //
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(105, 45);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(30, 13);
            this.label114.TabIndex = 24;
            this.label114.Text = "qOut";
            this.toolTip1.SetToolTip(this.label114, "Unknown Message Counter");
            //
            // label115
            //
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(200, 20);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(48, 13);
            this.label115.TabIndex = 25;
            this.label115.Text = "saved 0:";
            this.toolTip1.SetToolTip(this.label115, "Number of RTD packets saved to recorded file");
            // 
            // Screen6RadioBtn
            //
            this.Screen6RadioBtn.AutoSize = true;
            this.Screen6RadioBtn.Location = new System.Drawing.Point(315, 20);
            this.Screen6RadioBtn.Name = "Screen6RadioBtn";
            this.Screen6RadioBtn.Size = new System.Drawing.Size(53, 17);
            this.Screen6RadioBtn.TabIndex = 12;
            this.Screen6RadioBtn.Text = "Scrn5";
            this.toolTip1.SetToolTip(this.Screen6RadioBtn, "Screen 5");
            this.Screen6RadioBtn.UseVisualStyleBackColor = true;
            this.Screen6RadioBtn.CheckedChanged += new System.EventHandler(this.Screen6RadioBtn_CheckedChanged_1);
            // 
            // DigInSpare3Lbl
            // 
            this.DigInSpare3Lbl.AutoSize = true;
            this.DigInSpare3Lbl.Location = new System.Drawing.Point(230, 25);
            this.DigInSpare3Lbl.Name = "DigInSpare3Lbl";
            this.DigInSpare3Lbl.Size = new System.Drawing.Size(41, 13);
            this.DigInSpare3Lbl.TabIndex = 67;
            this.DigInSpare3Lbl.Text = "Spare3";
            this.toolTip1.SetToolTip(this.DigInSpare3Lbl, "Missed Message Counter");
            // 
            // DigInSpare4Lbl
            // 
            this.DigInSpare4Lbl.AutoSize = true;
            this.DigInSpare4Lbl.Location = new System.Drawing.Point(230, 50);
            this.DigInSpare4Lbl.Name = "DigInSpare4Lbl";
            this.DigInSpare4Lbl.Size = new System.Drawing.Size(41, 13);
            this.DigInSpare4Lbl.TabIndex = 68;
            this.DigInSpare4Lbl.Text = "Spare4";
            this.toolTip1.SetToolTip(this.DigInSpare4Lbl, "Missed Message Counter");
            // 
            // DigInSpare5Lbl
            // 
            this.DigInSpare5Lbl.AutoSize = true;
            this.DigInSpare5Lbl.Location = new System.Drawing.Point(230, 75);
            this.DigInSpare5Lbl.Name = "DigInSpare5Lbl";
            this.DigInSpare5Lbl.Size = new System.Drawing.Size(41, 13);
            this.DigInSpare5Lbl.TabIndex = 69;
            this.DigInSpare5Lbl.Text = "Spare5";
            this.toolTip1.SetToolTip(this.DigInSpare5Lbl, "Missed Message Counter");
            // 
            // DigInSpare6Lbl
            // 
            this.DigInSpare6Lbl.AutoSize = true;
            this.DigInSpare6Lbl.Location = new System.Drawing.Point(230, 100);
            this.DigInSpare6Lbl.Name = "DigInSpare6Lbl";
            this.DigInSpare6Lbl.Size = new System.Drawing.Size(41, 13);
            this.DigInSpare6Lbl.TabIndex = 70;
            this.DigInSpare6Lbl.Text = "Spare6";
            this.toolTip1.SetToolTip(this.DigInSpare6Lbl, "Missed Message Counter");
            // 
            // DigInSpare7Lbl
            // 
            this.DigInSpare7Lbl.AutoSize = true;
            this.DigInSpare7Lbl.Location = new System.Drawing.Point(230, 125);
            this.DigInSpare7Lbl.Name = "DigInSpare7Lbl";
            this.DigInSpare7Lbl.Size = new System.Drawing.Size(41, 13);
            this.DigInSpare7Lbl.TabIndex = 71;
            this.DigInSpare7Lbl.Text = "Spare7";
            this.toolTip1.SetToolTip(this.DigInSpare7Lbl, "Missed Message Counter");
            // 
            // DigInSpare8Lbl
            // 
            this.DigInSpare8Lbl.AutoSize = true;
            this.DigInSpare8Lbl.Location = new System.Drawing.Point(230, 150);
            this.DigInSpare8Lbl.Name = "DigInSpare8Lbl";
            this.DigInSpare8Lbl.Size = new System.Drawing.Size(41, 13);
            this.DigInSpare8Lbl.TabIndex = 72;
            this.DigInSpare8Lbl.Text = "Spare8";
            this.toolTip1.SetToolTip(this.DigInSpare8Lbl, "Missed Message Counter");
            // 
            // DigInSpare9Lbl
            // 
            this.DigInSpare9Lbl.AutoSize = true;
            this.DigInSpare9Lbl.Location = new System.Drawing.Point(230, 175);
            this.DigInSpare9Lbl.Name = "DigInSpare9Lbl";
            this.DigInSpare9Lbl.Size = new System.Drawing.Size(41, 13);
            this.DigInSpare9Lbl.TabIndex = 73;
            this.DigInSpare9Lbl.Text = "Spare9";
            this.toolTip1.SetToolTip(this.DigInSpare9Lbl, "Missed Message Counter");
            // 
            // DigInSpare10Lbl
            // 
            this.DigInSpare10Lbl.AutoSize = true;
            this.DigInSpare10Lbl.Location = new System.Drawing.Point(230, 200);
            this.DigInSpare10Lbl.Name = "DigInSpare10Lbl";
            this.DigInSpare10Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare10Lbl.TabIndex = 74;
            this.DigInSpare10Lbl.Text = "Spare10";
            this.toolTip1.SetToolTip(this.DigInSpare10Lbl, "Missed Message Counter");
            // 
            // DigInSpare11Lbl
            // 
            this.DigInSpare11Lbl.AutoSize = true;
            this.DigInSpare11Lbl.Location = new System.Drawing.Point(340, 25);
            this.DigInSpare11Lbl.Name = "DigInSpare11Lbl";
            this.DigInSpare11Lbl.Size = new System.Drawing.Size(50, 13);
            this.DigInSpare11Lbl.TabIndex = 75;
            this.DigInSpare11Lbl.Text = "Spare11 ";
            this.toolTip1.SetToolTip(this.DigInSpare11Lbl, "Missed Message Counter");
            // 
            // DigInSpare12Lbl
            // 
            this.DigInSpare12Lbl.AutoSize = true;
            this.DigInSpare12Lbl.Location = new System.Drawing.Point(340, 50);
            this.DigInSpare12Lbl.Name = "DigInSpare12Lbl";
            this.DigInSpare12Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare12Lbl.TabIndex = 77;
            this.DigInSpare12Lbl.Text = "Spare12";
            this.toolTip1.SetToolTip(this.DigInSpare12Lbl, "Missed Message Counter");
            // 
            // DigInSpare13Lbl
            // 
            this.DigInSpare13Lbl.AutoSize = true;
            this.DigInSpare13Lbl.Location = new System.Drawing.Point(340, 75);
            this.DigInSpare13Lbl.Name = "DigInSpare13Lbl";
            this.DigInSpare13Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare13Lbl.TabIndex = 78;
            this.DigInSpare13Lbl.Text = "Spare13";
            this.toolTip1.SetToolTip(this.DigInSpare13Lbl, "Missed Message Counter");
            // 
            // DigInSpare14Lbl
            // 
            this.DigInSpare14Lbl.AutoSize = true;
            this.DigInSpare14Lbl.Location = new System.Drawing.Point(340, 100);
            this.DigInSpare14Lbl.Name = "DigInSpare14Lbl";
            this.DigInSpare14Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare14Lbl.TabIndex = 79;
            this.DigInSpare14Lbl.Text = "Spare14";
            this.toolTip1.SetToolTip(this.DigInSpare14Lbl, "Missed Message Counter");
            // 
            // DigInSpare15Lbl
            // 
            this.DigInSpare15Lbl.AutoSize = true;
            this.DigInSpare15Lbl.Location = new System.Drawing.Point(340, 125);
            this.DigInSpare15Lbl.Name = "DigInSpare15Lbl";
            this.DigInSpare15Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare15Lbl.TabIndex = 80;
            this.DigInSpare15Lbl.Text = "Spare15";
            this.toolTip1.SetToolTip(this.DigInSpare15Lbl, "Missed Message Counter");
            // 
            // DigInSpare16Lbl
            // 
            this.DigInSpare16Lbl.AutoSize = true;
            this.DigInSpare16Lbl.Location = new System.Drawing.Point(340, 150);
            this.DigInSpare16Lbl.Name = "DigInSpare16Lbl";
            this.DigInSpare16Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare16Lbl.TabIndex = 81;
            this.DigInSpare16Lbl.Text = "Spare16";
            this.toolTip1.SetToolTip(this.DigInSpare16Lbl, "Missed Message Counter");
            // 
            // DigInSpare17Lbl
            // 
            this.DigInSpare17Lbl.AutoSize = true;
            this.DigInSpare17Lbl.Location = new System.Drawing.Point(340, 175);
            this.DigInSpare17Lbl.Name = "DigInSpare17Lbl";
            this.DigInSpare17Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare17Lbl.TabIndex = 82;
            this.DigInSpare17Lbl.Text = "Spare17";
            this.toolTip1.SetToolTip(this.DigInSpare17Lbl, "Missed Message Counter");
            // 
            // DigInSpare18Lbl
            // 
            this.DigInSpare18Lbl.AutoSize = true;
            this.DigInSpare18Lbl.Location = new System.Drawing.Point(340, 200);
            this.DigInSpare18Lbl.Name = "DigInSpare18Lbl";
            this.DigInSpare18Lbl.Size = new System.Drawing.Size(47, 13);
            this.DigInSpare18Lbl.TabIndex = 83;
            this.DigInSpare18Lbl.Text = "Spare18";
            this.toolTip1.SetToolTip(this.DigInSpare18Lbl, "Missed Message Counter");
            //
            // label143
            //
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(200, 45);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(58, 13);
            this.label143.TabIndex = 26;
            this.label143.Text = "Time Err: 0";
            this.toolTip1.SetToolTip(this.label143, "Time Error Count");
            // 
            // StartTestCellBtn
            //
            this.StartTestCellBtn.BackColor = System.Drawing.Color.Black;
            this.StartTestCellBtn.ForeColor = System.Drawing.Color.White;
            this.StartTestCellBtn.Location = new System.Drawing.Point(325, 15);
            this.StartTestCellBtn.Name = "StartTestCellBtn";
            this.StartTestCellBtn.Size = new System.Drawing.Size(270, 25);
            this.StartTestCellBtn.TabIndex = 57;
            this.StartTestCellBtn.Text = "Start";
            this.toolTip1.SetToolTip(this.StartTestCellBtn, "Start/Stop Real Time Updates");
            this.StartTestCellBtn.UseVisualStyleBackColor = false;
            this.StartTestCellBtn.Click += new System.EventHandler(this.button32_Click);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(1050, 18);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(40, 13);
            this.label86.TabIndex = 58;
            this.label86.Text = "MM:  0";
            this.toolTip1.SetToolTip(this.label86, "Missed Message Counter");
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(1050, 45);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(38, 13);
            this.label117.TabIndex = 59;
            this.label117.Text = "VM:  0";
            this.toolTip1.SetToolTip(this.label117, "Valid Messages Received Counter");
            // 
            // TargetRpmUpDown
            //
            this.TargetRpmUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.TargetRpmUpDown.Location = new System.Drawing.Point(195, 5);
            this.TargetRpmUpDown.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.TargetRpmUpDown.Name = "TargetRpmUpDown";
            this.TargetRpmUpDown.Size = new System.Drawing.Size(50, 20);
            this.TargetRpmUpDown.TabIndex = 99;
            this.toolTip1.SetToolTip(this.TargetRpmUpDown, "Adjust Target RPM");
            this.TargetRpmUpDown.ValueChanged += new System.EventHandler(this.TargetRpmUpDown_ValueChanged);
            this.TargetRpmUpDown.Click += new System.EventHandler(this.TargetRpmUpDown_Click);

            //
            // EngSelectUpDown
            //
            this.EngSelectUpDown.Location = new System.Drawing.Point(195, 65);
            this.EngSelectUpDown.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.EngSelectUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.EngSelectUpDown.Name = "EngSelectUpDown";
            this.EngSelectUpDown.Size = new System.Drawing.Size(50, 20);
            this.EngSelectUpDown.TabIndex = 102;
            this.toolTip1.SetToolTip(this.EngSelectUpDown, "Engine Selection");
            this.EngSelectUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonLoadStatsFromFile
            //
            this.buttonLoadStatsFromFile.Enabled = false;
            this.buttonLoadStatsFromFile.Location = new System.Drawing.Point(166, 32);
            this.buttonLoadStatsFromFile.Name = "buttonLoadStatsFromFile";
            this.buttonLoadStatsFromFile.Size = new System.Drawing.Size(95, 34);
            this.buttonLoadStatsFromFile.TabIndex = 74;
            this.buttonLoadStatsFromFile.Text = "B: Load File";
            this.toolTip1.SetToolTip(this.buttonLoadStatsFromFile, "Open stats file");
            this.buttonLoadStatsFromFile.UseVisualStyleBackColor = true;
            this.buttonLoadStatsFromFile.Click += new System.EventHandler(this.button36_Click_1);
            // 
            // buttonSaveStatsToFile
            //
            this.buttonSaveStatsToFile.Enabled = false;
            this.buttonSaveStatsToFile.Location = new System.Drawing.Point(26, 32);
            this.buttonSaveStatsToFile.Name = "buttonSaveStatsToFile";
            this.buttonSaveStatsToFile.Size = new System.Drawing.Size(75, 34);
            this.buttonSaveStatsToFile.TabIndex = 75;
            this.buttonSaveStatsToFile.Text = "Save to File";
            this.toolTip1.SetToolTip(this.buttonSaveStatsToFile, "Save stats file");
            this.buttonSaveStatsToFile.UseVisualStyleBackColor = true;
            this.buttonSaveStatsToFile.Click += new System.EventHandler(this.button35_Click_1);
            // 
            // NgenSelectUpDown
            //
            this.NgenSelectUpDown.Location = new System.Drawing.Point(195, 95);
            this.NgenSelectUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NgenSelectUpDown.Name = "NgenSelectUpDown";
            this.NgenSelectUpDown.Size = new System.Drawing.Size(50, 20);
            this.NgenSelectUpDown.TabIndex = 104;
            this.toolTip1.SetToolTip(this.NgenSelectUpDown, "Engine Type");
            // 
            // label159
            //
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(292, 17);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(69, 13);
            this.label159.TabIndex = 61;
            this.label159.Text = "Comm Status";
            this.toolTip1.SetToolTip(this.label159, "Missed Message Counter");
            // 
            // NcorderGroupBox
            //
            this.NcorderGroupBox.Controls.Add(this.WaitPanel);
            this.NcorderGroupBox.Controls.Add(this.groupBox18);
            this.NcorderGroupBox.Controls.Add(this.groupBox16);
            this.NcorderGroupBox.Controls.Add(this.RdpRtGraph);
            this.NcorderGroupBox.Controls.Add(this.groupBox15);
            this.NcorderGroupBox.Controls.Add(this.groupBoxNCorderVersion);
            this.NcorderGroupBox.Controls.Add(this.groupBox13);
            this.NcorderGroupBox.Controls.Add(this.groupBox12);
            this.NcorderGroupBox.Controls.Add(this.groupBox11);
            this.NcorderGroupBox.Controls.Add(this.groupBox10);
            this.NcorderGroupBox.Controls.Add(this.groupBox9);
            this.NcorderGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NcorderGroupBox.ForeColor = System.Drawing.Color.Black;
            this.NcorderGroupBox.Location = new System.Drawing.Point(32, 11);
            this.NcorderGroupBox.Name = "NcorderGroupBox";
            this.NcorderGroupBox.Size = new System.Drawing.Size(1061, 683);
            this.NcorderGroupBox.TabIndex = 2;
            this.NcorderGroupBox.TabStop = false;
            this.toolTip1.SetToolTip(this.NcorderGroupBox, "High Visibility Marker");
            // 
            // WaitPanel
            // 
            this.WaitPanel.BackColor = System.Drawing.SystemColors.Control;
            this.WaitPanel.Controls.Add(this.labelStartingNCorder);
            this.WaitPanel.Location = new System.Drawing.Point(677, 167);
            this.WaitPanel.Name = "WaitPanel";
            this.WaitPanel.Size = new System.Drawing.Size(200, 100);
            this.WaitPanel.TabIndex = 61;
            this.WaitPanel.Visible = false;
            // 
            // labelStartingNCorder
            // 
            this.labelStartingNCorder.AutoSize = true;
            this.labelStartingNCorder.Location = new System.Drawing.Point(15, 45);
            this.labelStartingNCorder.Name = "labelStartingNCorder";
            this.labelStartingNCorder.Size = new System.Drawing.Size(172, 13);
            this.labelStartingNCorder.TabIndex = 3;
            this.labelStartingNCorder.Tag = "Starting NCORDER, Please Wait...";
            this.labelStartingNCorder.Text = "Starting NCORDER, Please Wait...";

            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.SpareDO4Box);
            this.groupBox18.Controls.Add(this.SpareDO3Box);
            this.groupBox18.Controls.Add(this.SpareDO2Box);
            this.groupBox18.Controls.Add(this.labelDigOut6);
            this.groupBox18.Controls.Add(this.labelDigOut7);
            this.groupBox18.Controls.Add(this.labelDigOut5);
            this.groupBox18.Controls.Add(this.SpareDO1Box);
            this.groupBox18.Controls.Add(this.labelDigOut4);
            this.groupBox18.Controls.Add(this.MagValveBox);
            this.groupBox18.Controls.Add(this.VigilanceBuzzerBox);
            this.groupBox18.Controls.Add(this.VigilanceAlerterBox);
            this.groupBox18.Controls.Add(this.labelDigOut3);
            this.groupBox18.Controls.Add(this.labelDigOut2);
            this.groupBox18.Controls.Add(this.labelDigOut1);
            this.groupBox18.Controls.Add(this.commportPnl);
            this.groupBox18.Location = new System.Drawing.Point(815, 255);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(227, 235);
            this.groupBox18.TabIndex = 64;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Digital Out";
            // 
            // SpareDO4Box
            // 
            this.SpareDO4Box.BackColor = System.Drawing.Color.LightGray;
            this.SpareDO4Box.Location = new System.Drawing.Point(110, 172);
            this.SpareDO4Box.Name = "SpareDO4Box";
            this.SpareDO4Box.ReadOnly = true;
            this.SpareDO4Box.Size = new System.Drawing.Size(20, 20);
            this.SpareDO4Box.TabIndex = 76;
            // 
            // SpareDO3Box
            // 
            this.SpareDO3Box.BackColor = System.Drawing.Color.LightGray;
            this.SpareDO3Box.Location = new System.Drawing.Point(110, 147);
            this.SpareDO3Box.Name = "SpareDO3Box";
            this.SpareDO3Box.ReadOnly = true;
            this.SpareDO3Box.Size = new System.Drawing.Size(20, 20);
            this.SpareDO3Box.TabIndex = 75;
            // 
            // SpareDO2Box
            // 
            this.SpareDO2Box.BackColor = System.Drawing.Color.LightGray;
            this.SpareDO2Box.Location = new System.Drawing.Point(110, 122);
            this.SpareDO2Box.Name = "SpareDO2Box";
            this.SpareDO2Box.ReadOnly = true;
            this.SpareDO2Box.Size = new System.Drawing.Size(20, 20);
            this.SpareDO2Box.TabIndex = 74;
            // 
            // labelDigOut6
            // 
            this.labelDigOut6.AutoSize = true;
            this.labelDigOut6.Location = new System.Drawing.Point(10, 150);
            this.labelDigOut6.Name = "labelDigOut6";
            this.labelDigOut6.Size = new System.Drawing.Size(52, 13);
            this.labelDigOut6.TabIndex = 73;
            this.labelDigOut6.Text = "SPARE 3";
            // 
            // labelDigOut7
            // 
            this.labelDigOut7.AutoSize = true;
            this.labelDigOut7.Location = new System.Drawing.Point(10, 175);
            this.labelDigOut7.Name = "labelDigOut7";
            this.labelDigOut7.Size = new System.Drawing.Size(52, 13);
            this.labelDigOut7.TabIndex = 72;
            this.labelDigOut7.Text = "SPARE 4";
            // 
            // labelDigOut5
            // 
            this.labelDigOut5.AutoSize = true;
            this.labelDigOut5.Location = new System.Drawing.Point(10, 125);
            this.labelDigOut5.Name = "labelDigOut5";
            this.labelDigOut5.Size = new System.Drawing.Size(52, 13);
            this.labelDigOut5.TabIndex = 71;
            this.labelDigOut5.Text = "SPARE 2";
            // 
            // SpareDO1Box
            // 
            this.SpareDO1Box.BackColor = System.Drawing.Color.LightGray;
            this.SpareDO1Box.Location = new System.Drawing.Point(110, 97);
            this.SpareDO1Box.Name = "SpareDO1Box";
            this.SpareDO1Box.ReadOnly = true;
            this.SpareDO1Box.Size = new System.Drawing.Size(20, 20);
            this.SpareDO1Box.TabIndex = 70;
            // 
            // labelDigOut4
            // 
            this.labelDigOut4.AutoSize = true;
            this.labelDigOut4.Location = new System.Drawing.Point(10, 100);
            this.labelDigOut4.Name = "labelDigOut4";
            this.labelDigOut4.Size = new System.Drawing.Size(52, 13);
            this.labelDigOut4.TabIndex = 69;
            this.labelDigOut4.Text = "SPARE 1";
            // 
            // MagValveBox
            // 
            this.MagValveBox.BackColor = System.Drawing.Color.LightGray;
            this.MagValveBox.Location = new System.Drawing.Point(110, 72);
            this.MagValveBox.Name = "MagValveBox";
            this.MagValveBox.ReadOnly = true;
            this.MagValveBox.Size = new System.Drawing.Size(20, 20);
            this.MagValveBox.TabIndex = 68;
            // 
            // VigilanceBuzzerBox
            // 
            this.VigilanceBuzzerBox.BackColor = System.Drawing.Color.LightGray;
            this.VigilanceBuzzerBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VigilanceBuzzerBox.Location = new System.Drawing.Point(110, 47);
            this.VigilanceBuzzerBox.Name = "VigilanceBuzzerBox";
            this.VigilanceBuzzerBox.ReadOnly = true;
            this.VigilanceBuzzerBox.Size = new System.Drawing.Size(20, 20);
            this.VigilanceBuzzerBox.TabIndex = 67;
            // 
            // VigilanceAlerterBox
            // 
            this.VigilanceAlerterBox.BackColor = System.Drawing.Color.LightGray;
            this.VigilanceAlerterBox.Location = new System.Drawing.Point(110, 22);
            this.VigilanceAlerterBox.Name = "VigilanceAlerterBox";
            this.VigilanceAlerterBox.ReadOnly = true;
            this.VigilanceAlerterBox.Size = new System.Drawing.Size(20, 20);
            this.VigilanceAlerterBox.TabIndex = 66;
            // 
            // labelDigOut3
            // 
            this.labelDigOut3.AutoSize = true;
            this.labelDigOut3.Location = new System.Drawing.Point(10, 75);
            this.labelDigOut3.Name = "labelDigOut3";
            this.labelDigOut3.Size = new System.Drawing.Size(62, 13);
            this.labelDigOut3.TabIndex = 65;
            this.labelDigOut3.Text = "MVAL OUT";
            // 
            // labelDigOut2
            // 
            this.labelDigOut2.AutoSize = true;
            this.labelDigOut2.Location = new System.Drawing.Point(10, 50);
            this.labelDigOut2.Name = "labelDigOut2";
            this.labelDigOut2.Size = new System.Drawing.Size(72, 13);
            this.labelDigOut2.TabIndex = 64;
            this.labelDigOut2.Text = "VIG BUZZER";
            // 
            // labelDigOut1
            // 
            this.labelDigOut1.AutoSize = true;
            this.labelDigOut1.Location = new System.Drawing.Point(10, 25);
            this.labelDigOut1.Name = "labelDigOut1";
            this.labelDigOut1.Size = new System.Drawing.Size(78, 13);
            this.labelDigOut1.TabIndex = 63;
            this.labelDigOut1.Text = "VIG ALERTER";
            // 
            // commportPnl
            // 
            this.commportPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.commportPnl.Controls.Add(this.label12);
            this.commportPnl.Controls.Add(this.label11);
            this.commportPnl.Controls.Add(this.BaudRateComboBox);
            this.commportPnl.Controls.Add(this.button11);
            this.commportPnl.Controls.Add(this.CommportComboBox);
            this.commportPnl.Location = new System.Drawing.Point(149, 182);
            this.commportPnl.Name = "commportPnl";
            this.commportPnl.Size = new System.Drawing.Size(134, 137);
            this.commportPnl.TabIndex = 33;
            this.commportPnl.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 13);
            this.label12.TabIndex = 31;
            this.label12.Text = "Port";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 64);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "bps";
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateComboBox.Enabled = false;
            this.BaudRateComboBox.FormattingEnabled = true;
            this.BaudRateComboBox.Items.AddRange(new object[] {
            "9600",
            "19200",
            "115200"});
            this.BaudRateComboBox.Location = new System.Drawing.Point(55, 61);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(70, 21);
            this.BaudRateComboBox.TabIndex = 29;
            // 
            // CommportComboBox
            // 
            this.CommportComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CommportComboBox.FormattingEnabled = true;
            this.CommportComboBox.Location = new System.Drawing.Point(55, 19);
            this.CommportComboBox.Name = "CommportComboBox";
            this.CommportComboBox.Size = new System.Drawing.Size(70, 21);
            this.CommportComboBox.TabIndex = 27;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.textBoxEOTIn11);
            this.groupBox16.Controls.Add(this.labelEOTIn11);
            this.groupBox16.Controls.Add(this.labelEOTIn4);
            this.groupBox16.Controls.Add(this.textBoxEOTIn4);
            this.groupBox16.Controls.Add(this.textBoxEOTIn10);
            this.groupBox16.Controls.Add(this.textBoxEOTIn9);
            this.groupBox16.Controls.Add(this.textBoxEOTIn8);
            this.groupBox16.Controls.Add(this.textBoxEOTIn7);
            this.groupBox16.Controls.Add(this.textBoxEOTIn6);
            this.groupBox16.Controls.Add(this.labelEOTIn10);
            this.groupBox16.Controls.Add(this.labelEOTIn9);
            this.groupBox16.Controls.Add(this.labelEOTIn8);
            this.groupBox16.Controls.Add(this.labelEOTIn7);
            this.groupBox16.Controls.Add(this.labelEOTIn6);
            this.groupBox16.Controls.Add(this.labelEOTIn5);
            this.groupBox16.Controls.Add(this.labelEOTIn3);
            this.groupBox16.Controls.Add(this.labelEOTIn2);
            this.groupBox16.Controls.Add(this.labelEOTIn1);
            this.groupBox16.Controls.Add(this.textBoxEOTIn5);
            this.groupBox16.Controls.Add(this.textBoxEOTIn3);
            this.groupBox16.Controls.Add(this.textBoxEOTIn2);
            this.groupBox16.Controls.Add(this.textBoxEOTIn1);
            this.groupBox16.Controls.Add(this.textBox5);
            this.groupBox16.Controls.Add(this.textBox7);
            this.groupBox16.Controls.Add(this.textBox11);
            this.groupBox16.Controls.Add(this.EotBpPressBox);
            this.groupBox16.Controls.Add(this.label108);
            this.groupBox16.Controls.Add(this.EOTBPLabel);
            this.groupBox16.Location = new System.Drawing.Point(485, 255);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(300, 235);
            this.groupBox16.TabIndex = 62;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "EOT Input Signals";
            // 
            // textBoxEOTIn11
            // 
            this.textBoxEOTIn11.Location = new System.Drawing.Point(260, 167);
            this.textBoxEOTIn11.Name = "textBoxEOTIn11";
            this.textBoxEOTIn11.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn11.TabIndex = 62;
            // 
            // labelEOTIn11
            // 
            this.labelEOTIn11.AutoSize = true;
            this.labelEOTIn11.Location = new System.Drawing.Point(180, 170);
            this.labelEOTIn11.Name = "labelEOTIn11";
            this.labelEOTIn11.Size = new System.Drawing.Size(79, 13);
            this.labelEOTIn11.TabIndex = 61;
            this.labelEOTIn11.Text = "Move Direction";
            // 
            // labelEOTIn4
            // 
            this.labelEOTIn4.AutoSize = true;
            this.labelEOTIn4.Location = new System.Drawing.Point(10, 141);
            this.labelEOTIn4.Name = "labelEOTIn4";
            this.labelEOTIn4.Size = new System.Drawing.Size(31, 13);
            this.labelEOTIn4.TabIndex = 60;
            this.labelEOTIn4.Text = "HVM";
            // 
            // textBoxEOTIn4
            // 
            this.textBoxEOTIn4.Location = new System.Drawing.Point(110, 138);
            this.textBoxEOTIn4.Name = "textBoxEOTIn4";
            this.textBoxEOTIn4.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn4.TabIndex = 59;
            // 
            // textBoxEOTIn10
            // 
            this.textBoxEOTIn10.Location = new System.Drawing.Point(260, 138);
            this.textBoxEOTIn10.Name = "textBoxEOTIn10";
            this.textBoxEOTIn10.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn10.TabIndex = 58;
            // 
            // textBoxEOTIn9
            // 
            this.textBoxEOTIn9.Location = new System.Drawing.Point(260, 109);
            this.textBoxEOTIn9.Name = "textBoxEOTIn9";
            this.textBoxEOTIn9.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn9.TabIndex = 57;
            // 
            // textBoxEOTIn8
            // 
            this.textBoxEOTIn8.Location = new System.Drawing.Point(260, 80);
            this.textBoxEOTIn8.Name = "textBoxEOTIn8";
            this.textBoxEOTIn8.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn8.TabIndex = 56;
            // 
            // textBoxEOTIn7
            // 
            this.textBoxEOTIn7.Location = new System.Drawing.Point(260, 48);
            this.textBoxEOTIn7.Name = "textBoxEOTIn7";
            this.textBoxEOTIn7.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn7.TabIndex = 55;
            // 
            // textBoxEOTIn6
            // 
            this.textBoxEOTIn6.Location = new System.Drawing.Point(110, 196);
            this.textBoxEOTIn6.Name = "textBoxEOTIn6";
            this.textBoxEOTIn6.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn6.TabIndex = 54;
            // 
            // labelEOTIn10
            // 
            this.labelEOTIn10.AutoSize = true;
            this.labelEOTIn10.Location = new System.Drawing.Point(180, 141);
            this.labelEOTIn10.Name = "labelEOTIn10";
            this.labelEOTIn10.Size = new System.Drawing.Size(37, 13);
            this.labelEOTIn10.TabIndex = 53;
            this.labelEOTIn10.Text = "Armed";
            // 
            // labelEOTIn9
            // 
            this.labelEOTIn9.AutoSize = true;
            this.labelEOTIn9.Location = new System.Drawing.Point(180, 112);
            this.labelEOTIn9.Name = "labelEOTIn9";
            this.labelEOTIn9.Size = new System.Drawing.Size(51, 13);
            this.labelEOTIn9.TabIndex = 52;
            this.labelEOTIn9.Text = "Valve Op";
            // 
            // labelEOTIn8
            // 
            this.labelEOTIn8.AutoSize = true;
            this.labelEOTIn8.Location = new System.Drawing.Point(180, 83);
            this.labelEOTIn8.Name = "labelEOTIn8";
            this.labelEOTIn8.Size = new System.Drawing.Size(50, 13);
            this.labelEOTIn8.TabIndex = 51;
            this.labelEOTIn8.Text = "Dead BV";
            // 
            // labelEOTIn7
            // 
            this.labelEOTIn7.AutoSize = true;
            this.labelEOTIn7.Location = new System.Drawing.Point(180, 51);
            this.labelEOTIn7.Name = "labelEOTIn7";
            this.labelEOTIn7.Size = new System.Drawing.Size(53, 13);
            this.labelEOTIn7.TabIndex = 50;
            this.labelEOTIn7.Text = "FR Comm";
            // 
            // labelEOTIn6
            // 
            this.labelEOTIn6.AutoSize = true;
            this.labelEOTIn6.Location = new System.Drawing.Point(10, 199);
            this.labelEOTIn6.Name = "labelEOTIn6";
            this.labelEOTIn6.Size = new System.Drawing.Size(54, 13);
            this.labelEOTIn6.TabIndex = 49;
            this.labelEOTIn6.Text = "Emerg CS";
            // 
            // labelEOTIn5
            // 
            this.labelEOTIn5.AutoSize = true;
            this.labelEOTIn5.Location = new System.Drawing.Point(10, 170);
            this.labelEOTIn5.Name = "labelEOTIn5";
            this.labelEOTIn5.Size = new System.Drawing.Size(73, 13);
            this.labelEOTIn5.TabIndex = 48;
            this.labelEOTIn5.Text = "End In Motion";
            // 
            // labelEOTIn3
            // 
            this.labelEOTIn3.AutoSize = true;
            this.labelEOTIn3.Location = new System.Drawing.Point(10, 112);
            this.labelEOTIn3.Name = "labelEOTIn3";
            this.labelEOTIn3.Size = new System.Drawing.Size(75, 13);
            this.labelEOTIn3.TabIndex = 47;
            this.labelEOTIn3.Text = "Low Batt Volts";
            // 
            // labelEOTIn2
            // 
            this.labelEOTIn2.AutoSize = true;
            this.labelEOTIn2.Location = new System.Drawing.Point(10, 83);
            this.labelEOTIn2.Name = "labelEOTIn2";
            this.labelEOTIn2.Size = new System.Drawing.Size(95, 13);
            this.labelEOTIn2.TabIndex = 46;
            this.labelEOTIn2.Text = "Marker Batt Status";
            // 
            // labelEOTIn1
            // 
            this.labelEOTIn1.AutoSize = true;
            this.labelEOTIn1.Location = new System.Drawing.Point(10, 54);
            this.labelEOTIn1.Name = "labelEOTIn1";
            this.labelEOTIn1.Size = new System.Drawing.Size(53, 13);
            this.labelEOTIn1.TabIndex = 45;
            this.labelEOTIn1.Text = "RF Comm";
            // 
            // textBoxEOTIn5
            // 
            this.textBoxEOTIn5.Location = new System.Drawing.Point(110, 167);
            this.textBoxEOTIn5.Name = "textBoxEOTIn5";
            this.textBoxEOTIn5.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn5.TabIndex = 44;
            // 
            // textBoxEOTIn3
            // 
            this.textBoxEOTIn3.Location = new System.Drawing.Point(110, 109);
            this.textBoxEOTIn3.Name = "textBoxEOTIn3";
            this.textBoxEOTIn3.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn3.TabIndex = 43;
            // 
            // textBoxEOTIn2
            // 
            this.textBoxEOTIn2.Location = new System.Drawing.Point(110, 80);
            this.textBoxEOTIn2.Name = "textBoxEOTIn2";
            this.textBoxEOTIn2.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn2.TabIndex = 42;
            // 
            // textBoxEOTIn1
            // 
            this.textBoxEOTIn1.Location = new System.Drawing.Point(110, 51);
            this.textBoxEOTIn1.Name = "textBoxEOTIn1";
            this.textBoxEOTIn1.Size = new System.Drawing.Size(20, 20);
            this.textBoxEOTIn1.TabIndex = 41;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(260, 22);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(50, 20);
            this.textBox11.TabIndex = 27;
            // 
            // EotBpPressBox
            // 
            this.EotBpPressBox.Location = new System.Drawing.Point(110, 22);
            this.EotBpPressBox.Name = "EotBpPressBox";
            this.EotBpPressBox.Size = new System.Drawing.Size(50, 20);
            this.EotBpPressBox.TabIndex = 26;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(193, 25);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(28, 13);
            this.label108.TabIndex = 25;
            this.label108.Text = "Sig2";
            // 
            // EOTBPLabel
            // 
            this.EOTBPLabel.AutoSize = true;
            this.EOTBPLabel.Location = new System.Drawing.Point(10, 25);
            this.EOTBPLabel.Name = "EOTBPLabel";
            this.EOTBPLabel.Size = new System.Drawing.Size(87, 13);
            this.EOTBPLabel.TabIndex = 24;
            this.EOTBPLabel.Text = "BP Pressure (psi)";
            // 
            // RdpRtGraph
            // 
            this.RdpRtGraph.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.RdpRtGraph.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RdpRtGraph.Location = new System.Drawing.Point(498, 20);
            this.RdpRtGraph.Name = "RdpRtGraph";
            this.RdpRtGraph.Size = new System.Drawing.Size(271, 150);
            this.RdpRtGraph.TabIndex = 55;
            this.RdpRtGraph.Text = "Pego1";

            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.EvrFaultListBox);
            this.groupBox15.Location = new System.Drawing.Point(815, 20);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(227, 230);
            this.groupBox15.TabIndex = 61;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Fault List";
            // 
            // EvrFaultListBox
            // 
            this.EvrFaultListBox.ForeColor = System.Drawing.Color.Red;
            this.EvrFaultListBox.FormattingEnabled = true;
            this.EvrFaultListBox.Items.AddRange(new object[] {
            "No Faults"});
            this.EvrFaultListBox.Location = new System.Drawing.Point(8, 20);
            this.EvrFaultListBox.Name = "EvrFaultListBox";
            this.EvrFaultListBox.Size = new System.Drawing.Size(213, 199);
            this.EvrFaultListBox.TabIndex = 61;
            // 
            // groupBoxNCorderVersion
            // 
            this.groupBoxNCorderVersion.Controls.Add(this.label159);
            this.groupBoxNCorderVersion.Controls.Add(this.CommLedTextBox);
            this.groupBoxNCorderVersion.Controls.Add(this.label101);
            this.groupBoxNCorderVersion.Controls.Add(this.EventPprBox);
            this.groupBoxNCorderVersion.Controls.Add(this.labelDistance);
            this.groupBoxNCorderVersion.Controls.Add(this.DistanceBox);
            this.groupBoxNCorderVersion.Controls.Add(this.CommFailCnt);
            this.groupBoxNCorderVersion.Controls.Add(this.EventThrottleIdBox);
            this.groupBoxNCorderVersion.Controls.Add(this.labelThrottle);
            this.groupBoxNCorderVersion.Controls.Add(this.EventCustIdBox);
            this.groupBoxNCorderVersion.Controls.Add(this.label103);
            this.groupBoxNCorderVersion.Controls.Add(this.EventWheelDiaBox);
            this.groupBoxNCorderVersion.Controls.Add(this.label104);
            this.groupBoxNCorderVersion.Controls.Add(this.label105);
            this.groupBoxNCorderVersion.Controls.Add(this.EventLocoIdBox);
        }
    }
}
