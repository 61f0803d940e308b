/*
 * Downloads a fault log or EPL from the device over the diagnostic serial protocol, using a state
 * machine, and writes the result to disk. Start chooses the first state and sends its command.
 * Each response reaches HasResponded, which advances the state and sends the next command. A
 * worker thread, started by the constructor, wakes every 2 seconds while the shared wait handle is
 * set. When the last command went unanswered, it retries, skips bad blocks or falls back to
 * another step. Bytes arrive through Add, and Save writes them, calls the parser or opens the
 * file, and then raises OnDownloadFaultOrEPLComplete.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace NALYSIS.ProtocolLayer
{
	public class CProtocolFaultLog : CProtocolBase
	{
		public enum DOWNLOAD_TYPE
		{
			FULL,
			DATE_RANGE
		};

		/// <summary>
		/// States in order of use: WAIT_FOR_FS_TO_END, then RAISE_BAUD_RATE, GET_FW_VERSION,
		/// GET_FLASH_INFO, an optional PAGE_RANGE, back-end then front-end page reads, and
		/// PROMPT_EPL_PERCENTAGE and GET_ASCII for the fallback paths. NONE is idle.
		/// </summary>
		public enum STATE
		{
			WAIT_FOR_FS_TO_END,
			RAISE_BAUD_RATE,
			GET_FW_VERSION,
			GET_FLASH_INFO,
			PAGE_RANGE,
			CPU_READ_FLASH_LOG_BACK_END,
			CPU_READ_FLASH_LOG_FRONT_END,
			PROMPT_EPL_PERCENTAGE,
			GET_ASCII,
			NONE
		};
		/// <summary>
		/// Static, so it applies to every instance. When true, Start and the WAIT_FOR_FS_TO_END
		/// response first request a 230400 baud link before asking for the firmware version.
		/// </summary>
		public static bool AutoBaudChecked = true;

		private const int MAX_ATTEMPTS							= 4;
		private const int MAX_DATE_RANGE_ATTEMPTS				= 10;
		private const int MAX_FLASH_READ_ATTEMPTS				= 10;
		private const int FW_VERSION_LENGTH						= 12;
		/// <summary>
		/// These are inclusive page ranges. m_iPageCounter walks through them and is the page
		/// number sent in each GET_ASCII_LOG request.
		/// </summary>
		private uint m_iBackEndPageStart, m_iBackEndPageEnd;
		private uint m_iFrontEndPageStart, m_iFrontEndPageEnd;
		private uint m_iPageCounter;
		/// <summary>
		/// These form the payload of GET_FLASH_LOG_PAGE. Start sets m_iFlashBank to 1 for EPL and 0
		/// otherwise.
		/// </summary>
		private uint m_iFlashBank, m_iPageStart, m_iPageCurrent, m_iPageEnd, m_iPageWrap; 
		private ushort m_iCommand;
		private STATE m_iState;
		private bool m_bIsDoneDownloading;
		private bool m_bGetFrontEnd;
		private List<byte> m_lstData					= new List<byte>();
		private string m_sSaveFileName;
		private string m_sFWVersion;
		private bool m_bASCIIDownload;
		private uint m_iTargetBaudRate;
		private DOWNLOAD_TYPE m_iDownloadType;
		private bool m_bIsEPL;
		private GUI.FormProgress m_frmProgress;
		private bool m_bDateRangeWindow;

		public static void Set_AutoBaudCheckedFlag() {AutoBaudChecked = true;}
		public static void Clear_AutoBaudCheckedFlag() {AutoBaudChecked = false;}

		public delegate void dgEventRaiser();
		public event dgEventRaiser OnDownloadFaultOrEPLComplete;

		public delegate void dgEPLPercentageEventRaiser();
		public event dgEPLPercentageEventRaiser OnPromptEPLPercentage;

		public delegate void dgDownloadASCIIFaultRaiser();
		public event dgDownloadASCIIFaultRaiser OnDownloadASCIIFault;
		/// <summary>
		/// Init resets the wait handle after the worker starts, so the worker stays blocked until a
		/// command sets it.
		/// </summary>
		public CProtocolFaultLog() : base()
		{
			m_iAttemptsBeforeGivingUpCompletely					= 0;

			m_thread											= new Thread(new ParameterizedThreadStart(WaitForResponse));
			m_thread.Start(this);
			Init();
		}

		public void Init()
		{
			m_iAttempts											= 0;
			m_waitHandle.Reset();
			// Marking a response as received keeps the idle state from counting as a timeout in
			// WaitForResponse.
			m_bResponseReceived									= true;

			m_iState											= STATE.NONE;
			m_bIsDoneDownloading								= true;

			m_bASCIIDownload									= false;

			// zero page totals prevent download
			m_iBackEndPageStart									= 0;
			m_iBackEndPageEnd									= 0;
			m_iFrontEndPageStart								= 0;
			m_iFrontEndPageEnd									= 0;
			m_iPageCounter										= 0; 

			m_bGetFrontEnd										= false;

			m_sSaveFileName										= "";
			m_sFWVersion										= "";
			m_bIsEPL											= false;
			m_iTargetBaudRate									= 115200;

			m_iDownloadType										= DOWNLOAD_TYPE.FULL;

			m_bDateRangeWindow									= false;
		}

		public bool IsEPL()
		{
			return m_bIsEPL;
		}

		// wait for fs to end if bWaitForFSScreen_
		public void Start(bool bIsEPL_, string sFileName_, bool bWaitForFSScreen_)
		{
			m_bIsEPL											= bIsEPL_;

			if (m_bIsEPL)
				m_iFlashBank									= 1;
			else
				m_iFlashBank									= 0;

			// The handle is set before any command. In WAIT_FOR_FS_TO_END nothing is sent, and the
			// worker just sets the handle again every 2 seconds until HasResponded moves on.
			m_waitHandle.Set();

			if (m_bIsEPL)
				m_sSaveFileName									= sFileName_;
			else
				m_sSaveFileName									= sFileName_;

			m_bResponseReceived									= false;

			if (bWaitForFSScreen_)
			{
				m_iState										= STATE.WAIT_FOR_FS_TO_END; 
			}
			else if (AutoBaudChecked)
			{
				m_iTargetBaudRate								= 230400;
				m_iState										= STATE.RAISE_BAUD_RATE;
				m_iCommand										= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.RAISE_BAUD_RATE;
				SendMessage(m_iCommand);
			}
			else
			{
				m_iState										= STATE.GET_FW_VERSION;
				m_iCommand										= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FW_VERSION;
				SendMessage(m_iCommand);
			}

			m_bIsDoneDownloading								= false;
			m_bGetFrontEnd										= false;
			
			m_bASCIIDownload									= false;
			m_lstData.Clear();
		}

		public void SetDownloadType(DOWNLOAD_TYPE dt_)
		{
			m_iDownloadType										= dt_;
		}

		public uint GetTargetBaudRate()
		{
			return m_iTargetBaudRate;
		}

		public string GetFileName()
		{
			return m_sSaveFileName;
		}

		public string GetInfo()
		{
			// Only the displayed name changes: log.nv3 is shown as log.txt, and m_sSaveFileName
			// keeps .nv3.
			string sXtra									= m_sSaveFileName.Replace(".nv3", ".txt");
			return "Downloading to file " + sXtra + "...";
		}

		public STATE GetState()
		{
			return m_iState;
		}

		public void Add(byte byteData_)
		{
			m_lstData.Add(byteData_);
		}

		public void SetProgressForm(ref GUI.FormProgress frm_)
		{
			m_frmProgress = frm_;
		}

		// initial byte[] data must be prefixed by at least 16 bytes
		public void Save(string sFileName_)
		{
			this.m_iState = STATE.NONE;

			// FileMode.Create overwrites any existing file with this name.
			System.IO.FileStream fs = new System.IO.FileStream(sFileName_, System.IO.FileMode.Create);

			// prefix only if opening an ASCII fault log
			if (!this.m_bASCIIDownload)
			{
				// prefix
				byte[] byteInit								= new byte[16];
				fs.Write(byteInit, 0, byteInit.Length);

				// copy over the GE config (stored from GE download) into the fault log file
				byte[] byteData								= new byte[528];
				// The config struct is built from 528 zero bytes, so every field except fwVersion,
				// set below, is zero.
				NALYSIS.Devices.cEventRecorder.EVENT_RECORDER_CONFIG config = (NALYSIS.Devices.cEventRecorder.EVENT_RECORDER_CONFIG)STRUCTARRAY.StructArray.ByteArrayToStruct(typeof(NALYSIS.Devices.cEventRecorder.EVENT_RECORDER_CONFIG), byteData);

				// store FW version copied from the FW query
				try
				{
					// This needs at least 12 characters. Characters at indexes 4 to 11 of the
					// version string fill the 8 fwVersion entries.
					if (this.m_sFWVersion.Length > (FW_VERSION_LENGTH - 1))
						for (int kk = 0; kk < 8; kk++)
							config.fwVersion[kk]			= this.m_sFWVersion[4 + kk];
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show("Error while determining FW version: " + e.Message, "Save Fault or EPL", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
		
				// maximum config size is 528 bytes
				byteData									= STRUCTARRAY.StructArray.StructToByteArray(config); 
				fs.Write(byteData, 0, byteData.Length);

				// zero out unused data
				byte[] byteZeroOut							= new byte[1];
				// Pads the config block to 528 bytes, so in a non-ASCII file the log data starts
				// at offset 16 + 528 = 544, as long as the struct serializes to no more than 528
				// bytes.
				for (int jj = byteData.Length; jj < 528; jj++)
					fs.Write(byteZeroOut, 0, 1);
			}

			// actual data
			if (m_lstData.Count > 0)
			{
				byte[] byteTemp								= m_lstData.ToArray();
				fs.Write(byteTemp, 0, m_lstData.Count);
			}

			fs.Close();

			// parse out comparator information
			if (m_lstData.Count > 0)
			{
				if (!this.m_bASCIIDownload)
				{
					FileIO.CNVisionFile nvf						= new FileIO.CNVisionFile();
					
					if (m_frmProgress != null)
						nvf.SetProgressForm(ref m_frmProgress);

					// The file just written is reopened and parsed by CNVisionFile, which is
					// handed the progress form when one was set.
					nvf.SetNV3File(sFileName_);
					nvf.Parse();
				}
				else
				{
					// open the text file with Notepad (or whatever the default editor is)
					System.Diagnostics.Process.Start(sFileName_);
				}
			}
			m_lstData.Clear();

			if (this.OnDownloadFaultOrEPLComplete != null)
				this.OnDownloadFaultOrEPLComplete();
		}

		public uint GetCurrentPage()
		{
			return this.m_iPageCounter;
		}

		// sub-method only for EPL download
		public void SetFlashPages(
			uint iStart_,
			uint iCurrent_,
			uint iEnd_,
			uint iWrap_
			)
		{
			// m_iPageCounter also restarts at iStart_, so GetCurrentPage counts from the start
			// page.
			m_iPageStart									= m_iPageCounter								= iStart_;
			m_iPageCurrent									= iCurrent_;
			m_iPageEnd										= iEnd_;
			m_iPageWrap										= iWrap_;
		}

		// sub-method only for EPL download
		public void GetFlashPages(
			out uint iStart_,
			out uint iCurrent_,
			out uint iEnd_,
			out uint iWrap_
			)
		{
			iStart_											= m_iPageStart;
			iCurrent_										= m_iPageCurrent;
			iEnd_											= m_iPageEnd;
			iWrap_											= m_iPageWrap;
		}

		/// <summary>
		/// Treats each block as 64 pages and tests m_iPageCounter against every table entry. For
		/// example, entry 3 covers pages 192 to 255. A null table, or a first entry of 0, gives
		/// false.
		/// </summary>
		private bool CheckBadBlock(uint iPageNumber)
		{
			bool bIsBadBlock								= false;

			if (m_nforceMsging.Nforce.FlashBbTable.blockNbr != null &&
				m_nforceMsging.Nforce.FlashBbTable.blockNbr[0] > 0)
			{
				for (int ii = 0; ii < m_nforceMsging.Nforce.FlashBbTable.blockNbr.Length; ii++)
				{
					if (m_iPageCounter >= (m_nforceMsging.Nforce.FlashBbTable.blockNbr[ii] * 64) &&
						m_iPageCounter < ((m_nforceMsging.Nforce.FlashBbTable.blockNbr[ii] + 1) * 64))
					{
						bIsBadBlock							= true;
						break;
					}
				}
			}

			return bIsBadBlock;
		}

		// sub-method only for EPL download
		public void SetPages(
			uint iBackEndPageStart_,
			uint iBackEndPageEnd,
			uint iFrontEndPageStart_,
			uint iFrontEndPageEnd_,
			bool bGetFrontEnd_)
		{
			// This also moves m_iPageCounter to the back-end start. The worker compares the
			// counter with that start to tell whether any page was read.
			m_iPageCounter									= m_iBackEndPageStart				= iBackEndPageStart_;
			m_iBackEndPageEnd								= iBackEndPageEnd;
			m_iFrontEndPageStart							= iFrontEndPageStart_;
			m_iFrontEndPageEnd								= iFrontEndPageEnd_;
			m_bGetFrontEnd									= bGetFrontEnd_;
		}

		/// <summary>
		/// Frame layout: sync bytes 16 and 2 at offsets 0-1, a big-endian length at 2-3, the 16-bit
		/// command from offset 4, the payload from offset 6, then two CRC bytes, high byte first.
		/// The length is iLen + 2 so that it counts the CRC. For example, GET_ASCII_LOG ends with
		/// iLen 14, length 16 and the CRC at 14-15, for 16 bytes sent.
		/// </summary>
		private void SendMessage(ushort iCommand_)
		{
			byte[] byteData									= new byte[1056];
			byte[] byteTemp									= new byte[4];

			this.m_bResponseReceived						= false;

			uint iLen										= 0;
			byteData[iLen++]								= 16;	// sync
			byteData[iLen++]								= 2;	// sync
			m_nforceMsging.ConvertToBuffer16(iCommand_, out byteTemp);
			byteTemp.CopyTo(byteData, 4);
			iLen											= 4;	// command

			// each command is slightly different, so Payloads have
			// different bit structures
			if (iCommand_ == (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_ASCII_LOG) // special version
			{
				// The payload is a 32-bit zero followed by the page number to read.
				m_nforceMsging.ConvertToBuffer32(0, out byteTemp);
				byteTemp.CopyTo(byteData, 6);
				m_nforceMsging.ConvertToBuffer32(m_iPageCounter, out byteTemp);
				byteTemp.CopyTo(byteData, 10);

				iLen										+= 10; // payload
			}
			else if (iCommand_ == (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.RAISE_BAUD_RATE)
			{
				// Only 115200 and 230400 are ever requested; any other target falls back to
				// 115200.
				if (m_iTargetBaudRate == 115200)
					m_nforceMsging.ConvertToBuffer32(115200, out byteTemp);	// new baud rate
				else if (m_iTargetBaudRate == 230400)
					m_nforceMsging.ConvertToBuffer32(230400, out byteTemp);	// new baud rate
				else
					m_nforceMsging.ConvertToBuffer32(115200, out byteTemp);	// new baud rate

				byteTemp.CopyTo(byteData, 6);
				iLen										+= 8; // payload
			}
			else if (iCommand_ == (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FLASH_LOG_PAGE) // special version
			{
				// Five 32-bit values at offsets 6, 10, 14, 18 and 22: the bank, then the start,
				// current, end and wrap pages given to SetFlashPages.
				m_nforceMsging.ConvertToBuffer32(m_iFlashBank, out byteTemp);
				byteTemp.CopyTo(byteData, 6);
				m_nforceMsging.ConvertToBuffer32(m_iPageStart, out byteTemp);
				byteTemp.CopyTo(byteData, 10);
				m_nforceMsging.ConvertToBuffer32(m_iPageCurrent, out byteTemp);
				byteTemp.CopyTo(byteData, 14);
				m_nforceMsging.ConvertToBuffer32(m_iPageEnd, out byteTemp);
				byteTemp.CopyTo(byteData, 18);
				m_nforceMsging.ConvertToBuffer32(m_iPageWrap, out byteTemp);
				byteTemp.CopyTo(byteData, 22);

				iLen										+= 22; // payload
			}
			else
				iLen										+= 6; // no payload

			// length													
			UInt32 iTotalLen								= iLen + 2;
			byteData[2]										= (byte)((iTotalLen & 0xFF00) >> 8);
			byteData[3]										= (byte)(iTotalLen & 0xFF);

			// CRC
			ERRORCHECK.cErrorCheck errorChk					= new ERRORCHECK.cErrorCheck();

			// The CRC covers the first iLen bytes, so it includes the sync and length bytes.
			int iCRC										= errorChk.Xmodem_crc((int)iLen, 0xFFFF, byteData);

			byteData[iLen++]								= (byte)((iCRC & 0xFF00) >> 8);
			byteData[iLen++]								= (byte)(iCRC & 0xFF);

			m_nforceMsging.SendNforceCommand(iLen, byteData);

			// wait
			m_waitHandle.Set();
		}

		/// <summary>
		/// Worker loop. It blocks on the wait handle and exits once m_bUnloading is set. Otherwise
		/// it sleeps 2 seconds and checks whether the last command was answered. Each branch sends
		/// again (which sets the handle), sets the handle directly, or resets it, so polling
		/// continues until a final step resets the handle.
		/// </summary>
		private void WaitForResponse(object obj)
		{
			CProtocolFaultLog sPFL							= (CProtocolFaultLog)obj;

			while (true)
			{
				sPFL.m_waitHandle.WaitOne();

				if (this.m_bUnloading == true)
					break;

				Thread.Sleep(2000);
					
				if (!this.m_bResponseReceived && !this.m_bASCIIDownload)
				{
					// contact failed,
					// try options at certain intervals
					if (sPFL.m_iState == STATE.RAISE_BAUD_RATE)
					{
						// Once the count passes MAX_ATTEMPTS (4), the baud change is dropped and
						// the same SendMessage call requests the firmware version at the current
						// rate.
						this.m_iAttempts++;
						if (this.m_iAttempts > MAX_ATTEMPTS)
						{
							this.m_iAttempts						= 0;
							m_iState								= STATE.GET_FW_VERSION;
							m_iCommand								= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FW_VERSION;
						}

						this.SendMessage(m_iCommand);
					}
					else if (
						sPFL.m_iState == STATE.GET_FLASH_INFO ||
						sPFL.m_iState == STATE.GET_FW_VERSION ||
						sPFL.m_iState == STATE.CPU_READ_FLASH_LOG_BACK_END ||
						sPFL.m_iState == STATE.CPU_READ_FLASH_LOG_FRONT_END
						)
					{
						this.m_iAttempts++;

						int iMaxAttempts					= MAX_ATTEMPTS;

						if (sPFL.m_iState == STATE.CPU_READ_FLASH_LOG_BACK_END ||
							sPFL.m_iState == STATE.CPU_READ_FLASH_LOG_FRONT_END)
						{
							// Page reads allow MAX_FLASH_READ_ATTEMPTS (10). If the counter lies
							// in a bad block, each timeout also advances it by pgsPerBlock before
							// resending.
							iMaxAttempts					= MAX_FLASH_READ_ATTEMPTS;

							if (this.CheckBadBlock(m_iPageCounter))
								this.m_iPageCounter			+= (uint)this.m_nforceMsging.Nforce.FlashOrganization.pgsPerBlock;
						}
							

						if (this.m_iAttempts > iMaxAttempts)
						{
							// back-end
							if (this.m_iPageCounter == this.m_iBackEndPageStart)
							{
								// A counter still at the back-end start means no read advanced it.
								// This also holds when GET_FW_VERSION or GET_FLASH_INFO runs out
								// of attempts.
								if (this.m_frmProgress != null)
									this.m_frmProgress.Visible = false;

								if (this.m_bIsEPL)
								{
									// if download date range, start with front-end instead
									if (this.m_iDownloadType == DOWNLOAD_TYPE.DATE_RANGE)
									{
										// reset
										GUI.Form1.MonitorDownload		= 0;
										GUI.Form1.SerialMsgType			= 0;

										m_bIsDoneDownloading			= true;
										m_waitHandle.Reset();
										this.m_bResponseReceived		= true;

										this.Save(m_sSaveFileName);
										System.Windows.Forms.MessageBox.Show("No Date Range feature available.", "Date Range Download", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
									}
									else
									{
										// prompt for EPL percentage
										if (OnPromptEPLPercentage != null)
										{
											m_iState				= STATE.PROMPT_EPL_PERCENTAGE;
											OnPromptEPLPercentage();
										}
										else
										{
											m_iState								= STATE.GET_ASCII;
											m_nforceMsging.SendNforceCommand("GE");
										}
									}
								}
								else
								{
									// For non-EPL logs the download falls back to ASCII. Setting
									// m_bASCIIDownload stops this loop's timeout handling, and
									// OnDownloadASCIIFault is raised.
									System.Threading.Thread.Sleep(1000);
									m_iState					= STATE.GET_ASCII;
									m_bASCIIDownload			= true;

									if (OnDownloadASCIIFault != null)
										OnDownloadASCIIFault();
								}
							}
							// just front-end failed, done with back-end which is most important
							else if (System.Windows.Forms.MessageBox.Show("Download did not complete. Retry starting at next known page?", "Date Range Download", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Retry)
							{
								// Retry skips the failed page and requests the next one with a
								// fresh attempt count. Cancel ends the download and saves what was
								// collected.
								this.m_iAttempts					= 0;
								this.m_iPageCounter++;
								this.SendMessage(m_iCommand);
							}
							else
							{
								this.m_iAttempts					= 0;
								m_bIsDoneDownloading				= true;
								// reset
								GUI.Form1.MonitorDownload			= 0;
								GUI.Form1.SerialMsgType				= 0;
								m_waitHandle.Reset();
								this.m_bResponseReceived			= true;

								this.Save(m_sSaveFileName);
							}
						}
						else
							this.SendMessage(m_iCommand);
					}
					// wait for nForce power-on screen, so this is a state before NONE
					// instead of Success sent after state set,
					// so Success is entered here
					else if (m_iState == STATE.NONE && !this.m_bASCIIDownload)
					{
						m_iState								= STATE.GET_FW_VERSION;
						m_iCommand								= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FW_VERSION;
						this.SendMessage(m_iCommand);
					}
					else if (m_iState == STATE.PAGE_RANGE)
					{
						if (!m_bDateRangeWindow)
						{
							// The test uses <, so timeouts 1 to 9 resend and the tenth ends the
							// download and saves the empty or partial data. Nothing is counted
							// while the date-range window is open.
							this.m_iAttempts++;
							if (m_iAttempts < MAX_DATE_RANGE_ATTEMPTS)
							{
								this.SendMessage(m_iCommand);
							}
							else
							{
								GUI.Form1.MonitorDownload		= 0;
								GUI.Form1.SerialMsgType			= 0;

								m_bIsDoneDownloading			= true;
								m_waitHandle.Reset();
								this.m_bResponseReceived		= true;

								this.Save(m_sSaveFileName);
								System.Windows.Forms.MessageBox.Show("No Date Range feature available.", "Date Range Download", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
							}
						}
					}
					// keep waiting for the response
					else
						sPFL.m_waitHandle.Set();
				}
				else
				{
					// After an answer, or during an ASCII download, the handle is set again, so
					// the loop keeps waking until a final step resets it.
					sPFL.m_waitHandle.Set();
				}
			}
		}

		public void SetFWVersion(string sVal_)
		{
			this.m_sFWVersion								= sVal_;
		}

		public string GetFWVersion()
		{
			return this.m_sFWVersion;
		}

		public int GetAttempts()
		{
			return this.m_iAttempts;
		}

		/// <summary>
		/// Runs on each response. It clears the timeout state, then sends the next command for the
		/// current state and advances. m_iAttempts is cleared both before and after the switch.
		/// </summary>
		public override void HasResponded()
		{
			this.m_bResponseReceived						= true;

			this.m_iAttempts								= 0;

			switch (m_iState)
			{
				case STATE.WAIT_FOR_FS_TO_END:
				{
					if (AutoBaudChecked)
					{
						m_iTargetBaudRate					= 230400;
						m_iState							= STATE.RAISE_BAUD_RATE;
						m_iCommand							= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.RAISE_BAUD_RATE;
						SendMessage(m_iCommand);
					}
					else
					{
						m_iState							= STATE.GET_FW_VERSION;
						m_iCommand							= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FW_VERSION;
						SendMessage(m_iCommand);
					}
						

					break;
				}
				case STATE.RAISE_BAUD_RATE:
				{
					// The local port is closed and reopened at m_iTargetBaudRate up to 3 times.
					// The first open that returns "OK" moves on to GET_FW_VERSION. If none
					// succeeds, the state stays put, and the worker's retry and fallback path
					// takes over.
					string sCOMPort							= this.m_nforceMsging.GetCOMPort();
					string sBaudRate						= this.m_iTargetBaudRate.ToString();

					// it seems reliable only 1/2 the attempts
					for (int ii = 0; ii < 3; ii++)
					{
						m_nforceMsging.ClosePort();

						if (m_nforceMsging.OpenPort(
							sCOMPort,
							sBaudRate) == "OK")
						{
							m_waitHandle.Set();
							m_iState						= STATE.GET_FW_VERSION;
							m_iCommand						= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FW_VERSION;
							SendMessage(m_iCommand);
							break;
						}
					}

					// go to the next step handled by time-out
					if (m_iState == STATE.RAISE_BAUD_RATE)
						this.m_bResponseReceived			= false;
					break;
				}
				case STATE.GET_FW_VERSION:
				{
					this.m_bASCIIDownload					= false;
					m_waitHandle.Set();

					m_iCommand								= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FLASH_LOG_INFO;
					SendMessage(m_iCommand);
					m_iState								= STATE.GET_FLASH_INFO;
					break;
				}
				case STATE.GET_FLASH_INFO:
				{
					m_waitHandle.Set();
					m_bIsDoneDownloading					= false;

					// Date-range downloads first send GET_FLASH_LOG_PAGE with the SetFlashPages
					// values. Full downloads start reading pages at the back-end start.
					if (m_iDownloadType == DOWNLOAD_TYPE.DATE_RANGE)
					{
						m_iState							= STATE.PAGE_RANGE;
						m_iCommand							= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_FLASH_LOG_PAGE;
					}
					else
					{
						m_iCommand							= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_ASCII_LOG;
						m_iPageCounter						= m_iBackEndPageStart;
						m_iState							= STATE.CPU_READ_FLASH_LOG_BACK_END; 
					}

					SendMessage(m_iCommand);
					break;
				}
				case STATE.PAGE_RANGE:
				{
					m_iCommand								= (ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_ASCII_LOG;
					m_iPageCounter							= m_iBackEndPageStart;
					m_iState								= STATE.CPU_READ_FLASH_LOG_BACK_END; 

					SendMessage(m_iCommand);
					break;
				}
				case STATE.CPU_READ_FLASH_LOG_BACK_END:
				{
					// Pages are read inclusively: with start 10 and end 12, pages 10, 11 and 12
					// are requested, and the answer for page 12 ends the range. If end is at or
					// below start (as after Init, where both are 0), only the start page is read.
					if (m_iPageCounter >= m_iBackEndPageEnd)
					{
						if (!m_bGetFrontEnd)
						{
							m_bIsDoneDownloading			= true;
							// reset
							GUI.Form1.MonitorDownload		= 0;
							GUI.Form1.SerialMsgType			= 0;
							m_waitHandle.Reset();
							Save(m_sSaveFileName);
						}
						else
						{
							// The same GET_ASCII_LOG command continues from the front-end start;
							// the state changes after the send.
							m_waitHandle.Set();
							m_iPageCounter					= m_iFrontEndPageStart;
							SendMessage(m_iCommand);
							m_iState						= STATE.CPU_READ_FLASH_LOG_FRONT_END; 
						}
					}
					else
					{
						m_waitHandle.Set();
						m_iPageCounter++;
						SendMessage(m_iCommand);
					}

					break;
				}
				case STATE.CPU_READ_FLASH_LOG_FRONT_END:
				{
					if (m_iPageCounter >= m_iFrontEndPageEnd)
					{
						m_bIsDoneDownloading				= true;
						// reset
						GUI.Form1.MonitorDownload			= 0;
						GUI.Form1.SerialMsgType				= 0;
						m_waitHandle.Reset();
						Save(m_sSaveFileName);
					}
					else
					{
						m_waitHandle.Set();
						m_iPageCounter++;
						SendMessage(m_iCommand);
					}

					break;
				}
				case STATE.PROMPT_EPL_PERCENTAGE:
				{
					// The handle is reset so the worker stops retrying. m_bResponseReceived is
					// false while the "GE" text command is answered.
					m_waitHandle.Reset();
					m_bResponseReceived					= false;

					m_iState							= STATE.GET_ASCII;
					Thread.Sleep(2500); // give FW enough time to compile the fault log info as if it were going to download #ASCII
					m_nforceMsging.SendNforceCommand("GE");
					break;
				}
				case STATE.GET_ASCII:
				{
					// Final step: the download is marked complete and the state returns to NONE.
					// Save is not called in this branch.
					m_waitHandle.Reset();
					m_bIsDoneDownloading					= true;
					// reset
					GUI.Form1.MonitorDownload				= 0;
					GUI.Form1.SerialMsgType					= 0;
					// last step completed
					m_iState								= STATE.NONE;
					break;
				}
				default:
				{
					m_waitHandle.Reset();
					break;
				}
			}

			this.m_iAttempts = 0;
		}

		public bool IsDoneDownloading()
		{
			return m_bIsDoneDownloading;
		}

		public override void End()
		{
			this.m_iAttempts								= 0;
			// unchecked turns -1 into 0xFFFF (65535).
			this.m_iCommand									= unchecked((ushort)-1);
			m_bIsDoneDownloading							= true;
			this.m_bResponseReceived						= true;
			// reset
			GUI.Form1.MonitorDownload						= 0;
			GUI.Form1.SerialMsgType							= 0;
			m_waitHandle.Reset();
		}

		public void SetASCIIVersion()
		{
			// While this is true, WaitForResponse skips all timeout handling, because its first
			// test requires !m_bASCIIDownload.
			m_bASCIIDownload								= true;
			m_iCommand										= unchecked((ushort)-1);
		}

		public bool IsASCIIDownload()
		{
			return m_bASCIIDownload;
		}

		public void SetDateRangeWindow(bool bVal_)
		{
			// While this is true, PAGE_RANGE timeouts are neither resent nor counted.
			this.m_bDateRangeWindow							= bVal_;
		}
	}
}
