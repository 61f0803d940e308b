/*
 * Lays out the main form's NCorder status, control, log, digital and analog input panels, email
 * panel, menus, tabs and terminal tab, and wires their click handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Net.Mail;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using NALYSIS.GUI;

namespace NALYSIS.GUI
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only sets properties and attaches handlers, so every control it touches must already be
        /// constructed, or the first member access throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.groupBoxNCorderVersion.Controls.Add(this.label106);
            this.groupBoxNCorderVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNCorderVersion.Location = new System.Drawing.Point(17, 20);
            this.groupBoxNCorderVersion.Name = "groupBoxNCorderVersion";
            this.groupBoxNCorderVersion.Size = new System.Drawing.Size(458, 120);
            this.groupBoxNCorderVersion.TabIndex = 58;
            this.groupBoxNCorderVersion.TabStop = false;
            this.groupBoxNCorderVersion.Text = "NCorder";
            // 
            // CommLedTextBox
            // 
            this.CommLedTextBox.BackColor = System.Drawing.Color.LightGray;
            this.CommLedTextBox.Location = new System.Drawing.Point(370, 15);
            this.CommLedTextBox.Name = "CommLedTextBox";
            this.CommLedTextBox.Size = new System.Drawing.Size(15, 20);
            this.CommLedTextBox.TabIndex = 60;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(5, 95);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(29, 13);
            this.label101.TabIndex = 37;
            this.label101.Text = "PPR";
            // 
            // labelDistance
            // 
            this.labelDistance.AutoSize = true;
            this.labelDistance.Location = new System.Drawing.Point(220, 70);
            this.labelDistance.Name = "labelDistance";
            this.labelDistance.Size = new System.Drawing.Size(68, 13);
            this.labelDistance.TabIndex = 35;
            this.labelDistance.Text = "Distance (mi)";
            // 
            // labelThrottle
            // 
            this.labelThrottle.AutoSize = true;
            this.labelThrottle.Location = new System.Drawing.Point(220, 95);
            this.labelThrottle.Name = "labelThrottle";
            this.labelThrottle.Size = new System.Drawing.Size(43, 13);
            this.labelThrottle.TabIndex = 31;
            this.labelThrottle.Text = "Throttle";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(220, 45);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(65, 13);
            this.label103.TabIndex = 19;
            this.label103.Text = "Customer ID";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(5, 70);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(74, 13);
            this.label104.TabIndex = 17;
            this.label104.Text = "Wheel Dia (in)";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label105.Location = new System.Drawing.Point(10, 17);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(122, 15);
            this.label105.TabIndex = 16;
            this.label105.Text = "mm/dd/yy hh:mm:ss t";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(5, 45);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(45, 13);
            this.label106.TabIndex = 0;
            this.label106.Text = "Loco ID";

            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.labelRealTimeActivityStatus);
            this.groupBox13.Controls.Add(this.labelPassThruStatus);
            this.groupBox13.Controls.Add(this.CommErrCntLbl);
            this.groupBox13.Controls.Add(this.StartChamberTstBtn);
            this.groupBox13.Controls.Add(this.button29);
            this.groupBox13.Controls.Add(this.buttonPassThru);
            this.groupBox13.Controls.Add(this.EraseEventLogBtn);
            this.groupBox13.Controls.Add(this.UpdateBbTableBtn);
            this.groupBox13.Controls.Add(this.button26);
            this.groupBox13.Controls.Add(this.button25);
            this.groupBox13.Controls.Add(this.StartRdpBtn);
            this.groupBox13.Location = new System.Drawing.Point(815, 495);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(227, 175);
            this.groupBox13.TabIndex = 56;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Control";
            // 
            // labelRealTimeActivityStatus
            // 
            this.labelRealTimeActivityStatus.AutoSize = true;
            this.labelRealTimeActivityStatus.Location = new System.Drawing.Point(18, 56);
            this.labelRealTimeActivityStatus.Name = "labelRealTimeActivityStatus";
            this.labelRealTimeActivityStatus.Size = new System.Drawing.Size(142, 13);
            this.labelRealTimeActivityStatus.TabIndex = 63;
            this.labelRealTimeActivityStatus.Text = "Real Time Activity Time Left:";
            // 
            // labelPassThruStatus
            // 
            this.labelPassThruStatus.AutoSize = true;
            this.labelPassThruStatus.Location = new System.Drawing.Point(18, 118);
            this.labelPassThruStatus.Name = "labelPassThruStatus";
            this.labelPassThruStatus.Size = new System.Drawing.Size(105, 13);
            this.labelPassThruStatus.TabIndex = 62;
            this.labelPassThruStatus.Text = "Pass Thru Time Left:";
            this.labelPassThruStatus.Visible = false;
            // 
            // CommErrCntLbl
            // 
            this.CommErrCntLbl.AutoSize = true;
            this.CommErrCntLbl.Location = new System.Drawing.Point(18, 145);
            this.CommErrCntLbl.Name = "CommErrCntLbl";
            this.CommErrCntLbl.Size = new System.Drawing.Size(75, 13);
            this.CommErrCntLbl.TabIndex = 61;
            this.CommErrCntLbl.Text = "Missed Msg: 0";
            this.CommErrCntLbl.Visible = false;
            // 
            // EraseEventLogBtn
            // 
            this.EraseEventLogBtn.Location = new System.Drawing.Point(138, 20);
            this.EraseEventLogBtn.Name = "EraseEventLogBtn";
            this.EraseEventLogBtn.Size = new System.Drawing.Size(75, 23);
            this.EraseEventLogBtn.TabIndex = 39;
            this.EraseEventLogBtn.Text = "Erase Log";
            this.EraseEventLogBtn.UseVisualStyleBackColor = true;
            this.EraseEventLogBtn.Click += new System.EventHandler(this.EraseEventLogBtn_Click_1);
            // 
            // UpdateBbTableBtn
            // 
            this.UpdateBbTableBtn.Location = new System.Drawing.Point(129, 140);
            this.UpdateBbTableBtn.Name = "UpdateBbTableBtn";
            this.UpdateBbTableBtn.Size = new System.Drawing.Size(75, 23);
            this.UpdateBbTableBtn.TabIndex = 40;
            this.UpdateBbTableBtn.Text = "BB Table";
            this.UpdateBbTableBtn.UseVisualStyleBackColor = true;
            this.UpdateBbTableBtn.Visible = false;
            this.UpdateBbTableBtn.Click += new System.EventHandler(this.UpdateBbTableBtn_Click_1);
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(289, 85);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(75, 23);
            this.button26.TabIndex = 9;
            this.button26.Text = "All Led Off";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.button26_Click_1);
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(163, 141);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(75, 23);
            this.button25.TabIndex = 8;
            this.button25.Text = "All Led On";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Visible = false;
            this.button25.Click += new System.EventHandler(this.button25_Click_1);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.labelRDUStatus);
            this.groupBox12.Controls.Add(this.label90);
            this.groupBox12.Controls.Add(this.label89);
            this.groupBox12.Controls.Add(this.label88);
            this.groupBox12.Controls.Add(this.label87);
            this.groupBox12.Controls.Add(this.buttonGetRDULogInfo);
            this.groupBox12.Location = new System.Drawing.Point(485, 495);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(320, 175);
            this.groupBox12.TabIndex = 36;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "RDU/NVision III Log Information";
            // 
            // labelRDUStatus
            // 
            this.labelRDUStatus.Location = new System.Drawing.Point(120, 25);
            this.labelRDUStatus.Name = "labelRDUStatus";
            this.labelRDUStatus.Size = new System.Drawing.Size(164, 28);
            this.labelRDUStatus.TabIndex = 39;
            this.labelRDUStatus.Text = "Status:";
            this.labelRDUStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(165, 101);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(70, 13);
            this.label90.TabIndex = 3;
            this.label90.Text = "End Address:";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(25, 66);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(73, 13);
            this.label89.TabIndex = 2;
            this.label89.Text = "Start Address:";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(165, 66);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(85, 13);
            this.label88.TabIndex = 1;
            this.label88.Text = "Current Address:";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(25, 101);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(77, 13);
            this.label87.TabIndex = 0;
            this.label87.Text = "Wrap Address:";
            // 
            // buttonGetRDULogInfo
            // 
            this.buttonGetRDULogInfo.Location = new System.Drawing.Point(23, 25);
            this.buttonGetRDULogInfo.Name = "buttonGetRDULogInfo";
            this.buttonGetRDULogInfo.Size = new System.Drawing.Size(75, 23);
            this.buttonGetRDULogInfo.TabIndex = 38;
            this.buttonGetRDULogInfo.Text = "Get Log Info";
            this.buttonGetRDULogInfo.UseVisualStyleBackColor = true;
            this.buttonGetRDULogInfo.Click += new System.EventHandler(this.buttonGetRDULogInfo_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.D36Box);
            this.groupBox11.Controls.Add(this.D35Box);
            this.groupBox11.Controls.Add(this.D34Box);
            this.groupBox11.Controls.Add(this.D33Box);
            this.groupBox11.Controls.Add(this.D32Box);
            this.groupBox11.Controls.Add(this.D31Box);
            this.groupBox11.Controls.Add(this.D30Box);
            this.groupBox11.Controls.Add(this.DigInSpare18Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare17Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare16Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare15Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare14Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare13Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare12Lbl);
            this.groupBox11.Controls.Add(this.D29Box);
            this.groupBox11.Controls.Add(this.DigInSpare11Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare10Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare9Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare8Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare7Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare6Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare5Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare4Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare3Lbl);
            this.groupBox11.Controls.Add(this.D28Box);
            this.groupBox11.Controls.Add(this.D27Box);
            this.groupBox11.Controls.Add(this.D26Box);
            this.groupBox11.Controls.Add(this.D25Box);
            this.groupBox11.Controls.Add(this.D24Box);
            this.groupBox11.Controls.Add(this.D23Box);
            this.groupBox11.Controls.Add(this.D22Box);
            this.groupBox11.Controls.Add(this.D21Box);
            this.groupBox11.Controls.Add(this.D16Box);
            this.groupBox11.Controls.Add(this.D15Box);
            this.groupBox11.Controls.Add(this.D14Box);
            this.groupBox11.Controls.Add(this.D13Box);
            this.groupBox11.Controls.Add(this.D12Box);
            this.groupBox11.Controls.Add(this.D11Box);
            this.groupBox11.Controls.Add(this.D10Box);
            this.groupBox11.Controls.Add(this.D9Box);
            this.groupBox11.Controls.Add(this.DigInSpare2Lbl);
            this.groupBox11.Controls.Add(this.DigInSpare1Lbl);
            this.groupBox11.Controls.Add(this.labelDigIn14);
            this.groupBox11.Controls.Add(this.labelDigIn13);
            this.groupBox11.Controls.Add(this.labelDigIn11);
            this.groupBox11.Controls.Add(this.labelDigIn12);
            this.groupBox11.Controls.Add(this.D8Box);
            this.groupBox11.Controls.Add(this.D7Box);
            this.groupBox11.Controls.Add(this.D6Box);
            this.groupBox11.Controls.Add(this.D5Box);
            this.groupBox11.Controls.Add(this.labelDigIn10);
            this.groupBox11.Controls.Add(this.labelDigIn9);
            this.groupBox11.Controls.Add(this.labelDigIn8);
            this.groupBox11.Controls.Add(this.labelDigIn7);
            this.groupBox11.Controls.Add(this.labelDigIn6);
            this.groupBox11.Controls.Add(this.labelDigIn5);
            this.groupBox11.Controls.Add(this.D4Box);
            this.groupBox11.Controls.Add(this.D2Box);
            this.groupBox11.Controls.Add(this.D3Box);
            this.groupBox11.Controls.Add(this.D1Box);
            this.groupBox11.Controls.Add(this.labelDigIn4);
            this.groupBox11.Controls.Add(this.labelDigIn3);
            this.groupBox11.Controls.Add(this.labelDigIn2);
            this.groupBox11.Controls.Add(this.labelDigIn1);
            this.groupBox11.Location = new System.Drawing.Point(17, 255);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(458, 235);
            this.groupBox11.TabIndex = 35;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Digital In";
            // 
            // D36Box
            // 
            this.D36Box.Location = new System.Drawing.Point(405, 197);
            this.D36Box.Name = "D36Box";
            this.D36Box.Size = new System.Drawing.Size(20, 20);
            this.D36Box.TabIndex = 90;
            // 
            // D35Box
            // 
            this.D35Box.Location = new System.Drawing.Point(405, 172);
            this.D35Box.Name = "D35Box";
            this.D35Box.Size = new System.Drawing.Size(20, 20);
            this.D35Box.TabIndex = 89;
            // 
            // D34Box
            // 
            this.D34Box.Location = new System.Drawing.Point(405, 147);
            this.D34Box.Name = "D34Box";
            this.D34Box.Size = new System.Drawing.Size(20, 20);
            this.D34Box.TabIndex = 88;
            // 
            // D33Box
            // 
            this.D33Box.Location = new System.Drawing.Point(405, 122);
            this.D33Box.Name = "D33Box";
            this.D33Box.Size = new System.Drawing.Size(20, 20);
            this.D33Box.TabIndex = 87;
            // 
            // D32Box
            // 
            this.D32Box.Location = new System.Drawing.Point(405, 97);
            this.D32Box.Name = "D32Box";
            this.D32Box.Size = new System.Drawing.Size(20, 20);
            this.D32Box.TabIndex = 86;
            // 
            // D31Box
            // 
            this.D31Box.Location = new System.Drawing.Point(405, 72);
            this.D31Box.Name = "D31Box";
            this.D31Box.Size = new System.Drawing.Size(20, 20);
            this.D31Box.TabIndex = 85;
            // 
            // D30Box
            // 
            this.D30Box.Location = new System.Drawing.Point(405, 47);
            this.D30Box.Name = "D30Box";
            this.D30Box.Size = new System.Drawing.Size(20, 20);
            this.D30Box.TabIndex = 84;
            // 
            // D29Box
            // 
            this.D29Box.Location = new System.Drawing.Point(405, 22);
            this.D29Box.Name = "D29Box";
            this.D29Box.Size = new System.Drawing.Size(20, 20);
            this.D29Box.TabIndex = 76;
            // 
            // D28Box
            // 
            this.D28Box.Location = new System.Drawing.Point(295, 197);
            this.D28Box.Name = "D28Box";
            this.D28Box.Size = new System.Drawing.Size(20, 20);
            this.D28Box.TabIndex = 66;
            // 
            // D27Box
            // 
            this.D27Box.Location = new System.Drawing.Point(295, 172);
            this.D27Box.Name = "D27Box";
            this.D27Box.Size = new System.Drawing.Size(20, 20);
            this.D27Box.TabIndex = 65;
            // 
            // D26Box
            // 
            this.D26Box.Location = new System.Drawing.Point(295, 147);
            this.D26Box.Name = "D26Box";
            this.D26Box.Size = new System.Drawing.Size(20, 20);
            this.D26Box.TabIndex = 64;
            // 
            // D25Box
            // 
            this.D25Box.Location = new System.Drawing.Point(295, 122);
            this.D25Box.Name = "D25Box";
            this.D25Box.Size = new System.Drawing.Size(20, 20);
            this.D25Box.TabIndex = 63;
            // 
            // D24Box
            // 
            this.D24Box.Location = new System.Drawing.Point(295, 97);
            this.D24Box.Name = "D24Box";
            this.D24Box.Size = new System.Drawing.Size(20, 20);
            this.D24Box.TabIndex = 62;
            // 
            // D23Box
            // 
            this.D23Box.Location = new System.Drawing.Point(295, 72);
            this.D23Box.Name = "D23Box";
            this.D23Box.Size = new System.Drawing.Size(20, 20);
            this.D23Box.TabIndex = 61;
            // 
            // D22Box
            // 
            this.D22Box.Location = new System.Drawing.Point(295, 47);
            this.D22Box.Name = "D22Box";
            this.D22Box.Size = new System.Drawing.Size(20, 20);
            this.D22Box.TabIndex = 60;
            // 
            // D21Box
            // 
            this.D21Box.Location = new System.Drawing.Point(295, 22);
            this.D21Box.Name = "D21Box";
            this.D21Box.Size = new System.Drawing.Size(20, 20);
            this.D21Box.TabIndex = 59;
            // 
            // D16Box
            // 
            this.D16Box.Location = new System.Drawing.Point(185, 197);
            this.D16Box.Name = "D16Box";
            this.D16Box.Size = new System.Drawing.Size(20, 20);
            this.D16Box.TabIndex = 58;
            // 
            // D15Box
            // 
            this.D15Box.Location = new System.Drawing.Point(185, 172);
            this.D15Box.Name = "D15Box";
            this.D15Box.Size = new System.Drawing.Size(20, 20);
            this.D15Box.TabIndex = 57;
            // 
            // D14Box
            // 
            this.D14Box.Location = new System.Drawing.Point(185, 147);
            this.D14Box.Name = "D14Box";
            this.D14Box.Size = new System.Drawing.Size(20, 20);
            this.D14Box.TabIndex = 56;
            // 
            // D13Box
            // 
            this.D13Box.Location = new System.Drawing.Point(185, 122);
            this.D13Box.Name = "D13Box";
            this.D13Box.Size = new System.Drawing.Size(20, 20);
            this.D13Box.TabIndex = 55;
            // 
            // D12Box
            // 
            this.D12Box.Location = new System.Drawing.Point(185, 97);
            this.D12Box.Name = "D12Box";
            this.D12Box.Size = new System.Drawing.Size(20, 20);
            this.D12Box.TabIndex = 54;
            // 
            // D11Box
            // 
            this.D11Box.Location = new System.Drawing.Point(185, 72);
            this.D11Box.Name = "D11Box";
            this.D11Box.Size = new System.Drawing.Size(20, 20);
            this.D11Box.TabIndex = 53;
            // 
            // D10Box
            // 
            this.D10Box.Location = new System.Drawing.Point(185, 47);
            this.D10Box.Name = "D10Box";
            this.D10Box.Size = new System.Drawing.Size(20, 20);
            this.D10Box.TabIndex = 52;
            // 
            // D9Box
            // 
            this.D9Box.Location = new System.Drawing.Point(185, 22);
            this.D9Box.Name = "D9Box";
            this.D9Box.Size = new System.Drawing.Size(20, 20);
            this.D9Box.TabIndex = 51;
            // 
            // D8Box
            // 
            this.D8Box.Location = new System.Drawing.Point(75, 197);
            this.D8Box.Name = "D8Box";
            this.D8Box.Size = new System.Drawing.Size(20, 20);
            this.D8Box.TabIndex = 44;
            // 
            // D7Box
            // 
            this.D7Box.Location = new System.Drawing.Point(75, 172);
            this.D7Box.Name = "D7Box";
            this.D7Box.Size = new System.Drawing.Size(20, 20);
            this.D7Box.TabIndex = 43;
            // 
            // D6Box
            // 
            this.D6Box.Location = new System.Drawing.Point(75, 147);
            this.D6Box.Name = "D6Box";
            this.D6Box.Size = new System.Drawing.Size(20, 20);
            this.D6Box.TabIndex = 42;
            // 
            // D5Box
            // 
            this.D5Box.Location = new System.Drawing.Point(75, 122);
            this.D5Box.Name = "D5Box";
            this.D5Box.Size = new System.Drawing.Size(20, 20);
            this.D5Box.TabIndex = 41;
            // 
            // D4Box
            // 
            this.D4Box.Location = new System.Drawing.Point(75, 97);
            this.D4Box.Name = "D4Box";
            this.D4Box.Size = new System.Drawing.Size(20, 20);
            this.D4Box.TabIndex = 34;
            // 
            // D2Box
            // 
            this.D2Box.Location = new System.Drawing.Point(75, 47);
            this.D2Box.Name = "D2Box";
            this.D2Box.Size = new System.Drawing.Size(20, 20);
            this.D2Box.TabIndex = 33;
            // 
            // D3Box
            // 
            this.D3Box.Location = new System.Drawing.Point(75, 72);
            this.D3Box.Name = "D3Box";
            this.D3Box.Size = new System.Drawing.Size(20, 20);
            this.D3Box.TabIndex = 32;
            // 
            // D1Box
            // 
            this.D1Box.Location = new System.Drawing.Point(75, 22);
            this.D1Box.Name = "D1Box";
            this.D1Box.Size = new System.Drawing.Size(20, 20);
            this.D1Box.TabIndex = 31;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.VigTimeLeftLbl);
            this.groupBox10.Controls.Add(this.LeadTrailLabel);
            this.groupBox10.Controls.Add(this.AutoBrakeBox);
            this.groupBox10.Controls.Add(this.HornBox);
            this.groupBox10.Controls.Add(this.EngEmergBox);
            this.groupBox10.Controls.Add(this.NullifyBox);
            this.groupBox10.Controls.Add(this.labelPressureSwitch4);
            this.groupBox10.Controls.Add(this.labelPressureSwitch3);
            this.groupBox10.Controls.Add(this.labelPressureSwitch2);
            this.groupBox10.Controls.Add(this.labelPressureSwitch1);
            this.groupBox10.Location = new System.Drawing.Point(17, 145);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(458, 105);
            this.groupBox10.TabIndex = 34;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Pressure Switches";
            // 
            // AutoBrakeBox
            // 
            this.AutoBrakeBox.BackColor = System.Drawing.Color.LightGray;
            this.AutoBrakeBox.Location = new System.Drawing.Point(105, 50);
            this.AutoBrakeBox.Name = "AutoBrakeBox";
            this.AutoBrakeBox.ReadOnly = true;
            this.AutoBrakeBox.Size = new System.Drawing.Size(20, 20);
            this.AutoBrakeBox.TabIndex = 34;
            // 
            // HornBox
            // 
            this.HornBox.BackColor = System.Drawing.Color.LightGray;
            this.HornBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.HornBox.Location = new System.Drawing.Point(280, 22);
            this.HornBox.Name = "HornBox";
            this.HornBox.ReadOnly = true;
            this.HornBox.Size = new System.Drawing.Size(20, 20);
            this.HornBox.TabIndex = 33;
            // 
            // EngEmergBox
            // 
            this.EngEmergBox.BackColor = System.Drawing.Color.LightGray;
            this.EngEmergBox.Location = new System.Drawing.Point(280, 50);
            this.EngEmergBox.Name = "EngEmergBox";
            this.EngEmergBox.ReadOnly = true;
            this.EngEmergBox.Size = new System.Drawing.Size(20, 20);
            this.EngEmergBox.TabIndex = 32;
            // 
            // NullifyBox
            // 
            this.NullifyBox.BackColor = System.Drawing.Color.LightGray;
            this.NullifyBox.Location = new System.Drawing.Point(105, 22);
            this.NullifyBox.Name = "NullifyBox";
            this.NullifyBox.ReadOnly = true;
            this.NullifyBox.Size = new System.Drawing.Size(20, 20);
            this.NullifyBox.TabIndex = 31;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.textBoxAnalogInput14);
            this.groupBox9.Controls.Add(this.labelAnaIn14);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput13);
            this.groupBox9.Controls.Add(this.labelAnaIn13);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput12);
            this.groupBox9.Controls.Add(this.labelAnaIn12);
            this.groupBox9.Controls.Add(this.textBoxSpeed);
            this.groupBox9.Controls.Add(this.labelSpeed);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput8);
            this.groupBox9.Controls.Add(this.labelAnaIn8);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput11);
            this.groupBox9.Controls.Add(this.labelAnaIn11);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput10);
            this.groupBox9.Controls.Add(this.labelAnaIn10);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput9);
            this.groupBox9.Controls.Add(this.labelAnaIn9);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput4);
            this.groupBox9.Controls.Add(this.labelAnaIn4);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput7);
            this.groupBox9.Controls.Add(this.labelAnaIn7);
            this.groupBox9.Controls.Add(this.TEThresBox);
            this.groupBox9.Controls.Add(this.SpeedThresBox);
            this.groupBox9.Controls.Add(this.BpPressThresBox);
            this.groupBox9.Controls.Add(this.DBVThresBox);
            this.groupBox9.Controls.Add(this.BcPressThresBox);
            this.groupBox9.Controls.Add(this.labelAnaIn6);
            this.groupBox9.Controls.Add(this.labelAnaIn5);
            this.groupBox9.Controls.Add(this.labelAnaIn3);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput6);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput5);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput3);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput2);
            this.groupBox9.Controls.Add(this.textBoxAnalogInput1);
            this.groupBox9.Controls.Add(this.labelAnaIn2);
            this.groupBox9.Controls.Add(this.labelAnaIn1);
            this.groupBox9.Location = new System.Drawing.Point(17, 495);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(458, 175);
            this.groupBox9.TabIndex = 33;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Analog Inputs";
            // 
            // textBoxAnalogInput14
            // 
            this.textBoxAnalogInput14.Location = new System.Drawing.Point(405, 148);
            this.textBoxAnalogInput14.Name = "textBoxAnalogInput14";
            this.textBoxAnalogInput14.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput14.TabIndex = 58;
            // 
            // labelAnaIn14
            // 
            this.labelAnaIn14.AutoSize = true;
            this.labelAnaIn14.Location = new System.Drawing.Point(332, 151);
            this.labelAnaIn14.Name = "labelAnaIn14";
            this.labelAnaIn14.Size = new System.Drawing.Size(52, 13);
            this.labelAnaIn14.TabIndex = 57;
            this.labelAnaIn14.Text = "Fault Arr2";
            // 
            // textBoxAnalogInput13
            // 
            this.textBoxAnalogInput13.Location = new System.Drawing.Point(405, 115);
            this.textBoxAnalogInput13.Name = "textBoxAnalogInput13";
            this.textBoxAnalogInput13.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput13.TabIndex = 56;
            // 
            // labelAnaIn13
            // 
            this.labelAnaIn13.AutoSize = true;
            this.labelAnaIn13.Location = new System.Drawing.Point(332, 118);
            this.labelAnaIn13.Name = "labelAnaIn13";
            this.labelAnaIn13.Size = new System.Drawing.Size(52, 13);
            this.labelAnaIn13.TabIndex = 55;
            this.labelAnaIn13.Text = "Fault Arr1";
            // 
            // textBoxAnalogInput12
            // 
            this.textBoxAnalogInput12.Location = new System.Drawing.Point(405, 82);
            this.textBoxAnalogInput12.Name = "textBoxAnalogInput12";
            this.textBoxAnalogInput12.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput12.TabIndex = 54;
            // 
            // labelAnaIn12
            // 
            this.labelAnaIn12.AutoSize = true;
            this.labelAnaIn12.Location = new System.Drawing.Point(332, 85);
            this.labelAnaIn12.Name = "labelAnaIn12";
            this.labelAnaIn12.Size = new System.Drawing.Size(41, 13);
            this.labelAnaIn12.TabIndex = 53;
            this.labelAnaIn12.Text = "Spare4";
            // 
            // textBoxSpeed
            // 
            this.textBoxSpeed.Location = new System.Drawing.Point(123, 22);
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.textBoxSpeed.Size = new System.Drawing.Size(40, 20);
            this.textBoxSpeed.TabIndex = 52;
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(13, 25);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(71, 13);
            this.labelSpeed.TabIndex = 51;
            this.labelSpeed.Text = "Speed (MPH)";
            // 
            // textBoxAnalogInput8
            // 
            this.textBoxAnalogInput8.Location = new System.Drawing.Point(275, 115);
            this.textBoxAnalogInput8.Name = "textBoxAnalogInput8";
            this.textBoxAnalogInput8.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput8.TabIndex = 50;
            // 
            // labelAnaIn8
            // 
            this.labelAnaIn8.AutoSize = true;
            this.labelAnaIn8.Location = new System.Drawing.Point(179, 118);
            this.labelAnaIn8.Name = "labelAnaIn8";
            this.labelAnaIn8.Size = new System.Drawing.Size(53, 13);
            this.labelAnaIn8.TabIndex = 49;
            this.labelAnaIn8.Text = "Brd Temp";
            // 
            // textBoxAnalogInput11
            // 
            this.textBoxAnalogInput11.Location = new System.Drawing.Point(405, 53);
            this.textBoxAnalogInput11.Name = "textBoxAnalogInput11";
            this.textBoxAnalogInput11.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput11.TabIndex = 48;
            // 
            // labelAnaIn11
            // 
            this.labelAnaIn11.AutoSize = true;
            this.labelAnaIn11.Location = new System.Drawing.Point(332, 56);
            this.labelAnaIn11.Name = "labelAnaIn11";
            this.labelAnaIn11.Size = new System.Drawing.Size(41, 13);
            this.labelAnaIn11.TabIndex = 47;
            this.labelAnaIn11.Text = "Spare3";
            // 
            // textBoxAnalogInput10
            // 
            this.textBoxAnalogInput10.Location = new System.Drawing.Point(405, 22);
            this.textBoxAnalogInput10.Name = "textBoxAnalogInput10";
            this.textBoxAnalogInput10.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput10.TabIndex = 46;
            // 
            // labelAnaIn10
            // 
            this.labelAnaIn10.AutoSize = true;
            this.labelAnaIn10.Location = new System.Drawing.Point(332, 25);
            this.labelAnaIn10.Name = "labelAnaIn10";
            this.labelAnaIn10.Size = new System.Drawing.Size(41, 13);
            this.labelAnaIn10.TabIndex = 45;
            this.labelAnaIn10.Text = "Spare2";
            // 
            // textBoxAnalogInput9
            // 
            this.textBoxAnalogInput9.Location = new System.Drawing.Point(275, 148);
            this.textBoxAnalogInput9.Name = "textBoxAnalogInput9";
            this.textBoxAnalogInput9.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput9.TabIndex = 44;
            // 
            // labelAnaIn9
            // 
            this.labelAnaIn9.AutoSize = true;
            this.labelAnaIn9.Location = new System.Drawing.Point(179, 151);
            this.labelAnaIn9.Name = "labelAnaIn9";
            this.labelAnaIn9.Size = new System.Drawing.Size(41, 13);
            this.labelAnaIn9.TabIndex = 43;
            this.labelAnaIn9.Text = "Spare1";
            // 
            // textBoxAnalogInput4
            // 
            this.textBoxAnalogInput4.Location = new System.Drawing.Point(123, 148);
            this.textBoxAnalogInput4.Name = "textBoxAnalogInput4";
            this.textBoxAnalogInput4.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput4.TabIndex = 42;
            // 
            // labelAnaIn4
            // 
            this.labelAnaIn4.AutoSize = true;
            this.labelAnaIn4.Location = new System.Drawing.Point(13, 150);
            this.labelAnaIn4.Name = "labelAnaIn4";
            this.labelAnaIn4.Size = new System.Drawing.Size(66, 13);
            this.labelAnaIn4.TabIndex = 41;
            this.labelAnaIn4.Text = "Battery Volts";
            // 
            // textBoxAnalogInput7
            // 
            this.textBoxAnalogInput7.Location = new System.Drawing.Point(275, 84);
            this.textBoxAnalogInput7.Name = "textBoxAnalogInput7";
            this.textBoxAnalogInput7.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput7.TabIndex = 40;
            // 
            // labelAnaIn7
            // 
            this.labelAnaIn7.AutoSize = true;
            this.labelAnaIn7.Location = new System.Drawing.Point(179, 87);
            this.labelAnaIn7.Name = "labelAnaIn7";
            this.labelAnaIn7.Size = new System.Drawing.Size(44, 13);
            this.labelAnaIn7.TabIndex = 39;
            this.labelAnaIn7.Text = "TE (klb)";
            // 
            // labelAnaIn6
            // 
            this.labelAnaIn6.AutoSize = true;
            this.labelAnaIn6.Location = new System.Drawing.Point(179, 56);
            this.labelAnaIn6.Name = "labelAnaIn6";
            this.labelAnaIn6.Size = new System.Drawing.Size(64, 13);
            this.labelAnaIn6.TabIndex = 33;
            this.labelAnaIn6.Text = "TMC (amps)";
            // 
            // labelAnaIn5
            // 
            this.labelAnaIn5.AutoSize = true;
            this.labelAnaIn5.Location = new System.Drawing.Point(179, 25);
            this.labelAnaIn5.Name = "labelAnaIn5";
            this.labelAnaIn5.Size = new System.Drawing.Size(60, 13);
            this.labelAnaIn5.TabIndex = 32;
            this.labelAnaIn5.Text = "DBV (volts)";
            // 
            // labelAnaIn3
            // 
            this.labelAnaIn3.AutoSize = true;
            this.labelAnaIn3.Location = new System.Drawing.Point(13, 118);
            this.labelAnaIn3.Name = "labelAnaIn3";
            this.labelAnaIn3.Size = new System.Drawing.Size(71, 13);
            this.labelAnaIn3.TabIndex = 31;
            this.labelAnaIn3.Text = "Speed (MPH)";
            // 
            // textBoxAnalogInput6
            // 
            this.textBoxAnalogInput6.Location = new System.Drawing.Point(275, 53);
            this.textBoxAnalogInput6.Name = "textBoxAnalogInput6";
            this.textBoxAnalogInput6.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput6.TabIndex = 30;
            // 
            // textBoxAnalogInput5
            // 
            this.textBoxAnalogInput5.Location = new System.Drawing.Point(275, 22);
            this.textBoxAnalogInput5.Name = "textBoxAnalogInput5";
            this.textBoxAnalogInput5.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput5.TabIndex = 29;
            // 
            // textBoxAnalogInput3
            // 
            this.textBoxAnalogInput3.Location = new System.Drawing.Point(123, 115);
            this.textBoxAnalogInput3.Name = "textBoxAnalogInput3";
            this.textBoxAnalogInput3.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput3.TabIndex = 28;
            // 
            // textBoxAnalogInput2
            // 
            this.textBoxAnalogInput2.Location = new System.Drawing.Point(123, 84);
            this.textBoxAnalogInput2.Name = "textBoxAnalogInput2";
            this.textBoxAnalogInput2.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput2.TabIndex = 27;
            // 
            // textBoxAnalogInput1
            // 
            this.textBoxAnalogInput1.Location = new System.Drawing.Point(123, 53);
            this.textBoxAnalogInput1.Name = "textBoxAnalogInput1";
            this.textBoxAnalogInput1.Size = new System.Drawing.Size(40, 20);
            this.textBoxAnalogInput1.TabIndex = 26;
            // 
            // labelAnaIn2
            // 
            this.labelAnaIn2.AutoSize = true;
            this.labelAnaIn2.Location = new System.Drawing.Point(13, 87);
            this.labelAnaIn2.Name = "labelAnaIn2";
            this.labelAnaIn2.Size = new System.Drawing.Size(87, 13);
            this.labelAnaIn2.TabIndex = 25;
            this.labelAnaIn2.Text = "Brake Pipe (psig)";
            // 
            // labelAnaIn1
            // 
            this.labelAnaIn1.AutoSize = true;
            this.labelAnaIn1.Location = new System.Drawing.Point(13, 56);
            this.labelAnaIn1.Name = "labelAnaIn1";
            this.labelAnaIn1.Size = new System.Drawing.Size(103, 13);
            this.labelAnaIn1.TabIndex = 24;
            this.labelAnaIn1.Text = "Brake Cylinder (psig)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "Get";
            this.toolTip1.SetToolTip(this.button1, "Get Engine Type");
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(15, 22);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 21;
            this.button7.Text = "Set";
            this.toolTip1.SetToolTip(this.button7, "Set Engine Type");
            this.button7.UseVisualStyleBackColor = true;
            // 
            // DeltaRpmBox
            // 
            this.DeltaRpmBox.Location = new System.Drawing.Point(299, 137);
            this.DeltaRpmBox.Name = "DeltaRpmBox";
            this.DeltaRpmBox.Size = new System.Drawing.Size(40, 20);
            this.DeltaRpmBox.TabIndex = 144;
            this.DeltaRpmBox.Text = "0.0";
            this.toolTip1.SetToolTip(this.DeltaRpmBox, "Delta RPM (change per 250msec)");
            this.DeltaRpmBox.Visible = false;
            // 
            // RackPosRequestBox
            // 
            this.RackPosRequestBox.Location = new System.Drawing.Point(280, 171);
            this.RackPosRequestBox.Name = "RackPosRequestBox";
            this.RackPosRequestBox.Size = new System.Drawing.Size(40, 20);
            this.RackPosRequestBox.TabIndex = 126;
            this.RackPosRequestBox.Text = "0.0";
            this.toolTip1.SetToolTip(this.RackPosRequestBox, "Desired Rack Position");
            this.RackPosRequestBox.Visible = false;
            // 
            // ResDegRequestBox
            // 
            this.ResDegRequestBox.Location = new System.Drawing.Point(230, 171);
            this.ResDegRequestBox.Name = "ResDegRequestBox";
            this.ResDegRequestBox.Size = new System.Drawing.Size(40, 20);
            this.ResDegRequestBox.TabIndex = 125;
            this.ResDegRequestBox.Text = "0.0";
            this.toolTip1.SetToolTip(this.ResDegRequestBox, "Desired Resolver Position");
            this.ResDegRequestBox.Visible = false;
            // 
            // LrRackValueBox
            // 
            this.LrRackValueBox.Location = new System.Drawing.Point(290, 52);
            this.LrRackValueBox.Name = "LrRackValueBox";
            this.LrRackValueBox.Size = new System.Drawing.Size(40, 20);
            this.LrRackValueBox.TabIndex = 120;
            this.LrRackValueBox.Text = "0.0";
            this.toolTip1.SetToolTip(this.LrRackValueBox, "Rack position to start load regulating");
            this.LrRackValueBox.Visible = false;
            // 
            // DacValueBox
            // 
            this.DacValueBox.Location = new System.Drawing.Point(230, 52);
            this.DacValueBox.Name = "DacValueBox";
            this.DacValueBox.Size = new System.Drawing.Size(40, 20);
            this.DacValueBox.TabIndex = 119;
            this.DacValueBox.Text = "0.0";
            this.toolTip1.SetToolTip(this.DacValueBox, "DAV Voltage (mV)");
            // 
            // SimulateBtn
            // 
            this.SimulateBtn.Location = new System.Drawing.Point(99, 138);
            this.SimulateBtn.Name = "SimulateBtn";
            this.SimulateBtn.Size = new System.Drawing.Size(75, 23);
            this.SimulateBtn.TabIndex = 123;
            this.SimulateBtn.Text = "Simulate";
            this.toolTip1.SetToolTip(this.SimulateBtn, "Start Real Time Updates");
            this.SimulateBtn.UseMnemonic = false;
            this.SimulateBtn.UseVisualStyleBackColor = true;
            this.SimulateBtn.Visible = false;
            this.SimulateBtn.Click += new System.EventHandler(this.SimulateBtn_Click_1);
            // 
            // FuelRackPosTrackBar
            // 
            this.FuelRackPosTrackBar.Enabled = false;
            this.FuelRackPosTrackBar.Location = new System.Drawing.Point(390, 150);
            this.FuelRackPosTrackBar.Maximum = 196;
            this.FuelRackPosTrackBar.Minimum = 62;
            this.FuelRackPosTrackBar.Name = "FuelRackPosTrackBar";
            this.FuelRackPosTrackBar.Size = new System.Drawing.Size(140, 45);
            this.FuelRackPosTrackBar.TabIndex = 120;
            this.FuelRackPosTrackBar.TickFrequency = 5;
            this.toolTip1.SetToolTip(this.FuelRackPosTrackBar, "Fuel Rack Position");
            this.FuelRackPosTrackBar.Value = 62;
            // 
            // buttonStartWinGovRealTime
            // 
            this.buttonStartWinGovRealTime.Location = new System.Drawing.Point(13, 166);
            this.buttonStartWinGovRealTime.Name = "buttonStartWinGovRealTime";
            this.buttonStartWinGovRealTime.Size = new System.Drawing.Size(75, 23);
            this.buttonStartWinGovRealTime.TabIndex = 18;
            this.buttonStartWinGovRealTime.Text = "Start";
            this.toolTip1.SetToolTip(this.buttonStartWinGovRealTime, "Start Real Time Updates");
            this.buttonStartWinGovRealTime.UseMnemonic = false;
            this.buttonStartWinGovRealTime.UseVisualStyleBackColor = true;
            this.buttonStartWinGovRealTime.Click += new System.EventHandler(this.buttonStartWinGovRealTime_Click);
            // 
            // buttonOpenActuatorConfig
            // 
            this.buttonOpenActuatorConfig.Location = new System.Drawing.Point(10, 25);
            this.buttonOpenActuatorConfig.Name = "buttonOpenActuatorConfig";
            this.buttonOpenActuatorConfig.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenActuatorConfig.TabIndex = 57;
            this.buttonOpenActuatorConfig.Text = "Open";
            this.toolTip1.SetToolTip(this.buttonOpenActuatorConfig, "Open Engine Configuration File");
            this.buttonOpenActuatorConfig.UseVisualStyleBackColor = true;
            this.buttonOpenActuatorConfig.Click += new System.EventHandler(this.buttonOpenActuatorConfig_Click);
            // 
            // buttonSaveActuatorConfig
            // 
            this.buttonSaveActuatorConfig.Location = new System.Drawing.Point(110, 25);
            this.buttonSaveActuatorConfig.Name = "buttonSaveActuatorConfig";
            this.buttonSaveActuatorConfig.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveActuatorConfig.TabIndex = 58;
            this.buttonSaveActuatorConfig.Text = "Save";
            this.toolTip1.SetToolTip(this.buttonSaveActuatorConfig, "Save Engine Configuration File");
            this.buttonSaveActuatorConfig.UseVisualStyleBackColor = true;
            this.buttonSaveActuatorConfig.Click += new System.EventHandler(this.buttonSaveActuatorConfig_Click);
            // 
            // buttonSendActuatorSetup
            // 
            this.buttonSendActuatorSetup.Location = new System.Drawing.Point(110, 25);
            this.buttonSendActuatorSetup.Name = "buttonSendActuatorSetup";
            this.buttonSendActuatorSetup.Size = new System.Drawing.Size(75, 23);
            this.buttonSendActuatorSetup.TabIndex = 60;
            this.buttonSendActuatorSetup.Text = "Send";
            this.toolTip1.SetToolTip(this.buttonSendActuatorSetup, "Send Setup Parameters to Governor");
            this.buttonSendActuatorSetup.UseMnemonic = false;
            this.buttonSendActuatorSetup.UseVisualStyleBackColor = true;
            this.buttonSendActuatorSetup.Click += new System.EventHandler(this.buttonSendActuatorSetup_Click);
            // 
            // buttonGetActuatorSetup
            // 
            this.buttonGetActuatorSetup.Location = new System.Drawing.Point(10, 25);
            this.buttonGetActuatorSetup.Name = "buttonGetActuatorSetup";
            this.buttonGetActuatorSetup.Size = new System.Drawing.Size(75, 23);
            this.buttonGetActuatorSetup.TabIndex = 59;
            this.buttonGetActuatorSetup.Text = "Get";
            this.toolTip1.SetToolTip(this.buttonGetActuatorSetup, "Get Governor Setup Parameters");
            this.buttonGetActuatorSetup.UseVisualStyleBackColor = true;
            this.buttonGetActuatorSetup.Click += new System.EventHandler(this.buttonGetActuatorSetup_Click);
            // 
            // buttonClearEngConfig
            // 
            this.buttonClearEngConfig.Location = new System.Drawing.Point(17, 480);
            this.buttonClearEngConfig.Name = "buttonClearEngConfig";
            this.buttonClearEngConfig.Size = new System.Drawing.Size(90, 43);
            this.buttonClearEngConfig.TabIndex = 59;
            this.buttonClearEngConfig.Text = "Clear Fields";
            this.toolTip1.SetToolTip(this.buttonClearEngConfig, "Clear Engine Configuration");
            this.buttonClearEngConfig.UseVisualStyleBackColor = true;
            this.buttonClearEngConfig.Click += new System.EventHandler(this.buttonClearEngConfig_Click);
            // 
            // buttonGetSetupStats
            // 
            this.buttonGetSetupStats.Location = new System.Drawing.Point(18, 32);
            this.buttonGetSetupStats.Name = "buttonGetSetupStats";
            this.buttonGetSetupStats.Size = new System.Drawing.Size(82, 34);
            this.buttonGetSetupStats.TabIndex = 64;
            this.buttonGetSetupStats.Text = "Get Data";
            this.toolTip1.SetToolTip(this.buttonGetSetupStats, "Gets Setup and Statistics from the NForce flash memory.");
            this.buttonGetSetupStats.UseVisualStyleBackColor = true;
            this.buttonGetSetupStats.Click += new System.EventHandler(this.buttonGetSetupStats_Click);
            // 
            // RecordBtn
            // 
            this.RecordBtn.Image = global::NALYSIS.Properties.Resources.RecLast1;
            this.RecordBtn.Location = new System.Drawing.Point(10, 55);
            this.RecordBtn.Name = "RecordBtn";
            this.RecordBtn.Size = new System.Drawing.Size(37, 30);
            this.RecordBtn.TabIndex = 17;
            this.toolTip1.SetToolTip(this.RecordBtn, "Start/Stop Recording RTD Data");
            this.RecordBtn.UseVisualStyleBackColor = true;
            this.RecordBtn.Click += new System.EventHandler(this.RecordBtn_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 8000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EmailPanel
            // 
            this.EmailPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EmailPanel.Controls.Add(this.textBox1);
            this.EmailPanel.Controls.Add(this.panel1);
            this.EmailPanel.Controls.Add(this.button10);
            this.EmailPanel.Controls.Add(this.label6);
            this.EmailPanel.Controls.Add(this.button9);
            this.EmailPanel.Controls.Add(this.BodyRichTextBox);
            this.EmailPanel.Controls.Add(this.label5);
            this.EmailPanel.Controls.Add(this.label4);
            this.EmailPanel.Controls.Add(this.SubjectTextBox);
            this.EmailPanel.Controls.Add(this.label3);
            this.EmailPanel.Controls.Add(this.label2);
            this.EmailPanel.Controls.Add(this.label1);
            this.EmailPanel.Controls.Add(this.ToAddrTextBox);
            this.EmailPanel.Controls.Add(this.FromAddrTextBox);
            this.EmailPanel.Controls.Add(this.MailServerTextBox);
            this.EmailPanel.Location = new System.Drawing.Point(1093, 543);
            this.EmailPanel.Name = "EmailPanel";
            this.EmailPanel.Size = new System.Drawing.Size(334, 83);
            this.EmailPanel.TabIndex = 12;
            this.EmailPanel.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(245, 229);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(50, 20);
            this.textBox1.TabIndex = 21;
            this.textBox1.Text = "1";
            this.textBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(240, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 50);
            this.panel1.TabIndex = 20;
            this.panel1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Sending, Please Wait...";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(19, 282);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 23);
            this.button10.TabIndex = 19;
            this.button10.Text = "Cancel";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(126, 229);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "label6";
            this.label6.Visible = false;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(19, 224);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 23);
            this.button9.TabIndex = 16;
            this.button9.Text = "Attachment";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // BodyRichTextBox
            // 
            this.BodyRichTextBox.Location = new System.Drawing.Point(120, 120);
            this.BodyRichTextBox.Name = "BodyRichTextBox";
            this.BodyRichTextBox.Size = new System.Drawing.Size(220, 96);
            this.BodyRichTextBox.TabIndex = 15;
            this.BodyRichTextBox.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Body";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Subject";
            // 
            // SubjectTextBox
            // 
            this.SubjectTextBox.Location = new System.Drawing.Point(120, 91);
            this.SubjectTextBox.Name = "SubjectTextBox";
            this.SubjectTextBox.Size = new System.Drawing.Size(220, 20);
            this.SubjectTextBox.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "To Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "From Address";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "SMTP Mail Server";
            // 
            // ToAddrTextBox
            // 
            this.ToAddrTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
            this.ToAddrTextBox.Location = new System.Drawing.Point(120, 65);
            this.ToAddrTextBox.Name = "ToAddrTextBox";
            this.ToAddrTextBox.Size = new System.Drawing.Size(220, 20);
            this.ToAddrTextBox.TabIndex = 2;
            this.ToAddrTextBox.Text = "recipient@company.example";
            // 
            // FromAddrTextBox
            // 
            this.FromAddrTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
            this.FromAddrTextBox.Location = new System.Drawing.Point(120, 39);
            this.FromAddrTextBox.Name = "FromAddrTextBox";
            this.FromAddrTextBox.Size = new System.Drawing.Size(220, 20);
            this.FromAddrTextBox.TabIndex = 1;
            this.FromAddrTextBox.Text = "c_sharp_email_test@company.example";
            // 
            // MailServerTextBox
            // 
            this.MailServerTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
            this.MailServerTextBox.Location = new System.Drawing.Point(120, 13);
            this.MailServerTextBox.Name = "MailServerTextBox";
            this.MailServerTextBox.Size = new System.Drawing.Size(220, 20);
            this.MailServerTextBox.TabIndex = 0;
            this.MailServerTextBox.Text = "smtp.gmail.com";
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            // 
            // MsgPnl
            // 
            this.MsgPnl.Controls.Add(this.labelCPUResponse);
            this.MsgPnl.Location = new System.Drawing.Point(175, 150);
            this.MsgPnl.Name = "MsgPnl";
            this.MsgPnl.Size = new System.Drawing.Size(368, 240);
            this.MsgPnl.TabIndex = 23;
            this.MsgPnl.Visible = false;
            // 
            // labelCPUResponse
            // 
            this.labelCPUResponse.AutoSize = true;
            this.labelCPUResponse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCPUResponse.Location = new System.Drawing.Point(67, 44);
            this.labelCPUResponse.Name = "labelCPUResponse";
            this.labelCPUResponse.Size = new System.Drawing.Size(271, 17);
            this.labelCPUResponse.TabIndex = 5;
            this.labelCPUResponse.Tag = "Waiting for CPU Response, Please Wait...";
            this.labelCPUResponse.Text = "Waiting for CPU Response, Please Wait...";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1634, 24);
            this.menuStrip1.TabIndex = 31;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // commportToolStripMenuItem
            // 
            this.commportToolStripMenuItem.Name = "commportToolStripMenuItem";
            this.commportToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.commportToolStripMenuItem.Text = "&Commport";
            this.commportToolStripMenuItem.ToolTipText = "Open an Available Comport";
            this.commportToolStripMenuItem.Click += new System.EventHandler(this.commportToolStripMenuItem_Click);
            // 
            // getToolStripMenuItem
            // 
            this.getToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnosticToolStripMenuItem,
            this.logToolStripMenuItem,
            this.statisticsToolStripMenuItem,
            this.flashBackedToolStripMenuItem,
            this.eventRecorderToolStripMenuItem});
            this.getToolStripMenuItem.Name = "getToolStripMenuItem";
            this.getToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.getToolStripMenuItem.Text = "&Get Log";
            // 
            // diagnosticToolStripMenuItem
            // 
            this.diagnosticToolStripMenuItem.Name = "diagnosticToolStripMenuItem";
            this.diagnosticToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.diagnosticToolStripMenuItem.Text = "Diagnostic";
            this.diagnosticToolStripMenuItem.Click += new System.EventHandler(this.diagnosticToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.logToolStripMenuItem.Text = "Fault";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
            // 
            // statisticsToolStripMenuItem
            // 
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.statisticsToolStripMenuItem.Text = "Statistics";
            this.statisticsToolStripMenuItem.Click += new System.EventHandler(this.statisticsToolStripMenuItem_Click);
            // 
            // flashBackedToolStripMenuItem
            // 
            this.flashBackedToolStripMenuItem.Name = "flashBackedToolStripMenuItem";
            this.flashBackedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.flashBackedToolStripMenuItem.Text = "Flash Backed up Stats";
            this.flashBackedToolStripMenuItem.Click += new System.EventHandler(this.flashBackedToolStripMenuItem_Click);
            // 
            // eventRecorderToolStripMenuItem
            // 
            this.eventRecorderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullToolStripMenuItem,
            this.sinceToolStripMenuItem});
            this.eventRecorderToolStripMenuItem.Name = "eventRecorderToolStripMenuItem";
            this.eventRecorderToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.eventRecorderToolStripMenuItem.Text = "Event Recorder";
            // 
            // fullToolStripMenuItem
            // 
            this.fullToolStripMenuItem.Name = "fullToolStripMenuItem";
            this.fullToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.fullToolStripMenuItem.Text = "Full";
            this.fullToolStripMenuItem.Click += new System.EventHandler(this.fullToolStripMenuItem_Click);
            // 
            // sinceToolStripMenuItem
            // 
            this.sinceToolStripMenuItem.Name = "sinceToolStripMenuItem";
            this.sinceToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.sinceToolStripMenuItem.Text = "Since";
            // 
            // setToolStripMenuItem
            // 
            this.setToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rTCToolStripMenuItem,
            this.wheelDiameterToolStripMenuItem,
            this.locoIDToolStripMenuItem,
            this.extendedToolStripMenuItem});
            this.setToolStripMenuItem.Name = "setToolStripMenuItem";
            this.setToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.setToolStripMenuItem.Text = "&Set";
            // 
            // rTCToolStripMenuItem
            // 
            this.rTCToolStripMenuItem.Name = "rTCToolStripMenuItem";
            this.rTCToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.rTCToolStripMenuItem.Text = "Real Time Clock";
            this.rTCToolStripMenuItem.Click += new System.EventHandler(this.rTCToolStripMenuItem_Click);
            // 
            // wheelDiameterToolStripMenuItem
            // 
            this.wheelDiameterToolStripMenuItem.Name = "wheelDiameterToolStripMenuItem";
            this.wheelDiameterToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.wheelDiameterToolStripMenuItem.Text = "Wheel Diameter";
            this.wheelDiameterToolStripMenuItem.Click += new System.EventHandler(this.wheelDiameterToolStripMenuItem_Click);
            // 
            // locoIDToolStripMenuItem
            // 
            this.locoIDToolStripMenuItem.Name = "locoIDToolStripMenuItem";
            this.locoIDToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.locoIDToolStripMenuItem.Text = "Loco ID";
            this.locoIDToolStripMenuItem.Click += new System.EventHandler(this.locoIDToolStripMenuItem_Click);
            // 
            // realTimeToolStripMenuItem
            // 
            this.realTimeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statsPowerDistanceToolStripMenuItem,
            this.faultDataLogMonitorToolStripMenuItem,
            this.excitationTractionToolStripMenuItem,
            this.engineGensetToolStripMenuItem,
            this.activeFaultsToolStripMenuItem,
            this.iOTestToolStripMenuItem,
            this.loadTestToolStripMenuItem});
            this.realTimeToolStripMenuItem.Name = "realTimeToolStripMenuItem";
            this.realTimeToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.realTimeToolStripMenuItem.Text = "&Real Time";
            // 
            // statsPowerDistanceToolStripMenuItem
            // 
            this.statsPowerDistanceToolStripMenuItem.Name = "statsPowerDistanceToolStripMenuItem";
            this.statsPowerDistanceToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.statsPowerDistanceToolStripMenuItem.Text = "Stats Power/Distance";
            this.statsPowerDistanceToolStripMenuItem.Click += new System.EventHandler(this.statsPowerDistanceToolStripMenuItem_Click);
            // 
            // faultDataLogMonitorToolStripMenuItem
            // 
            this.faultDataLogMonitorToolStripMenuItem.Name = "faultDataLogMonitorToolStripMenuItem";
            this.faultDataLogMonitorToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.faultDataLogMonitorToolStripMenuItem.Text = "Fault Data Log Monitor";
            this.faultDataLogMonitorToolStripMenuItem.Click += new System.EventHandler(this.faultDataLogMonitorToolStripMenuItem_Click);
            // 
            // excitationTractionToolStripMenuItem
            // 
            this.excitationTractionToolStripMenuItem.Name = "excitationTractionToolStripMenuItem";
            this.excitationTractionToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.excitationTractionToolStripMenuItem.Text = "Excitation/Traction";
            this.excitationTractionToolStripMenuItem.Click += new System.EventHandler(this.excitationTractionToolStripMenuItem_Click);
            // 
            // engineGensetToolStripMenuItem
            // 
            this.engineGensetToolStripMenuItem.Name = "engineGensetToolStripMenuItem";
            this.engineGensetToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.engineGensetToolStripMenuItem.Text = "Engine/Genset";
            this.engineGensetToolStripMenuItem.Click += new System.EventHandler(this.engineGensetToolStripMenuItem_Click);
            // 
            // activeFaultsToolStripMenuItem
            // 
            this.activeFaultsToolStripMenuItem.Name = "activeFaultsToolStripMenuItem";
            this.activeFaultsToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.activeFaultsToolStripMenuItem.Text = "Active Faults";
            this.activeFaultsToolStripMenuItem.Click += new System.EventHandler(this.activeFaultsToolStripMenuItem_Click);
            // 
            // iOTestToolStripMenuItem
            // 
            this.iOTestToolStripMenuItem.Name = "iOTestToolStripMenuItem";
            this.iOTestToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.iOTestToolStripMenuItem.Text = "I/O Test";
            this.iOTestToolStripMenuItem.Click += new System.EventHandler(this.iOTestToolStripMenuItem_Click);
            // 
            // loadTestToolStripMenuItem
            // 
            this.loadTestToolStripMenuItem.Name = "loadTestToolStripMenuItem";
            this.loadTestToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.loadTestToolStripMenuItem.Text = "Load Test";
            this.loadTestToolStripMenuItem.Click += new System.EventHandler(this.loadTestToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(67, 22);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commportToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(134, 26);
            // 
            // commportToolStripMenuItem1
            // 
            this.commportToolStripMenuItem1.Name = "commportToolStripMenuItem1";
            this.commportToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.commportToolStripMenuItem1.Text = "Commport";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TerminalTab);
            this.tabControl1.Controls.Add(this.NcompassTab);
            this.tabControl1.Controls.Add(this.NForceTab);
            this.tabControl1.Controls.Add(this.EventRecorderTab);
            this.tabControl1.Controls.Add(this.TestCellTab);
            this.tabControl1.Controls.Add(this.SetupTab);
            this.tabControl1.Controls.Add(this.WinGovRealTime);
            this.tabControl1.Controls.Add(this.WinGovEngConfig);
            this.tabControl1.Controls.Add(this.DiagnosticTab);
            this.tabControl1.Location = new System.Drawing.Point(12, 369);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1165, 750);
            this.tabControl1.TabIndex = 38;
            // 
            // TerminalTab
            // 
            this.TerminalTab.Controls.Add(this.debugListBox);
            this.TerminalTab.Controls.Add(this.label43);
            this.TerminalTab.Controls.Add(this.splitter1);
            this.TerminalTab.Controls.Add(this.EmailPanel);
            this.TerminalTab.Controls.Add(this.CloseRtBtn);
            this.TerminalTab.Controls.Add(this.MsgPnl);
            this.TerminalTab.Controls.Add(this.SendCommandBtn);
            this.TerminalTab.Controls.Add(this.ClearScreenBtn);
            this.TerminalTab.Controls.Add(this.exitBtn);
            this.TerminalTab.Controls.Add(this.helpBtn);
            this.TerminalTab.Controls.Add(this.commandComboBox);
            this.TerminalTab.Controls.Add(this.groupBox1);
            this.TerminalTab.Controls.Add(this.richTextBox1);
            this.TerminalTab.Controls.Add(this.realTimeListBox);
            this.TerminalTab.Location = new System.Drawing.Point(4, 22);
            this.TerminalTab.Name = "TerminalTab";
            this.TerminalTab.Padding = new System.Windows.Forms.Padding(3);
            this.TerminalTab.Size = new System.Drawing.Size(1157, 724);
            this.TerminalTab.TabIndex = 0;
            this.TerminalTab.Text = "Terminal";
            this.TerminalTab.UseVisualStyleBackColor = true;
            this.TerminalTab.Enter += new System.EventHandler(this.TerminalTab_Enter);
            // 
            // debugListBox
            // 
            this.debugListBox.FormattingEnabled = true;
            this.debugListBox.Location = new System.Drawing.Point(778, 127);
            this.debugListBox.Name = "debugListBox";
            this.debugListBox.Size = new System.Drawing.Size(183, 147);
            this.debugListBox.TabIndex = 67;
            this.debugListBox.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(1090, 102);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(41, 13);
            this.label43.TabIndex = 66;
            this.label43.Text = "label43";
        }

    }
}
