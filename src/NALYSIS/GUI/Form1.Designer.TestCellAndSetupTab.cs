/*
 * Lays out and wires events for test-cell status panels, gauges and setup-tab grids.
 */
namespace NALYSIS.GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FaultCodesDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.FaultCodesDataGrid.RowHeadersWidth = 50;
            this.FaultCodesDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.FaultCodesDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FaultCodesDataGrid.Size = new System.Drawing.Size(100, 100);
            this.FaultCodesDataGrid.TabIndex = 107;
            // 
            // LampsGroupBox
            // 
            this.LampsGroupBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.LampsGroupBox.Controls.Add(this.ProtectLampBox);
            this.LampsGroupBox.Controls.Add(this.RedStopLampBox);
            this.LampsGroupBox.Controls.Add(this.MalfunctionIndicatorLampBox);
            this.LampsGroupBox.Controls.Add(this.AmberWarningLampBox);
            this.LampsGroupBox.Controls.Add(this.label123);
            this.LampsGroupBox.Controls.Add(this.label122);
            this.LampsGroupBox.Controls.Add(this.label121);
            this.LampsGroupBox.Controls.Add(this.label120);
            this.LampsGroupBox.ForeColor = System.Drawing.Color.Black;
            this.LampsGroupBox.Location = new System.Drawing.Point(376, 25);
            this.LampsGroupBox.Name = "LampsGroupBox";
            this.LampsGroupBox.Size = new System.Drawing.Size(171, 130);
            this.LampsGroupBox.TabIndex = 106;
            this.LampsGroupBox.TabStop = false;
            this.LampsGroupBox.Text = "Lamps";
            // 
            // ProtectLampBox
            // 
            this.ProtectLampBox.BackColor = System.Drawing.Color.LightGray;
            this.ProtectLampBox.Location = new System.Drawing.Point(130, 97);
            this.ProtectLampBox.Name = "ProtectLampBox";
            this.ProtectLampBox.Size = new System.Drawing.Size(20, 20);
            this.ProtectLampBox.TabIndex = 79;
            // 
            // RedStopLampBox
            // 
            this.RedStopLampBox.BackColor = System.Drawing.Color.LightGray;
            this.RedStopLampBox.Location = new System.Drawing.Point(130, 72);
            this.RedStopLampBox.Name = "RedStopLampBox";
            this.RedStopLampBox.Size = new System.Drawing.Size(20, 20);
            this.RedStopLampBox.TabIndex = 78;
            // 
            // MalfunctionIndicatorLampBox
            // 
            this.MalfunctionIndicatorLampBox.BackColor = System.Drawing.Color.LightGray;
            this.MalfunctionIndicatorLampBox.Location = new System.Drawing.Point(130, 47);
            this.MalfunctionIndicatorLampBox.Name = "MalfunctionIndicatorLampBox";
            this.MalfunctionIndicatorLampBox.Size = new System.Drawing.Size(20, 20);
            this.MalfunctionIndicatorLampBox.TabIndex = 77;
            // 
            // AmberWarningLampBox
            // 
            this.AmberWarningLampBox.BackColor = System.Drawing.Color.LightGray;
            this.AmberWarningLampBox.Location = new System.Drawing.Point(130, 22);
            this.AmberWarningLampBox.Name = "AmberWarningLampBox";
            this.AmberWarningLampBox.Size = new System.Drawing.Size(20, 20);
            this.AmberWarningLampBox.TabIndex = 76;
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(10, 100);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(41, 13);
            this.label123.TabIndex = 75;
            this.label123.Text = "Protect";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(10, 75);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(52, 13);
            this.label122.TabIndex = 74;
            this.label122.Text = "Red Stop";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(10, 50);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(106, 13);
            this.label121.TabIndex = 73;
            this.label121.Text = "Malfunction Indicator";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(10, 25);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(80, 13);
            this.label120.TabIndex = 72;
            this.label120.Text = "Amber Warning";
            // 
            // groupBox20
            // 
            this.groupBox20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox20.Controls.Add(this.NetworkLed);
            this.groupBox20.Controls.Add(this.ActivityLed);
            this.groupBox20.Controls.Add(this.label128);
            this.groupBox20.Controls.Add(this.label129);
            this.groupBox20.ForeColor = System.Drawing.Color.Black;
            this.groupBox20.Location = new System.Drawing.Point(244, 25);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(120, 130);
            this.groupBox20.TabIndex = 105;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Network Status";
            // 
            // NetworkLed
            // 
            this.NetworkLed.Location = new System.Drawing.Point(71, 47);
            this.NetworkLed.Name = "NetworkLed";
            this.NetworkLed.Size = new System.Drawing.Size(20, 20);
            this.NetworkLed.TabIndex = 77;
            // 
            // ActivityLed
            // 
            this.ActivityLed.Location = new System.Drawing.Point(71, 22);
            this.ActivityLed.Name = "ActivityLed";
            this.ActivityLed.Size = new System.Drawing.Size(20, 20);
            this.ActivityLed.TabIndex = 76;
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(10, 50);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(47, 13);
            this.label128.TabIndex = 73;
            this.label128.Text = "Network";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(10, 25);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(41, 13);
            this.label129.TabIndex = 72;
            this.label129.Text = "Activity";
            // 
            // TestCellFaultListBox
            // 
            this.TestCellFaultListBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.TestCellFaultListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestCellFaultListBox.ForeColor = System.Drawing.Color.Red;
            this.TestCellFaultListBox.FormattingEnabled = true;
            this.TestCellFaultListBox.ItemHeight = 15;
            this.TestCellFaultListBox.Items.AddRange(new object[] {
            "Fault List"});
            this.TestCellFaultListBox.Location = new System.Drawing.Point(9, 25);
            this.TestCellFaultListBox.Name = "TestCellFaultListBox";
            this.TestCellFaultListBox.Size = new System.Drawing.Size(215, 274);
            this.TestCellFaultListBox.TabIndex = 104;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.BackColor = System.Drawing.Color.Black;
            this.label136.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label136.ForeColor = System.Drawing.Color.White;
            this.label136.Location = new System.Drawing.Point(100, 5);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(93, 16);
            this.label136.TabIndex = 103;
            this.label136.Text = "System Status";
            // 
            // PressurePnl
            // 
            this.PressurePnl.BackColor = System.Drawing.Color.Black;
            this.PressurePnl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PressurePnl.Controls.Add(this.label135);
            this.PressurePnl.Controls.Add(this.EngineAirInletPressBox);
            this.PressurePnl.Controls.Add(this.EngineBoostPressBox);
            this.PressurePnl.Controls.Add(this.EngineOilPressureBox);
            this.PressurePnl.Controls.Add(this.label146);
            this.PressurePnl.Controls.Add(this.label147);
            this.PressurePnl.Controls.Add(this.Oilbl);
            this.PressurePnl.ForeColor = System.Drawing.Color.White;
            this.PressurePnl.Location = new System.Drawing.Point(15, 195);
            this.PressurePnl.Name = "PressurePnl";
            this.PressurePnl.Size = new System.Drawing.Size(310, 125);
            this.PressurePnl.TabIndex = 103;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label135.Location = new System.Drawing.Point(100, 5);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(96, 16);
            this.label135.TabIndex = 103;
            this.label135.Text = "Pressures kPa";
            // 
            // EngineAirInletPressBox
            // 
            this.EngineAirInletPressBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineAirInletPressBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineAirInletPressBox.Location = new System.Drawing.Point(75, 85);
            this.EngineAirInletPressBox.MaxLength = 6;
            this.EngineAirInletPressBox.Name = "EngineAirInletPressBox";
            this.EngineAirInletPressBox.Size = new System.Drawing.Size(60, 26);
            this.EngineAirInletPressBox.TabIndex = 94;
            // 
            // EngineBoostPressBox
            // 
            this.EngineBoostPressBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineBoostPressBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineBoostPressBox.Location = new System.Drawing.Point(75, 55);
            this.EngineBoostPressBox.MaxLength = 6;
            this.EngineBoostPressBox.Name = "EngineBoostPressBox";
            this.EngineBoostPressBox.Size = new System.Drawing.Size(60, 26);
            this.EngineBoostPressBox.TabIndex = 93;
            // 
            // EngineOilPressureBox
            // 
            this.EngineOilPressureBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineOilPressureBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineOilPressureBox.Location = new System.Drawing.Point(75, 25);
            this.EngineOilPressureBox.MaxLength = 6;
            this.EngineOilPressureBox.Name = "EngineOilPressureBox";
            this.EngineOilPressureBox.Size = new System.Drawing.Size(60, 26);
            this.EngineOilPressureBox.TabIndex = 92;
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label146.Location = new System.Drawing.Point(15, 90);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(42, 13);
            this.label146.TabIndex = 91;
            this.label146.Text = "Air Inlet";
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label147.Location = new System.Drawing.Point(15, 60);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(34, 13);
            this.label147.TabIndex = 90;
            this.label147.Text = "Boost";
            // 
            // Oilbl
            // 
            this.Oilbl.AutoSize = true;
            this.Oilbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Oilbl.Location = new System.Drawing.Point(15, 30);
            this.Oilbl.Name = "Oilbl";
            this.Oilbl.Size = new System.Drawing.Size(19, 13);
            this.Oilbl.TabIndex = 88;
            this.Oilbl.Text = "Oil";
            // 
            // TemperaturePnl
            // 
            this.TemperaturePnl.BackColor = System.Drawing.Color.Black;
            this.TemperaturePnl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TemperaturePnl.Controls.Add(this.label124);
            this.TemperaturePnl.Controls.Add(this.EngineExhaustTempBox);
            this.TemperaturePnl.Controls.Add(this.EngineManifoldTemp4Box);
            this.TemperaturePnl.Controls.Add(this.EngineManifoldTemp3Box);
            this.TemperaturePnl.Controls.Add(this.label132);
            this.TemperaturePnl.Controls.Add(this.label133);
            this.TemperaturePnl.Controls.Add(this.label134);
            this.TemperaturePnl.Controls.Add(this.EngineManifoldTemp2Box);
            this.TemperaturePnl.Controls.Add(this.EngineManifoldTemp1Box);
            this.TemperaturePnl.Controls.Add(this.EngineOilTempBox);
            this.TemperaturePnl.Controls.Add(this.label131);
            this.TemperaturePnl.Controls.Add(this.label127);
            this.TemperaturePnl.Controls.Add(this.label126);
            this.TemperaturePnl.Controls.Add(this.EngineWaterTempBox);
            this.TemperaturePnl.Controls.Add(this.label125);
            this.TemperaturePnl.ForeColor = System.Drawing.Color.White;
            this.TemperaturePnl.Location = new System.Drawing.Point(15, 45);
            this.TemperaturePnl.Name = "TemperaturePnl";
            this.TemperaturePnl.Size = new System.Drawing.Size(310, 150);
            this.TemperaturePnl.TabIndex = 102;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.Location = new System.Drawing.Point(100, 5);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(129, 16);
            this.label124.TabIndex = 102;
            this.label124.Text = "Temperatures degC";
            // 
            // EngineExhaustTempBox
            // 
            this.EngineExhaustTempBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineExhaustTempBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineExhaustTempBox.Location = new System.Drawing.Point(230, 85);
            this.EngineExhaustTempBox.MaxLength = 6;
            this.EngineExhaustTempBox.Name = "EngineExhaustTempBox";
            this.EngineExhaustTempBox.Size = new System.Drawing.Size(60, 26);
            this.EngineExhaustTempBox.TabIndex = 101;
            // 
            // EngineManifoldTemp4Box
            // 
            this.EngineManifoldTemp4Box.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineManifoldTemp4Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineManifoldTemp4Box.Location = new System.Drawing.Point(230, 55);
            this.EngineManifoldTemp4Box.MaxLength = 6;
            this.EngineManifoldTemp4Box.Name = "EngineManifoldTemp4Box";
            this.EngineManifoldTemp4Box.Size = new System.Drawing.Size(60, 26);
            this.EngineManifoldTemp4Box.TabIndex = 100;
            // 
            // EngineManifoldTemp3Box
            // 
            this.EngineManifoldTemp3Box.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineManifoldTemp3Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineManifoldTemp3Box.Location = new System.Drawing.Point(230, 25);
            this.EngineManifoldTemp3Box.MaxLength = 6;
            this.EngineManifoldTemp3Box.Name = "EngineManifoldTemp3Box";
            this.EngineManifoldTemp3Box.Size = new System.Drawing.Size(60, 26);
            this.EngineManifoldTemp3Box.TabIndex = 99;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label132.Location = new System.Drawing.Point(175, 90);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(45, 13);
            this.label132.TabIndex = 98;
            this.label132.Text = "Exhaust";
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label133.Location = new System.Drawing.Point(175, 60);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(53, 13);
            this.label133.TabIndex = 97;
            this.label133.Text = "Manifold4";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label134.Location = new System.Drawing.Point(175, 30);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(53, 13);
            this.label134.TabIndex = 96;
            this.label134.Text = "Manifold3";
            // 
            // EngineManifoldTemp2Box
            // 
            this.EngineManifoldTemp2Box.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineManifoldTemp2Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineManifoldTemp2Box.Location = new System.Drawing.Point(75, 115);
            this.EngineManifoldTemp2Box.MaxLength = 6;
            this.EngineManifoldTemp2Box.Name = "EngineManifoldTemp2Box";
            this.EngineManifoldTemp2Box.Size = new System.Drawing.Size(60, 26);
            this.EngineManifoldTemp2Box.TabIndex = 95;
            // 
            // EngineManifoldTemp1Box
            // 
            this.EngineManifoldTemp1Box.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineManifoldTemp1Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineManifoldTemp1Box.Location = new System.Drawing.Point(75, 85);
            this.EngineManifoldTemp1Box.MaxLength = 6;
            this.EngineManifoldTemp1Box.Name = "EngineManifoldTemp1Box";
            this.EngineManifoldTemp1Box.Size = new System.Drawing.Size(60, 26);
            this.EngineManifoldTemp1Box.TabIndex = 94;
            // 
            // EngineOilTempBox
            // 
            this.EngineOilTempBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineOilTempBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineOilTempBox.Location = new System.Drawing.Point(75, 55);
            this.EngineOilTempBox.MaxLength = 6;
            this.EngineOilTempBox.Name = "EngineOilTempBox";
            this.EngineOilTempBox.Size = new System.Drawing.Size(60, 26);
            this.EngineOilTempBox.TabIndex = 93;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label131.Location = new System.Drawing.Point(15, 120);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(53, 13);
            this.label131.TabIndex = 92;
            this.label131.Text = "Manifold2";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label127.Location = new System.Drawing.Point(15, 90);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(53, 13);
            this.label127.TabIndex = 91;
            this.label127.Text = "Manifold1";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label126.Location = new System.Drawing.Point(15, 60);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(19, 13);
            this.label126.TabIndex = 90;
            this.label126.Text = "Oil";
            // 
            // EngineWaterTempBox
            // 
            this.EngineWaterTempBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EngineWaterTempBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngineWaterTempBox.Location = new System.Drawing.Point(75, 25);
            this.EngineWaterTempBox.MaxLength = 6;
            this.EngineWaterTempBox.Name = "EngineWaterTempBox";
            this.EngineWaterTempBox.Size = new System.Drawing.Size(60, 26);
            this.EngineWaterTempBox.TabIndex = 89;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new System.Drawing.Point(15, 30);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(43, 13);
            this.label125.TabIndex = 88;
            this.label125.Text = "Coolant";
            // 
            // CoolantTempPnl
            // 
            this.CoolantTempPnl.BackColor = System.Drawing.Color.Black;
            this.CoolantTempPnl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CoolantTempPnl.Controls.Add(this.Man1TempGauge);
            this.CoolantTempPnl.Controls.Add(this.label155);
            this.CoolantTempPnl.Controls.Add(this.textBox2);
            this.CoolantTempPnl.Controls.Add(this.WaterTempGauge);
            this.CoolantTempPnl.ForeColor = System.Drawing.Color.White;
            this.CoolantTempPnl.Location = new System.Drawing.Point(325, 195);
            this.CoolantTempPnl.Name = "CoolantTempPnl";
            this.CoolantTempPnl.Size = new System.Drawing.Size(270, 125);
            this.CoolantTempPnl.TabIndex = 101;
            // 
            // Man1TempGauge
            // 
            this.Man1TempGauge.AllowDrop = true;
            this.Man1TempGauge.Animate = false;
            this.Man1TempGauge.AnimationLength = 20;
            this.Man1TempGauge.Axis.AxisLengthDegrees = 140D;
            this.Man1TempGauge.Axis.AxisStartDegrees = 160D;
            this.Man1TempGauge.Axis.LabelColor = System.Drawing.Color.Red;
            this.Man1TempGauge.Axis.LabelFontSize = 0.1F;
            this.Man1TempGauge.Axis.MajorTickDivision = 250;
            this.Man1TempGauge.Axis.MaxValue = 210;
            this.Man1TempGauge.Axis.MinorTickDivision = 15;
            this.Man1TempGauge.Axis.MinValue = -40;
            this.Man1TempGauge.Location = new System.Drawing.Point(184, 30);
            this.Man1TempGauge.Name = "Man1TempGauge";
            this.Man1TempGauge.Needle.BaseSizePercent = 0.05F;
            this.Man1TempGauge.Needle.HubSizePercent = 0.1F;
            this.Man1TempGauge.Needle.Orientation = 160D;
            this.Man1TempGauge.Needle.RadiusPercent = 0.75F;
            this.Man1TempGauge.Shape = WControls.ControlShape.Round;
            this.Man1TempGauge.Size = new System.Drawing.Size(80, 80);
            this.Man1TempGauge.TabIndex = 106;
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label155.Location = new System.Drawing.Point(100, 5);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(80, 16);
            this.label155.TabIndex = 105;
            this.label155.Text = "Temp degC";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(103, 30);
            this.textBox2.MaxLength = 6;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 26);
            this.textBox2.TabIndex = 104;
            // 
            // WaterTempGauge
            // 
            this.WaterTempGauge.AllowDrop = true;
            this.WaterTempGauge.Animate = false;
            this.WaterTempGauge.AnimationLength = 20;
            this.WaterTempGauge.Axis.AxisLengthDegrees = 140D;
            this.WaterTempGauge.Axis.AxisStartDegrees = 160D;
            this.WaterTempGauge.Axis.LabelColor = System.Drawing.Color.Red;
            this.WaterTempGauge.Axis.LabelFontSize = 0.1F;
            this.WaterTempGauge.Axis.MajorTickDivision = 250;
            this.WaterTempGauge.Axis.MaxValue = 210;
            this.WaterTempGauge.Axis.MinorTickDivision = 15;
            this.WaterTempGauge.Axis.MinValue = -40;
            this.WaterTempGauge.Location = new System.Drawing.Point(15, 25);
            this.WaterTempGauge.Name = "WaterTempGauge";
            this.WaterTempGauge.Needle.BaseSizePercent = 0.05F;
            this.WaterTempGauge.Needle.HubSizePercent = 0.1F;
            this.WaterTempGauge.Needle.Orientation = 160D;
            this.WaterTempGauge.Needle.RadiusPercent = 0.75F;
            this.WaterTempGauge.Shape = WControls.ControlShape.Round;
            this.WaterTempGauge.Size = new System.Drawing.Size(80, 80);
            this.WaterTempGauge.TabIndex = 100;
            // 
            // RmpPnl
            // 
            this.RmpPnl.BackColor = System.Drawing.Color.Black;
            this.RmpPnl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RmpPnl.Controls.Add(this.label157);
            this.RmpPnl.Controls.Add(this.NgenSelectUpDown);
            this.RmpPnl.Controls.Add(this.label137);
            this.RmpPnl.Controls.Add(this.EngSelectUpDown);
            this.RmpPnl.Controls.Add(this.EngStateLbl);
            this.RmpPnl.Controls.Add(this.ActualRpmBox);
            this.RmpPnl.Controls.Add(this.TargetRpmUpDown);
            this.RmpPnl.Controls.Add(this.RpmLbl);
            this.RmpPnl.Controls.Add(this.TargetRpmLbl);
            this.RmpPnl.Controls.Add(this.RpmGauge);
            this.RmpPnl.ForeColor = System.Drawing.Color.White;
            this.RmpPnl.Location = new System.Drawing.Point(325, 45);
            this.RmpPnl.Name = "RmpPnl";
            this.RmpPnl.Size = new System.Drawing.Size(270, 150);
            this.RmpPnl.TabIndex = 100;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label157.Location = new System.Drawing.Point(150, 97);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(40, 13);
            this.label157.TabIndex = 105;
            this.label157.Text = "Ngen#";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label137.Location = new System.Drawing.Point(150, 67);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(33, 13);
            this.label137.TabIndex = 103;
            this.label137.Text = "Eng#";
            // 
            // EngStateLbl
            // 
            this.EngStateLbl.AutoSize = true;
            this.EngStateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EngStateLbl.Location = new System.Drawing.Point(150, 127);
            this.EngStateLbl.Name = "EngStateLbl";
            this.EngStateLbl.Size = new System.Drawing.Size(71, 13);
            this.EngStateLbl.TabIndex = 101;
            this.EngStateLbl.Text = "Engine State:";
            // 
            // ActualRpmBox
            // 
            this.ActualRpmBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ActualRpmBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActualRpmBox.Location = new System.Drawing.Point(195, 35);
            this.ActualRpmBox.MaxLength = 6;
            this.ActualRpmBox.Name = "ActualRpmBox";
            this.ActualRpmBox.Size = new System.Drawing.Size(47, 20);
            this.ActualRpmBox.TabIndex = 100;
            this.ActualRpmBox.Text = "NA";
            // 
            // RpmLbl
            // 
            this.RpmLbl.AutoSize = true;
            this.RpmLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RpmLbl.Location = new System.Drawing.Point(150, 37);
            this.RpmLbl.Name = "RpmLbl";
            this.RpmLbl.Size = new System.Drawing.Size(37, 13);
            this.RpmLbl.TabIndex = 98;
            this.RpmLbl.Text = "Actual";
            // 
            // TargetRpmLbl
            // 
            this.TargetRpmLbl.AutoSize = true;
            this.TargetRpmLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TargetRpmLbl.Location = new System.Drawing.Point(150, 7);
            this.TargetRpmLbl.Name = "TargetRpmLbl";
            this.TargetRpmLbl.Size = new System.Drawing.Size(41, 13);
            this.TargetRpmLbl.TabIndex = 97;
            this.TargetRpmLbl.Text = "Target:";
            // 
            // RpmGauge
            // 
            this.RpmGauge.AllowDrop = true;
            this.RpmGauge.Animate = false;
            this.RpmGauge.AnimationLength = 20;
            this.RpmGauge.Axis.AxisLengthDegrees = 240D;
            this.RpmGauge.Axis.AxisStartDegrees = 260D;
            this.RpmGauge.Axis.LabelColor = System.Drawing.Color.Red;
            this.RpmGauge.Axis.LabelFontSize = 8F;
            this.RpmGauge.Axis.MajorTickDivision = 1000;
            this.RpmGauge.Axis.MaxValue = 3000;
            this.RpmGauge.Axis.MinorTickDivision = 100;
            this.RpmGauge.Location = new System.Drawing.Point(18, 17);
            this.RpmGauge.Name = "RpmGauge";
            this.RpmGauge.Needle.Orientation = 260D;
            this.RpmGauge.Shape = WControls.ControlShape.Round;
            this.RpmGauge.Size = new System.Drawing.Size(110, 110);
            this.RpmGauge.TabIndex = 96;
            // 
            // EngineDataGrid
            // 
            this.EngineDataGrid.AllowUserToAddRows = false;
            this.EngineDataGrid.AllowUserToDeleteRows = false;
            this.EngineDataGrid.AllowUserToResizeColumns = false;
            this.EngineDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EngineDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.EngineDataGrid.ColumnHeadersHeight = 40;
            this.EngineDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EngineDataGrid.ColumnHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.EngineDataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.EngineDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.EngineDataGrid.Enabled = false;
            this.EngineDataGrid.EnableHeadersVisualStyles = false;
            this.EngineDataGrid.Location = new System.Drawing.Point(1053, 317);
            this.EngineDataGrid.Name = "EngineDataGrid";
            this.EngineDataGrid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EngineDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.EngineDataGrid.RowHeadersWidth = 160;
            this.EngineDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.EngineDataGrid.Size = new System.Drawing.Size(81, 67);
            this.EngineDataGrid.TabIndex = 85;
            this.EngineDataGrid.Visible = false;
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(613, 131);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(60, 43);
            this.button32.TabIndex = 64;
            this.button32.Text = "Debug Btn";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Visible = false;
            this.button32.Click += new System.EventHandler(this.button32_Click_1);
            // 
            // FwVersionLbl
            // 
            this.FwVersionLbl.AutoSize = true;
            this.FwVersionLbl.Location = new System.Drawing.Point(15, 15);
            this.FwVersionLbl.Name = "FwVersionLbl";
            this.FwVersionLbl.Size = new System.Drawing.Size(27, 13);
            this.FwVersionLbl.TabIndex = 61;
            this.FwVersionLbl.Text = "FW:";
            // 
            // TestCellTimeLbl
            // 
            this.TestCellTimeLbl.AutoSize = true;
            this.TestCellTimeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestCellTimeLbl.Location = new System.Drawing.Point(160, 15);
            this.TestCellTimeLbl.Name = "TestCellTimeLbl";
            this.TestCellTimeLbl.Size = new System.Drawing.Size(102, 13);
            this.TestCellTimeLbl.TabIndex = 60;
            this.TestCellTimeLbl.Text = "mm/dd/yy hh:mm:ss";
            // 
            // RpmGraph
            // 
            this.RpmGraph.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.RpmGraph.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RpmGraph.Location = new System.Drawing.Point(858, 81);
            this.RpmGraph.Name = "RpmGraph";
            this.RpmGraph.Size = new System.Drawing.Size(271, 150);
            this.RpmGraph.TabIndex = 56;
            this.RpmGraph.Text = "Pego1";
            this.RpmGraph.Visible = false;
            // 
            // SetupTab
            // 
            this.SetupTab.Controls.Add(this.SetupGridView);
            this.SetupTab.Controls.Add(this.groupBox17);
            this.SetupTab.Location = new System.Drawing.Point(4, 22);
            this.SetupTab.Name = "SetupTab";
            this.SetupTab.Size = new System.Drawing.Size(1157, 724);
            this.SetupTab.TabIndex = 7;
            this.SetupTab.Text = "Setup";
            this.SetupTab.UseVisualStyleBackColor = true;
            this.SetupTab.Enter += new System.EventHandler(this.SetupTab_Enter);
            this.SetupTab.Leave += new System.EventHandler(this.SetupTab_Leave);
            // 
            // SetupGridView
            // 
            this.SetupGridView.AllowUserToAddRows = false;
            this.SetupGridView.AllowUserToDeleteRows = false;
            this.SetupGridView.AllowUserToResizeColumns = false;
            this.SetupGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SetupGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.SetupGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SetupGridView.ColumnHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SetupGridView.DefaultCellStyle = dataGridViewCellStyle6;
            this.SetupGridView.EnableHeadersVisualStyles = false;
            this.SetupGridView.Location = new System.Drawing.Point(30, 207);
            this.SetupGridView.MultiSelect = false;
            this.SetupGridView.Name = "SetupGridView";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SetupGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.SetupGridView.RowHeadersWidth = 150;
            this.SetupGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SetupGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.SetupGridView.Size = new System.Drawing.Size(550, 466);
            this.SetupGridView.TabIndex = 66;
            this.SetupGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.SetupGridView_CellBeginEdit);
            this.SetupGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SetupGridView_CellClick);
            this.SetupGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SetupGridView_CellContentClick);
            this.SetupGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.SetupGridView_CellMouseEnter);
            this.SetupGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.SetupGridView_CellValueChanged);
            this.SetupGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.SetupGridView_RowEnter);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.groupBox19);
            this.groupBox17.Controls.Add(this.groupBox30);
            this.groupBox17.Controls.Add(this.groupBox29);
            this.groupBox17.Controls.Add(this.groupBox28);
            this.groupBox17.Controls.Add(this.label74);
            this.groupBox17.Controls.Add(this.label154);
            this.groupBox17.Controls.Add(this.label153);
            this.groupBox17.Controls.Add(this.label152);
            this.groupBox17.Controls.Add(this.StatsGridView);
            this.groupBox17.Controls.Add(this.EngStatsGridView);
            this.groupBox17.Controls.Add(this.AessGridView);
            this.groupBox17.Controls.Add(this.groupBox27);
            this.groupBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox17.Location = new System.Drawing.Point(10, 15);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(1131, 664);
            this.groupBox17.TabIndex = 59;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Locomotive Setup";
            this.groupBox17.Enter += new System.EventHandler(this.groupBox17_Enter);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.buttonGetSetupStats);
            this.groupBox19.Location = new System.Drawing.Point(22, 19);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(113, 82);
            this.groupBox19.TabIndex = 83;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Step 1:";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.SetSetupBtn);
            this.groupBox30.Location = new System.Drawing.Point(576, 19);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(118, 82);
            this.groupBox30.TabIndex = 85;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Step 3:";
            this.groupBox30.Enter += new System.EventHandler(this.groupBox30_Enter);
            // 
            // SetSetupBtn
            // 
            this.SetSetupBtn.Location = new System.Drawing.Point(17, 32);
            this.SetSetupBtn.Name = "SetSetupBtn";
            this.SetSetupBtn.Size = new System.Drawing.Size(85, 34);
            this.SetSetupBtn.TabIndex = 77;
            this.SetSetupBtn.Text = "Set Data";
            this.SetSetupBtn.UseVisualStyleBackColor = true;
            this.SetSetupBtn.Click += new System.EventHandler(this.SetSetupBtn_Click_2);
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.buttonHelpSetupTab);
            this.groupBox29.Controls.Add(this.labelStatFileSaved);
            this.groupBox29.Controls.Add(this.buttonExportStats);
            this.groupBox29.Controls.Add(this.buttonSaveStatsToFile);
            this.groupBox29.Location = new System.Drawing.Point(700, 19);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(419, 82);
            this.groupBox29.TabIndex = 84;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "Step 4: (Optional)";
            this.groupBox29.Enter += new System.EventHandler(this.groupBox29_Enter);
            // 
            // buttonHelpSetupTab
            // 
            this.buttonHelpSetupTab.BackColor = System.Drawing.Color.White;
            this.buttonHelpSetupTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonHelpSetupTab.BackgroundImage")));
            this.buttonHelpSetupTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHelpSetupTab.ImageKey = "(none)";
            this.buttonHelpSetupTab.Location = new System.Drawing.Point(362, 32);
            this.buttonHelpSetupTab.Name = "buttonHelpSetupTab";
            this.buttonHelpSetupTab.Size = new System.Drawing.Size(43, 34);
            this.buttonHelpSetupTab.TabIndex = 80;
            this.buttonHelpSetupTab.UseVisualStyleBackColor = false;
            this.buttonHelpSetupTab.Click += new System.EventHandler(this.buttonHelpSetupTab_Click);
            // 
            // labelStatFileSaved
            // 
            this.labelStatFileSaved.AutoEllipsis = true;
            this.labelStatFileSaved.BackColor = System.Drawing.Color.Yellow;
            this.labelStatFileSaved.Location = new System.Drawing.Point(8, 16);
            this.labelStatFileSaved.Name = "labelStatFileSaved";
            this.labelStatFileSaved.Size = new System.Drawing.Size(405, 13);
            this.labelStatFileSaved.TabIndex = 44;
            this.labelStatFileSaved.Text = "Stats files are automatically saved when Get Data button is successful.";
            // 
            // buttonExportStats
            // 
            this.buttonExportStats.Enabled = false;
            this.buttonExportStats.Location = new System.Drawing.Point(118, 32);
            this.buttonExportStats.Name = "buttonExportStats";
            this.buttonExportStats.Size = new System.Drawing.Size(80, 34);
            this.buttonExportStats.TabIndex = 79;
            this.buttonExportStats.Text = "Export";
            this.buttonExportStats.UseVisualStyleBackColor = true;
            this.buttonExportStats.Click += new System.EventHandler(this.buttonExportStats_Click);
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.buttonRecoverFromEEPROM);
            this.groupBox28.Controls.Add(this.buttonLoadStatsFromFile);
            this.groupBox28.Controls.Add(this.ClearStatsBtn);
            this.groupBox28.Location = new System.Drawing.Point(142, 19);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(425, 82);
            this.groupBox28.TabIndex = 83;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Step 2: Validate your Setup and Stats. If not valid, recover Stats with option A o" +
    "r B. Or pick C and then manually enter values in the grid cells.";
            // 
            // buttonRecoverFromEEPROM
            // 
            this.buttonRecoverFromEEPROM.Enabled = false;
            this.buttonRecoverFromEEPROM.Location = new System.Drawing.Point(27, 32);
            this.buttonRecoverFromEEPROM.Name = "buttonRecoverFromEEPROM";
            this.buttonRecoverFromEEPROM.Size = new System.Drawing.Size(111, 34);
            this.buttonRecoverFromEEPROM.TabIndex = 82;
            this.buttonRecoverFromEEPROM.Text = "A: Get EEPROM";
            this.buttonRecoverFromEEPROM.UseVisualStyleBackColor = true;
            this.buttonRecoverFromEEPROM.Click += new System.EventHandler(this.buttonRecoverFromEEPROM_Click);
            // 
            // ClearStatsBtn
            // 
            this.ClearStatsBtn.Enabled = false;
            this.ClearStatsBtn.Location = new System.Drawing.Point(290, 32);
            this.ClearStatsBtn.Name = "ClearStatsBtn";
            this.ClearStatsBtn.Size = new System.Drawing.Size(105, 34);
            this.ClearStatsBtn.TabIndex = 71;
            this.ClearStatsBtn.Text = "C. Clear Stats";
            this.ClearStatsBtn.UseVisualStyleBackColor = true;
            this.ClearStatsBtn.Click += new System.EventHandler(this.ClearStatsBtn_Click);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(19, 170);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(116, 16);
            this.label74.TabIndex = 81;
            this.label74.Text = "Setup Parameters";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label154.Location = new System.Drawing.Point(599, 170);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(83, 16);
            this.label154.TabIndex = 74;
            this.label154.Text = "Engine Stats";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label153.Location = new System.Drawing.Point(866, 170);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(44, 16);
            this.label153.TabIndex = 73;
            this.label153.Text = "AESS";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label152.Location = new System.Drawing.Point(332, 170);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(104, 16);
            this.label152.TabIndex = 72;
            this.label152.Text = "Notch/Life Stats:";
            // 
            // StatsGridView
            // 
            this.StatsGridView.AllowUserToAddRows = false;
            this.StatsGridView.AllowUserToDeleteRows = false;
            this.StatsGridView.AllowUserToResizeColumns = false;
            this.StatsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.StatsGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.StatsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.StatsGridView.ColumnHeadersVisible = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.StatsGridView.DefaultCellStyle = dataGridViewCellStyle9;
            this.StatsGridView.EnableHeadersVisualStyles = false;
            this.StatsGridView.Location = new System.Drawing.Point(599, 191);
            this.StatsGridView.MultiSelect = false;
            this.StatsGridView.Name = "StatsGridView";
            this.StatsGridView.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.StatsGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.StatsGridView.RowHeadersWidth = 180;
            this.StatsGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.StatsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StatsGridView.Size = new System.Drawing.Size(253, 466);
            this.StatsGridView.TabIndex = 62;
            // 
            // EngStatsGridView
            // 
            this.EngStatsGridView.AllowUserToAddRows = false;
            this.EngStatsGridView.AllowUserToDeleteRows = false;
            this.EngStatsGridView.AllowUserToResizeColumns = false;
            this.EngStatsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EngStatsGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.EngStatsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EngStatsGridView.ColumnHeadersVisible = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.EngStatsGridView.DefaultCellStyle = dataGridViewCellStyle12;
            this.EngStatsGridView.EnableHeadersVisualStyles = false;
            this.EngStatsGridView.Location = new System.Drawing.Point(332, 191);
            this.EngStatsGridView.MultiSelect = false;
            this.EngStatsGridView.Name = "EngStatsGridView";
            this.EngStatsGridView.ReadOnly = true;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EngStatsGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.EngStatsGridView.RowHeadersWidth = 180;
            this.EngStatsGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.EngStatsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.EngStatsGridView.Size = new System.Drawing.Size(253, 466);
            this.EngStatsGridView.TabIndex = 71;
            // 
            // AessGridView
            // 
            this.AessGridView.AllowUserToAddRows = false;
            this.AessGridView.AllowUserToDeleteRows = false;
            this.AessGridView.AllowUserToResizeColumns = false;
            this.AessGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AessGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.AessGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.AessGridView.ColumnHeadersVisible = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AessGridView.DefaultCellStyle = dataGridViewCellStyle15;
            this.AessGridView.EnableHeadersVisualStyles = false;
            this.AessGridView.Location = new System.Drawing.Point(866, 191);
            this.AessGridView.Name = "AessGridView";
            this.AessGridView.ReadOnly = true;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AessGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.AessGridView.RowHeadersWidth = 180;
            this.AessGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.AessGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.AessGridView.Size = new System.Drawing.Size(253, 466);
            this.AessGridView.TabIndex = 67;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.SystemKeyLbl);
            this.groupBox27.Controls.Add(this.labelEEPROMState);
            this.groupBox27.Controls.Add(this.PsVerLbl);
            this.groupBox27.Controls.Add(this.UnitsLbl);
            this.groupBox27.Controls.Add(this.CpuSerialNumLbl);
            this.groupBox27.Controls.Add(this.PsFwVerLbl);
            this.groupBox27.Controls.Add(this.IdleLimitLbl);
            this.groupBox27.Controls.Add(this.CustomerIdLbl);
            this.groupBox27.Controls.Add(this.LocoIdLbl);
            this.groupBox27.Controls.Add(this.FwInstallDateLbl);
            this.groupBox27.Location = new System.Drawing.Point(22, 98);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(1097, 62);
            this.groupBox27.TabIndex = 80;
            this.groupBox27.TabStop = false;
            // 
            // SystemKeyLbl
            // 
            this.SystemKeyLbl.AutoSize = true;
            this.SystemKeyLbl.Location = new System.Drawing.Point(15, 18);
            this.SystemKeyLbl.Name = "SystemKeyLbl";
            this.SystemKeyLbl.Size = new System.Drawing.Size(83, 13);
            this.SystemKeyLbl.TabIndex = 40;
            this.SystemKeyLbl.Text = "System Key: NA";
            // 
            // labelEEPROMState
            // 
            this.labelEEPROMState.AutoSize = true;
            this.labelEEPROMState.Location = new System.Drawing.Point(15, 42);
            this.labelEEPROMState.Name = "labelEEPROMState";
            this.labelEEPROMState.Size = new System.Drawing.Size(56, 13);
            this.labelEEPROMState.TabIndex = 43;
            this.labelEEPROMState.Text = "EEPROM:";
            this.labelEEPROMState.Click += new System.EventHandler(this.labelEEPROMState_Click);
            // 
            // PsVerLbl
            // 
            this.PsVerLbl.AutoSize = true;
            this.PsVerLbl.Location = new System.Drawing.Point(306, 18);
            this.PsVerLbl.Name = "PsVerLbl";
            this.PsVerLbl.Size = new System.Drawing.Size(59, 13);
            this.PsVerLbl.TabIndex = 19;
            this.PsVerLbl.Text = "PS Version";
            this.PsVerLbl.Click += new System.EventHandler(this.PsVerLbl_Click);
            // 
            // UnitsLbl
            // 
            this.UnitsLbl.AutoSize = true;
            this.UnitsLbl.Location = new System.Drawing.Point(468, 18);
            this.UnitsLbl.Name = "UnitsLbl";
            this.UnitsLbl.Size = new System.Drawing.Size(31, 13);
            this.UnitsLbl.TabIndex = 42;
            this.UnitsLbl.Text = "Units";
            // 
            // CpuSerialNumLbl
            // 
            this.CpuSerialNumLbl.AutoSize = true;
            this.CpuSerialNumLbl.Location = new System.Drawing.Point(597, 42);
            this.CpuSerialNumLbl.Name = "CpuSerialNumLbl";
            this.CpuSerialNumLbl.Size = new System.Drawing.Size(101, 13);
            this.CpuSerialNumLbl.TabIndex = 39;
            this.CpuSerialNumLbl.Text = "CPU Serial Number:";
            // 
            // PsFwVerLbl
            // 
            this.PsFwVerLbl.AutoSize = true;
            this.PsFwVerLbl.Location = new System.Drawing.Point(164, 42);
            this.PsFwVerLbl.Name = "PsFwVerLbl";
            this.PsFwVerLbl.Size = new System.Drawing.Size(79, 13);
            this.PsFwVerLbl.TabIndex = 35;
            this.PsFwVerLbl.Text = "PS FW Version";
            // 
            // IdleLimitLbl
            // 
            this.IdleLimitLbl.AutoSize = true;
            this.IdleLimitLbl.Location = new System.Drawing.Point(467, 42);
            this.IdleLimitLbl.Name = "IdleLimitLbl";
            this.IdleLimitLbl.Size = new System.Drawing.Size(51, 13);
            this.IdleLimitLbl.TabIndex = 41;
            this.IdleLimitLbl.Text = "Idle Limit:";
            // 
            // CustomerIdLbl
            // 
            this.CustomerIdLbl.AutoSize = true;
            this.CustomerIdLbl.Location = new System.Drawing.Point(995, 42);
            this.CustomerIdLbl.Name = "CustomerIdLbl";
            this.CustomerIdLbl.Size = new System.Drawing.Size(65, 13);
            this.CustomerIdLbl.TabIndex = 17;
            this.CustomerIdLbl.Text = "Customer ID";
            this.CustomerIdLbl.Visible = false;
            // 
            // LocoIdLbl
            // 
            this.LocoIdLbl.AutoSize = true;
        }

        #endregion
    }
}
