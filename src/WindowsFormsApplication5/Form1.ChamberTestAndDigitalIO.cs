/*
 * Runs a periodic chamber test of the event recorder hardware and refreshes the digital I/O
 * indicator boxes on the form. CheckSaerChamberTest is called repeatedly while ChamberTestStart is
 * set. On passes where ChamberTestTimer is still below 5 after incrementing, it loads the mark
 * values from the analog textboxes. On later passes it compares live readings from nforceMsging
 * against those marks, writes a timestamped log line the first time each check fails, and keeps a
 * bit set in ChamberFault until that check passes again. SetDigitalIOValuesFromRDU and
 * SetDigitalIOValuesFromNCorder walk m_lstAllDigitalSignals in order and paint the next free box
 * of the group chosen by each signal's iGUILegend green or gray from that signal's bit. The
 * remaining methods send a failure e-mail and unlock admin controls.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication5
{
	public partial class Form1
	{
		/// <summary>
		/// Does one pass of the chamber test. Unless the test is stopped, it counts the pass in
		/// ChamberTestTimer, and the label shows half that count as seconds, so a timer of 9 reads
		/// 4 seconds. Passes with the timer below 5 only load and check the mark values. Later
		/// passes open the log, run every check, and close the log again before returning.
		/// </summary>
		private void CheckSaerChamberTest() {
			System.IO.FileStream fp;
			Byte[] Msg = new Byte[MAX_TERMINAL_MESSAGES];
            UInt32 DataBitmap=0;
            Int32 DataCount=0, SpareDataCount=0, DBV_Tolerance=0;
            System.Text.ASCIIEncoding ByteConvert = new System.Text.ASCIIEncoding();
            
            // A new file handler is created on every pass, so no open handle carries over from one
            // pass to the next.
            fhandle = new FileHandling.cFileHandle();

            // Nothing below runs while the test is stopped, and the timer does not advance.
            if (ChamberTestStart == false){return;}
			ChamberTestTimer++;

			LeadTrailLabel.Text = "CHAMBER TEST Type: " + (ChamberTestType+1);
			VigTimeLeftLbl.Text = "Elapsed Time: " + (ChamberTestTimer/2) + " seconds";

			// Mark values are reread on each startup pass, so edits made in the textboxes up to
			// the fourth pass take effect. The log file is not opened during these passes.
			if (ChamberTestTimer < 5){ //at the start get mark values from textboxes and check if they're reasonable
                try
                {
                    BpControl = (float)Convert.ToDouble(textBoxAnalogInput2.Text);
                    BcControl = (float)Convert.ToDouble(textBoxAnalogInput1.Text);
                    SpeedControl = (float)Convert.ToDouble(textBoxSpeed.Text);
                    DbvControl = (float)Convert.ToDouble(textBoxAnalogInput5.Text);
                    TeControl = (UInt32)Convert.ToDouble(textBoxAnalogInput6.Text);
                    Spare1Control = (UInt32)Convert.ToDouble(textBoxAnalogInput9.Text);
                    Spare2Control = (UInt32)Convert.ToDouble(textBoxAnalogInput10.Text);
                    Spare3Control = (UInt32)Convert.ToDouble(textBoxAnalogInput11.Text);//calculate chamber type start values
                    // Cleared on every startup pass so the speed check starts counting from zero
                    // once logging begins.
                    ConsecutiveSpeedFailures = 0;//reset this case we miss an msg on startup

                    // The plausibility check runs only once, on the fourth pass, after all mark
                    // values have been loaded. Answering No stops the test; answering Yes keeps
                    // the loaded values.
                    if ((ChamberTestTimer == 4) && (CheckInitialMarkValues() == false)){
                        if (MessageBox.Show("One or more chamber test starting values are incorrect" + "\n" + "Do you wish to continue?" + "\n\n" +
                            "Mark Values" + "\n" + "BP: " + BpControl + "\n" + "BC: " + BcControl + "\n" + "Speed: " + SpeedControl + "\n" + "TMC: " + TeControl + "\n" +
                            "Spare1: " + Spare1Control + "\n" + "Spare2: " + Spare2Control + "\n" + "Spare3: " + Spare3Control,
                            "Chamber Test", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            StopChamberTest();
                            return;
                        }
                    }

                    // Each analog debounce slot is zeroed here and again whenever its channel
                    // comes back in range below.
                    AnalgFaultDebounce[0] = 0; AnalgFaultDebounce[1] = 0; AnalgFaultDebounce[2] = 0; AnalgFaultDebounce[3] = 0;
                }
                catch (Exception e1) { nforceMsging.PushIntoBuffer(64, nforceMsging.MsgBuf);
                    System.Threading.Thread.Sleep(500);
                    MessageBox.Show("Invalid Event Recorder Data" + "\n" + "Cannot start Chamber Test", "SAER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    StopChamberTest();
                    return;
                }

                // Resetting the hardware wait here means the output settle wait below starts from
                // zero on the first logging pass.
                ChamberWaitHwDebounce = 0;
				return;
				}

	
			// Opens the log with mode 1. If that fails, the warning appears and the pass ends
			// without any checks, and the same happens again on each later pass while opening
			// keeps failing.
			if (!fhandle.Open(ChamberTestFileName, out fp,1) ){
				MessageBox.Show("Chamber Test Log File Error", "File",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Test type 0 uses mask 0x700 (bits 8 to 10 of the first output word), checks 20 bits
			// of the first input word and no spare-word bits, and allows 400 on DBV. Any other
			// type uses mask 0xF (bits 0 to 3), checks 32 bits of the first input word and 4 bits
			// of the second, and allows 4 on DBV.
			if (ChamberTestType == 0){
				DataBitmap = 0x700; DataCount = 8+12; SpareDataCount = 0; DBV_Tolerance = 400;
			}
			else{
				DataBitmap = 0xF; DataCount = 8+24; SpareDataCount = 4; DBV_Tolerance = 4;
			}

			// Inputs are checked only while every bit of the mask is set in the outputs; a partial
			// match counts as not set.
			if ((nforceMsging.Nforce.rtd.ioDigOut[0] & DataBitmap) == DataBitmap){
				// Holds off for five passes after the outputs are seen set, so the hardware can
				// settle. With ChamberWaitHwDebounce starting at 0, the inputs are first checked
				// on the sixth such pass. The file is closed before this early return, as it is on
				// every path after Open.
				if (ChamberWaitHwDebounce < 5){ //wait until digital outputs have been set
					ChamberWaitHwDebounce++;
					fhandle.Close (fp);
					return;
				}
				
				// Looks for the first low input bit. Only one input fault is logged while
				// WAYSIDE_INPUT_FAIL stays set, and that flag clears only when the outputs drop
				// out of the mask. A stuck input therefore gives one log line per period of set
				// outputs.
				for (int i=0; i < DataCount; i++){
					if ((nforceMsging.Nforce.rtd.ioDigIn[0] & (1<<i)) == 0 && (ChamberFault & (UInt32)ChamberTestStatus.WAYSIDE_INPUT_FAIL) == 0){
						// Every log line starts with DateTime.Now in the current culture's default
						// format, followed by three spaces.
						Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
					    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Input Fault Low" + "   ");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);

						for (int j=0; j<DataCount; j++){
							// Each bit is shifted down to 0 or 1 and written with no separator,
							// bit 0 first. For type 0 the line gets 20 digits from the first word.
							// For other types it gets 32 digits from the first word followed by 4
							// from the second.
							UInt32 Nib = (nforceMsging.Nforce.rtd.ioDigIn[0] & (UInt32)(1<<j));  Nib >>= j;
							Msg = ByteConvert.GetBytes(Nib.ToString());
							fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						}
						for (int j=0; j<SpareDataCount; j++){
							UInt32 Nib = (nforceMsging.Nforce.rtd.ioDigIn[1] & (UInt32)(1<<j)); Nib >>= j;
							Msg = ByteConvert.GetBytes(Nib.ToString());
							fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						}
						
						Msg = ByteConvert.GetBytes("\r\n");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						// Setting the flag before the break also keeps the spare-word loop below
						// from logging a second line in the same pass.
						ChamberFault |= (UInt32)ChamberTestStatus.WAYSIDE_INPUT_FAIL;
						break;
					}

				}

				// Spare bits of the second input word are checked the same way, but only while no
				// input fault is latched from the loop above or an earlier pass. SpareDataCount is
				// 0 for type 0, so this loop does nothing there.
				for (int i=0; i < SpareDataCount; i++){
					if ((nforceMsging.Nforce.rtd.ioDigIn[1] & (UInt32)(1<<i)) == 0 && (ChamberFault & (UInt32)ChamberTestStatus.WAYSIDE_INPUT_FAIL) == 0){
						Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
					    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Input Fault Low" + "   ");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);

						for (int j=0; j<DataCount; j++){
							UInt32 Nib = (nforceMsging.Nforce.rtd.ioDigIn[0] & (UInt32)(1<<j)); Nib >>= j;
							Msg = ByteConvert.GetBytes(Nib.ToString());
							fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						}
						for (int j=0; j<SpareDataCount; j++){
							UInt32 Nib = (nforceMsging.Nforce.rtd.ioDigIn[1] & (UInt32)(1<<j));  Nib >>= j;
							Msg = ByteConvert.GetBytes(Nib.ToString());
							fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						}

						Msg = ByteConvert.GetBytes("\r\n");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						ChamberFault |= (UInt32)ChamberTestStatus.WAYSIDE_INPUT_FAIL;
						break;
					}
				}
			}
			else{
				// Dropping the outputs clears the input fault and restarts the settle wait, so the
				// next time the mask is set the hardware gets another five passes.
				ChamberFault &= (UInt32)~ChamberTestStatus.WAYSIDE_INPUT_FAIL;
				ChamberWaitHwDebounce = 0;
			}


			//always validate speed
			if (Analog[6] > (SpeedControl+70f) || Analog[6] < (SpeedControl-70f)){
				// Speed is out of range when Analog[6] is more than 70 from SpeedControl. A fault
				// is logged only on the second consecutive out-of-range pass. For example, with
				// mark 100 and two readings of 175, the first pass only raises the counter to 1,
				// and the second logs and sets SPEED_FAIL. One in-range pass clears both the flag
				// and the counter.
				if ((ChamberFault & (UInt32)ChamberTestStatus.SPEED_FAIL) == 0 && ConsecutiveSpeedFailures > 0){
                    Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("Speed Fault" + "   ");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("Fault value: " + Analog[6].ToString() + "    Mark value: " + SpeedControl.ToString() + "\r\n");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					ChamberFault |= (UInt32)ChamberTestStatus.SPEED_FAIL;
				}
				ConsecutiveSpeedFailures++;
			}
			else{
				ChamberFault &= (UInt32)~ChamberTestStatus.SPEED_FAIL;
				ConsecutiveSpeedFailures = 0;
			}

			
			// The brake pipe, cylinder and DBV checks share one edge pattern. The first
			// out-of-range pass logs the reading and the mark and sets the channel's flag. Later
			// out-of-range passes log nothing. An in-range pass clears the flag, so the next
			// excursion is logged again. BP and BC allow 3 either side, so a mark of 90.0 accepts
			// 87.0 through 93.0.
			if (Analog[1] > (BpControl+3f) || Analog[1] < (BpControl-3f)){
				if ((ChamberFault & (UInt32)ChamberTestStatus.BP_ANALG_FAIL) == 0){
                    Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("B.Pipe Fault" + "   ");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					// Both the reading and the mark are written with one decimal place in the
					// current culture.
					Msg = ByteConvert.GetBytes("Fault value: " + Analog[1].ToString("0.0") + "    Mark value: " + BpControl.ToString("0.0") + "\r\n");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					ChamberFault |= (UInt32)ChamberTestStatus.BP_ANALG_FAIL;
				}
			}
			else
            {
                AnalgFaultDebounce[0] = 0;
                ChamberFault &= (UInt32)~ChamberTestStatus.BP_ANALG_FAIL;
            }
			
			if (Analog[2] > (BcControl+3f) || Analog[2] < (BcControl-3f)){
				if ((ChamberFault & (UInt32)ChamberTestStatus.BC_ANALG_FAIL) == 0){
                    Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("B.Cylinder Fault" + "   ");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("Fault value: " + Analog[2].ToString("0.0") + "    Mark value: " + BcControl.ToString("0.0") + "\r\n");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					ChamberFault |= (UInt32)ChamberTestStatus.BC_ANALG_FAIL;
				}
			}
			else
            {
                AnalgFaultDebounce[1] = 0;
                ChamberFault &= (UInt32)~ChamberTestStatus.BC_ANALG_FAIL;
            }

			
			// The DBV band is DBV_Tolerance either side of the mark, chosen by test type. With a
			// mark of 1000, type 0 accepts 600 through 1400, while other types accept 996 through
			// 1004.
			if (Analog[3] > (DbvControl+DBV_Tolerance) || Analog[3] < (DbvControl-DBV_Tolerance)){
				if ((ChamberFault & (UInt32)ChamberTestStatus.DBV_ANALG_FAIL) == 0){
                    Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("DBV Fault" + "   ");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("Fault value: " + Analog[3].ToString("0.0") + "    Mark value: " + DbvControl.ToString("0.0") + "\r\n");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					ChamberFault |= (UInt32)ChamberTestStatus.DBV_ANALG_FAIL;
				}
			}
			else
            {
                AnalgFaultDebounce[2] = 0;
                ChamberFault &= (UInt32)~ChamberTestStatus.DBV_ANALG_FAIL;
            }

			// Compares the raw dspAnaIn[4] value against TeControl with 50 either side, and
			// follows the same log-once-then-clear pattern.
			if (nforceMsging.Nforce.rtd.dspAnaIn[4] > (TeControl+50) || nforceMsging.Nforce.rtd.dspAnaIn[4] < (TeControl-50)){
				if ((ChamberFault & (UInt32)ChamberTestStatus.TMC_ANALG_FAIL) == 0){
                    Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("TMC Fault" + "   ");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("Fault value: " + Analog[4].ToString() + "    Mark value: " + TeControl.ToString() + "\r\n");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					ChamberFault |= (UInt32)ChamberTestStatus.TMC_ANALG_FAIL;
				}
			}
			else
            {
                AnalgFaultDebounce[3] = 0;
                ChamberFault &= (UInt32)~ChamberTestStatus.TMC_ANALG_FAIL;
            }

			
			
			// Spare analog channels are checked only in test types 1 and 2, each with 400 either
			// side of its mark. In other types their flags are left as they were.
			if (ChamberTestType == 1 || ChamberTestType == 2){
				if (Analog[0] > (Spare1Control + 400) || Analog[0] < (Spare1Control - 400)){
					if ((ChamberFault & (UInt32)ChamberTestStatus.SPARE1_FAIL) == 0){
                        Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                        fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Spare1 Fault" + "   ");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Fault value: " + Analog[0].ToString() + "    Mark value: " + Spare1Control.ToString() + "\r\n");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						ChamberFault |= (UInt32)ChamberTestStatus.SPARE1_FAIL;
					}
				}
				else
                    ChamberFault &= (UInt32)~ChamberTestStatus.SPARE1_FAIL;

			
				if (Analog[7] > (Spare2Control+400) || Analog[7] < (Spare2Control-400)){
					if ((ChamberFault & (UInt32)ChamberTestStatus.SPARE2_FAIL) == 0){
                        Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                        fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Spare2 Fault" + "   ");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Fault value: " + Analog[7].ToString() + "    Mark value: " + Spare2Control.ToString() + "\r\n");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						ChamberFault |= (UInt32)ChamberTestStatus.SPARE2_FAIL;
					}
				}
				else
                    ChamberFault &= (UInt32)~ChamberTestStatus.SPARE2_FAIL;

			
				if (Analog[8] > (Spare3Control+400) || Analog[8] < (Spare3Control-400)){
					if ((ChamberFault & (UInt32)ChamberTestStatus.SPARE3_FAIL) == 0){
                        Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                        fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Spare3 Fault" + "   ");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						Msg = ByteConvert.GetBytes("Fault value: " + Analog[8].ToString() + "    Mark value: " + Spare3Control.ToString() + "\r\n");
						fhandle.Write(fp, (UInt32)Msg.Length, Msg);
						ChamberFault |= (UInt32)ChamberTestStatus.SPARE3_FAIL;
					}
				}
				else
                    ChamberFault &= (UInt32)~ChamberTestStatus.SPARE3_FAIL;

			}

			// A system fault entry counts as present when its active field is 2; any other value
			// clears the flag.
			if (nforceMsging.EvrSystemFaults[(int)SAER_FAULTS.NO_SPI_UART].active == 2){
				// The SPI UART fault is logged and flagged only in test type 1. In other types the
				// flag stays clear even while the fault is active.
				if ((ChamberFault & (UInt32)ChamberTestStatus.SPI_UART_FAIL) == 0 && ChamberTestType == 1){
                    Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("SPI UART Fault: \r\n");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					ChamberFault |= (UInt32)ChamberTestStatus.SPI_UART_FAIL;
				}
			}
			else
                ChamberFault &= (UInt32)~ChamberTestStatus.SPI_UART_FAIL;

			
			// The EOT UART fault is logged once per occurrence in every test type.
			if (nforceMsging.EvrSystemFaults[(int)SAER_FAULTS.NO_EOT_UART].active == 2){
				if ((ChamberFault & (UInt32)ChamberTestStatus.EOT_UART_FAIL) == 0){
                    Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                    fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					Msg = ByteConvert.GetBytes("EOT UART Fault: " + "\r\n");
					fhandle.Write(fp, (UInt32)Msg.Length, Msg);
					ChamberFault |= (UInt32)ChamberTestStatus.EOT_UART_FAIL;
				}
			}
			else
                ChamberFault &= (UInt32)~ChamberTestStatus.EOT_UART_FAIL;




			// ChamberTestAlarm grows by one on each pass where any flag is set.
			// ChamberFaultDetected and the red group box are not reset here, so they stay on after
			// the faults clear.
			if (ChamberFault != 0){
				ChamberTestAlarm++;
				ChamberFaultDetected = true;
				NcorderGroupBox.ForeColor = System.Drawing.Color.Red;
			}

			// ChamberTestRestart is set outside this method. Each restart produces one Comm fault
			// line, after which the flag is cleared.
			if (ChamberTestRestart){
                Msg = ByteConvert.GetBytes(DateTime.Now.ToString() + "   ");
                fhandle.Write(fp, (UInt32)Msg.Length, Msg);
				Msg = ByteConvert.GetBytes("Comm fault" + "\r\n");
				fhandle.Write(fp, (UInt32)Msg.Length, Msg);
				ChamberTestRestart = false;
			}

			// Saves the current missed-message count for comparison on a later pass, then closes
			// the log, which must happen on every path after a successful Open.
			PrevMissedCnt = MissedMsgCount;
			fhandle.Close(fp);
		}

		/// <summary>
		/// Sends a fixed failure notice over SMTP without SSL. The recipient is whatever
		/// ToAddrTextBox holds at the moment of sending, passed on as typed.
		/// </summary>
		private void SendEmail()
		{
			EmailHandler.cSmtpEmail eMail = new EmailHandler.cSmtpEmail();
			EmailHandler.MAIL_INFO info = new EmailHandler.MAIL_INFO();

			info.ssl = false;
			info.mailServer = "mail.shawcable.com";
			info.fromAddr = "saer@recorder.example";
			info.toAddr = ToAddrTextBox.Text;
			info.subject = "SAER Chamber Test Failure";
			info.body = "Standalone Event Recorder Chamber Test Failure";

			info.sslCredentials.username = "server@recorder.example";
			info.sslCredentials.password = "<PASSWORD>";
			eMail.SendEmail(info);
		}
        /// <summary>
        /// Shows the chamber test start button and makes the three grids editable when Form2
        /// reports admin state. This method never hides or locks them again.
        /// </summary>
        public void CheckAdminPrivledges()
        {
            NALYSIS.Form2 f2 = new NALYSIS.Form2(this);
            if (f2.GetAdminState() == true)
            {
                StartChamberTstBtn.Visible = true;
                EngStatsGridView.ReadOnly = false;
                StatsGridView.ReadOnly = false;
                AessGridView.ReadOnly = false;
            }
        }
        /// <summary>
        /// Paints the indicator boxes from the first frame of the event recorder data. Signals map
        /// one to one onto bits: signal n reads bit n mod 16 of word n / 16 in digArray. For
        /// example, signal 17 reads bit 1 of word 1. At most 64 signals are visited.
        /// </summary>
        private void SetDigitalIOValuesFromRDU()
        {//alone mode
            // The box arrays are rebuilt on every call, so all used flags start false and boxes
            // are handed out afresh in signal order.
            STRUCT_NCORDER_IO[] LampBoxes = { new STRUCT_NCORDER_IO(D1Box, false),	new STRUCT_NCORDER_IO(D2Box, false), new STRUCT_NCORDER_IO(D3Box, false), 
                new STRUCT_NCORDER_IO(D4Box, false), new STRUCT_NCORDER_IO(D5Box, false), new STRUCT_NCORDER_IO(D6Box, false), 
                new STRUCT_NCORDER_IO(D7Box, false), new STRUCT_NCORDER_IO(D8Box, false), new STRUCT_NCORDER_IO(D9Box, false),
                new STRUCT_NCORDER_IO(D10Box, false), new STRUCT_NCORDER_IO(D11Box, false), new STRUCT_NCORDER_IO(D12Box, false),
                new STRUCT_NCORDER_IO(D13Box, false), new STRUCT_NCORDER_IO(D14Box, false), new STRUCT_NCORDER_IO(D15Box, false),
                new STRUCT_NCORDER_IO(D16Box, false), new STRUCT_NCORDER_IO(D21Box, false),	new STRUCT_NCORDER_IO(D22Box, false),
                new STRUCT_NCORDER_IO(D23Box, false), new STRUCT_NCORDER_IO(D24Box, false), new STRUCT_NCORDER_IO(D25Box, false), 
                new STRUCT_NCORDER_IO(D26Box, false), new STRUCT_NCORDER_IO(D27Box, false), new STRUCT_NCORDER_IO(D28Box, false), 
                new STRUCT_NCORDER_IO(D29Box, false), new STRUCT_NCORDER_IO(D30Box, false), new STRUCT_NCORDER_IO(D31Box, false),
                new STRUCT_NCORDER_IO(D32Box, false), new STRUCT_NCORDER_IO(D33Box, false), new STRUCT_NCORDER_IO(D34Box, false),
                new STRUCT_NCORDER_IO(D35Box, false), new STRUCT_NCORDER_IO(D36Box, false)};
			
            STRUCT_NCORDER_IO[] LedBoxes = { new STRUCT_NCORDER_IO(VigilanceAlerterBox, false),	new STRUCT_NCORDER_IO(VigilanceBuzzerBox, false),
                new STRUCT_NCORDER_IO(MagValveBox, false),
                new STRUCT_NCORDER_IO (SpareDO1Box, false),
                new STRUCT_NCORDER_IO(SpareDO1Box, false),
                new STRUCT_NCORDER_IO(SpareDO1Box, false),
                new STRUCT_NCORDER_IO(SpareDO1Box, false) };

			STRUCT_NCORDER_IO[] EotBoxes = { new STRUCT_NCORDER_IO(textBoxEOTIn1, false),new STRUCT_NCORDER_IO(textBoxEOTIn2, false),new STRUCT_NCORDER_IO(textBoxEOTIn3, false),
                new STRUCT_NCORDER_IO(textBoxEOTIn4, false),new STRUCT_NCORDER_IO(textBoxEOTIn5, false),new STRUCT_NCORDER_IO(textBoxEOTIn6, false),
                new STRUCT_NCORDER_IO(textBoxEOTIn7, false),new STRUCT_NCORDER_IO(textBoxEOTIn8, false),new STRUCT_NCORDER_IO(textBoxEOTIn9, false),
                new STRUCT_NCORDER_IO(textBoxEOTIn10, false),new STRUCT_NCORDER_IO(textBoxEOTIn11, false)};
            STRUCT_NCORDER_IO[] RduToggleLampBoxes = { new STRUCT_NCORDER_IO(NullifyBox, false), new STRUCT_NCORDER_IO(AutoBrakeBox, false),
                new STRUCT_NCORDER_IO(HornBox, false), new STRUCT_NCORDER_IO(EngEmergBox, false)};

            int arrayIndex = 0;

            // Each signal's iGUILegend picks a group: 3 for lamps, 4 for LEDs, 7 for EOT boxes, 9
            // for toggle lamps. Any other legend paints nothing but still consumes its bit.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    int test = m_lstAllDigitalSignals[arrayIndex].iGUILegend;
                    switch (test)
                    {
                        case 3:
                            // Takes the first unused box in the group, so the k-th legend 3 signal
                            // paints the k-th lamp box. Once all 32 lamp boxes are used, further
                            // legend 3 signals paint nothing.
                            for (int k = 0; k < LampBoxes.Length; k++)
                            {
                                if (LampBoxes[k].used == false)
                                {
                                    // Shift binds tighter than &, so this masks bit j and shifts
                                    // it down to 0 or 1. A set bit paints dark green and a clear
                                    // bit light gray.
                                    if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[i] & 1 << j) >> j != 0)
                                        LampBoxes[k].textBox.BackColor = System.Drawing.Color.DarkGreen;
                                    else
                                        LampBoxes[k].textBox.BackColor = System.Drawing.Color.LightGray;
                                    LampBoxes[k].used = true;
                                    break;
                                }
                            }
                            break;
                        case 4:
                            for (int k = 0; k < LedBoxes.Length; k++)
                            {
                                if (LedBoxes[k].used == false)
                                {
                                    if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[i] & 1 << j) >> j != 0)
                                        LedBoxes[k].textBox.BackColor = System.Drawing.Color.DarkGreen;
                                    else
                                        LedBoxes[k].textBox.BackColor = System.Drawing.Color.LightGray;
                                    LedBoxes[k].used = true;
                                    break;
                                }
                            }
                            break;
                        case 7:
                            for (int k = 0; k < EotBoxes.Length; k++)
                            {
                                if (EotBoxes[k].used == false)
                                {
                                    if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[i] & 1 << j) >> j != 0)
                                        EotBoxes[k].textBox.BackColor = System.Drawing.Color.DarkGreen;
                                    else
                                        EotBoxes[k].textBox.BackColor = System.Drawing.Color.LightGray;
                                    EotBoxes[k].used = true;
                                    break;
                                }
                            }
                            break;
                        case 9:
                            for (int k = 0; k < RduToggleLampBoxes.Length; k++)
                            {
                                if (RduToggleLampBoxes[k].used == false)
                                {
                                    if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[i] & 1 << j) >> j != 0)
                                        RduToggleLampBoxes[k].textBox.BackColor = System.Drawing.Color.DarkGreen;
                                    else
                                        RduToggleLampBoxes[k].textBox.BackColor = System.Drawing.Color.LightGray;
                                    RduToggleLampBoxes[k].used = true;
                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // A signal described as nullify, in any letter case and with spaces trimmed,
                    // also sets the lead/trail label from its bit, whatever its legend.
                    if (m_lstAllDigitalSignals[arrayIndex].sDesc.ToLower().Trim() == "nullify")
                    {
                        if ((nforceMsging.EventRecorder.EventRecorderData.fra[0].digArray[i] & 1 << j) >> j != 0)
                            LeadTrailLabel.Text = "TRAIL";
                        else
                            LeadTrailLabel.Text = "LEAD";
                    }

                    arrayIndex++;
                    // Stops as soon as every signal has been visited, so a list shorter than 64
                    // entries ends the loops early.
                    if (arrayIndex > m_lstAllDigitalSignals.Count - 1)
                        return;
                }
            }
        }

        /// <summary>
        /// Paints the indicator boxes from live nforce data in three sections that run in a fixed
        /// order: input lamps from ioDigIn, output LEDs from ioDigOut[0], then EOT boxes from
        /// systemMessages[3]. Each section runs only if the signal at the current arrayIndex has
        /// that section's legend, and it ends at the first signal with a different legend. The list
        /// must therefore hold legend 3 and 9 signals first, then 4, then 7.
        /// </summary>
        private void SetDigitalIOValuesFromNCorder()
        {
            STRUCT_NCORDER_IO[] LampBoxes = { new STRUCT_NCORDER_IO(D1Box, false),	new STRUCT_NCORDER_IO(D2Box, false), new STRUCT_NCORDER_IO(D3Box, false), 
                new STRUCT_NCORDER_IO(D4Box, false), new STRUCT_NCORDER_IO(D5Box, false), new STRUCT_NCORDER_IO(D6Box, false), 
                new STRUCT_NCORDER_IO(D7Box, false), new STRUCT_NCORDER_IO(D8Box, false), new STRUCT_NCORDER_IO(D9Box, false),
                new STRUCT_NCORDER_IO(D10Box, false), new STRUCT_NCORDER_IO(D11Box, false), new STRUCT_NCORDER_IO(D12Box, false),
                new STRUCT_NCORDER_IO(D13Box, false), new STRUCT_NCORDER_IO(D14Box, false), new STRUCT_NCORDER_IO(D15Box, false),
                new STRUCT_NCORDER_IO(D16Box, false), new STRUCT_NCORDER_IO(D21Box, false),	new STRUCT_NCORDER_IO(D22Box, false),
                new STRUCT_NCORDER_IO(D23Box, false), new STRUCT_NCORDER_IO(D24Box, false), new STRUCT_NCORDER_IO(D25Box, false), 
                new STRUCT_NCORDER_IO(D26Box, false), new STRUCT_NCORDER_IO(D27Box, false), new STRUCT_NCORDER_IO(D28Box, false), 
                new STRUCT_NCORDER_IO(D29Box, false), new STRUCT_NCORDER_IO(D30Box, false), new STRUCT_NCORDER_IO(D31Box, false),
                new STRUCT_NCORDER_IO(D32Box, false), new STRUCT_NCORDER_IO(D33Box, false), new STRUCT_NCORDER_IO(D34Box, false),
                new STRUCT_NCORDER_IO(D35Box, false), new STRUCT_NCORDER_IO(D36Box, false)};
			

            STRUCT_NCORDER_IO[] LedBoxes = { new STRUCT_NCORDER_IO(VigilanceAlerterBox, false),	new STRUCT_NCORDER_IO(VigilanceBuzzerBox, false),
                new STRUCT_NCORDER_IO(MagValveBox, false),
                new STRUCT_NCORDER_IO (SpareDO1Box, false),
                new STRUCT_NCORDER_IO(SpareDO1Box, false), 
                new STRUCT_NCORDER_IO(SpareDO1Box, false),
                new STRUCT_NCORDER_IO(SpareDO1Box, false) };

			STRUCT_NCORDER_IO[] EotBoxes = { new STRUCT_NCORDER_IO(textBoxEOTIn1, false),new STRUCT_NCORDER_IO(textBoxEOTIn2, false),new STRUCT_NCORDER_IO(textBoxEOTIn3, false),
                new STRUCT_NCORDER_IO(textBoxEOTIn4, false),new STRUCT_NCORDER_IO(textBoxEOTIn5, false),new STRUCT_NCORDER_IO(textBoxEOTIn6, false),
                new STRUCT_NCORDER_IO(textBoxEOTIn7, false),new STRUCT_NCORDER_IO(textBoxEOTIn8, false),new STRUCT_NCORDER_IO(textBoxEOTIn9, false),
                new STRUCT_NCORDER_IO(textBoxEOTIn10, false),new STRUCT_NCORDER_IO(textBoxEOTIn11, false)};
            STRUCT_NCORDER_IO[] RduToggleLampBoxes = { new STRUCT_NCORDER_IO(NullifyBox, false), new STRUCT_NCORDER_IO(AutoBrakeBox, false),
                new STRUCT_NCORDER_IO(HornBox, false), new STRUCT_NCORDER_IO(EngEmergBox, false)};

            int arrayIndex = 0;

            // Input section: each signal reads bit k of ioDigIn[i], with k running over 32 bits.
            // When those run out, the outer loop moves to the second word and starts again at bit
            // 0. The middle loop makes a single pass. Legend 3 signals fill lamp boxes and legend
            // 9 signals fill toggle lamp boxes, each group with its own running index.
            if (m_lstAllDigitalSignals[arrayIndex].iGUILegend == 3)//current input bits
            {
                int LampBoxesIndex = 0;
                int RduToggleLampBoxesIndex = 0;
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 1; j++)
                    {
                        for (int k = 0; k < LampBoxes.Length; k++)
                        {
                            switch (m_lstAllDigitalSignals[arrayIndex].iGUILegend)
                            {
                                case 3:
                                    if (LampBoxes[LampBoxesIndex].used == false)
                                    {
                                        if ((nforceMsging.Nforce.rtd.ioDigIn[i] & 1 << k) != 0)
                                            LampBoxes[LampBoxesIndex].textBox.BackColor = System.Drawing.Color.DarkGreen;
                                        else
                                            LampBoxes[LampBoxesIndex].textBox.BackColor = System.Drawing.Color.LightGray;
                                        LampBoxes[LampBoxesIndex].used = true;
                                        LampBoxesIndex++;
                                        arrayIndex++;
                                    }
                                    break;
                                case 9:
                                    if (RduToggleLampBoxes[RduToggleLampBoxesIndex].used == false)
                                    {
                                        if ((nforceMsging.Nforce.rtd.ioDigIn[i] & 1 << k) != 0)
                                            RduToggleLampBoxes[RduToggleLampBoxesIndex].textBox.BackColor = System.Drawing.Color.DarkGreen;
                                        else
                                            RduToggleLampBoxes[RduToggleLampBoxesIndex].textBox.BackColor = System.Drawing.Color.LightGray;
                                        RduToggleLampBoxes[RduToggleLampBoxesIndex].used = true;
                                        RduToggleLampBoxesIndex++;
                                        arrayIndex++;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // Returns once the list is exhausted. Otherwise, the first signal that
                            // is neither legend 3 nor 9 forces every loop to end, so the output
                            // section picks up at that index.
                            if (arrayIndex > m_lstAllDigitalSignals.Count - 1)
                                return;
                            if ((m_lstAllDigitalSignals[arrayIndex].iGUILegend != 3) && (m_lstAllDigitalSignals[arrayIndex].iGUILegend != 9))
                            {
                                j = 16;
                                i = 2;
                                break;
                            }
                        }
                    }
                }
            }
            // Output section: successive legend 4 signals read bits 0, 1, 2 and so on of
            // ioDigOut[0]. Only the first seven are painted, because LedBoxes holds seven entries,
            // but later legend 4 signals still advance arrayIndex and use up their bit.
            if (m_lstAllDigitalSignals[arrayIndex].iGUILegend == 4)//current output bits
            {
                int LedBoxesIndex = 0;
                for (int i = 0; i < 1; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        for (int k = 0; k < LampBoxes.Length; k++)
                        {
                            if (LedBoxesIndex < LedBoxes.Length && LedBoxes[LedBoxesIndex].used == false)
                            {
                                if ((nforceMsging.Nforce.rtd.ioDigOut[i] & 1 << k) != 0)
                                    LedBoxes[LedBoxesIndex].textBox.BackColor = System.Drawing.Color.DarkGreen;
                                else
                                    LedBoxes[LedBoxesIndex].textBox.BackColor = System.Drawing.Color.LightGray;
                                LedBoxes[LedBoxesIndex].used = true;
                            }
                            // LedBoxesIndex and arrayIndex advance together, so the LED index
                            // always matches the signal's position within this section.
                            LedBoxesIndex++;
                            arrayIndex++;
                            if (arrayIndex > m_lstAllDigitalSignals.Count - 1)
                                return;
                            // The first signal with another legend ends this section by pushing
                            // both loop variables past their limits.
                            if (m_lstAllDigitalSignals[arrayIndex].iGUILegend != 4)
                            {
                                j = 16;
                                i = 1;
                                break;
                            }
                        }
                    }
                }
            }
            // System message section: successive legend 7 signals read bits 0 upward of
            // systemMessages[3] and paint the EOT boxes in order.
            if (m_lstAllDigitalSignals[arrayIndex].iGUILegend == 7)//system message bits
            {
                int EotBoxesIndex = 0;
                for (int i = 0; i < 16; i++)
                {
                    for (int k = 0; k < LampBoxes.Length; k++)
                    {
                        if (EotBoxes[EotBoxesIndex].used == false)
                        {
                            if ((nforceMsging.Nforce.rtd.systemMessages[3] & 1 << k) != 0)
                                EotBoxes[EotBoxesIndex].textBox.BackColor = System.Drawing.Color.DarkGreen;
                            else
                                EotBoxes[EotBoxesIndex].textBox.BackColor = System.Drawing.Color.LightGray;
                            EotBoxes[EotBoxesIndex].used = true;
                        }
                        EotBoxesIndex++;
                        arrayIndex++;
                        if (arrayIndex > m_lstAllDigitalSignals.Count - 1)
                            return;
                        // Stops at the first signal with another legend. Forcing i to 16 ends the
                        // outer loop as well.
                        if (m_lstAllDigitalSignals[arrayIndex].iGUILegend != 7)
                        {
                            i = 16;
                            break;
                        }
                    }
                }
            }
        }

	}
}
