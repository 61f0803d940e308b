/*
 * Saves the device's setup and statistics in three steps: setup to flash, stats to flash, then
 * store to EEPROM. Each step is sent only after HasResponded reports the previous one answered. A
 * worker thread, started in the constructor, waits 5 seconds after each send while the shared wait
 * handle is set. It resends unanswered flash steps up to MAX_ATTEMPTS times, then raises
 * OnFailedSaveSetupStats and enters SAVE_FAILED. The EEPROM step is resent until it is answered.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace NALYSIS.ProtocolLayer
{
	public class CProtocolNForceSetupStats : CProtocolBase
	{
		public enum STATE
		{
			NONE,
			SAVE_SETUP_TO_FLASH,
			SAVE_STATS_TO_FLASH,
			SAVE_TO_EEPROM_STATUS,
			SAVE_FAILED
		};

		/// <summary>
		/// These are resends for each flash step. The EEPROM status step has no limit.
		/// </summary>
		private const int MAX_ATTEMPTS = 5;

		private STATE m_iState;
		private bool m_bIsNewMethod;

		public delegate void dgFailedSaveSetupStatsEventRaiser();
		public event dgFailedSaveSetupStatsEventRaiser OnFailedSaveSetupStats;

		public CProtocolNForceSetupStats()
		{
			m_bIsNewMethod = false;
			m_iAttempts = 0;
			m_bResponseReceived = true;

			m_thread = new Thread(new ParameterizedThreadStart(WaitForResponse));
			m_thread.Start(this);
		}
		public override void Start()
		{
			m_iState = STATE.SAVE_SETUP_TO_FLASH;
			SendMessage();
		}

		public override void End()
		{
			m_bResponseReceived = true;
			m_iState = STATE.NONE;
			m_waitHandle.Reset();
		}

		public void SetNewMethod(bool bVal_)
		{
			m_bIsNewMethod = bVal_;
		}
		public override void SendMessage()
		{
			byte[] byteData = new byte[1056];
			byte[] byteTemp = new byte[4];

			this.m_bResponseReceived = false;

			UInt32 iLen = 4;
			byteData[0] = 16;	// sync
			byteData[1] = 2;	// sync
			// SAVE_TO_EEPROM_STATUS sends only the command, with no payload.
			if (m_iState == STATE.SAVE_SETUP_TO_FLASH)
				m_nforceMsging.ConvertToBuffer16((ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.SAVE_SYSTEM_PARAMETERS_TO_FLASH, out byteTemp);
			else if (m_iState == STATE.SAVE_STATS_TO_FLASH)
				m_nforceMsging.ConvertToBuffer16((ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.SAVE_SYSTEM_STATS_TO_FLASH, out byteTemp);
			else if (m_iState == STATE.SAVE_TO_EEPROM_STATUS)
				m_nforceMsging.ConvertToBuffer16((ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.STORE_SETTINGS_TO_EEPROM, out byteTemp);
			byteTemp.CopyTo(byteData, 4);
			iLen = 6;

			// m_bIsNewMethod chooses between the current struct and the V0 struct, and that
			// struct's size in bytes is copied from m_nforceMsging.Payload after the command. The
			// length field is 6 + payload + 2; for example, a 100-byte payload gives 108.
			if (m_iState == STATE.SAVE_SETUP_TO_FLASH)
			{
				if (m_bIsNewMethod)
				{
					for (int jj = 0; jj < (System.Runtime.InteropServices.Marshal.SizeOf(typeof(NforceMsging.cNforceMsging.SYSTEM_PARAMETERS))); jj++)
						byteData[iLen++] = m_nforceMsging.Payload[jj];
				}
				else
				{
					for (int kk = 0; kk < (System.Runtime.InteropServices.Marshal.SizeOf(typeof(NforceMsging.cNforceMsging.SYSTEM_PARAMETERS_V0))); kk++)
						byteData[iLen++] = m_nforceMsging.Payload[kk];
				}
			}
			else if (m_iState == STATE.SAVE_STATS_TO_FLASH)
			{
				if (m_bIsNewMethod)
				{
					for (int mm = 0; mm < (System.Runtime.InteropServices.Marshal.SizeOf(typeof(NforceMsging.cNforceMsging.SYSTEM_STATS))); mm++)
						byteData[iLen++] = m_nforceMsging.Payload[mm];
				}
				else
				{
					for (int nn = 0; nn < (System.Runtime.InteropServices.Marshal.SizeOf(typeof(NforceMsging.cNforceMsging.SYSTEM_STATS_V0))); nn++)
						byteData[iLen++] = m_nforceMsging.Payload[nn];
				}
			}

			// length													
			UInt32 iTotalLen = iLen + 2;
			byteData[2] = (byte)((iTotalLen & 0xFF00) >> 8);
			byteData[3] = (byte)(iTotalLen & 0xFF);

			// CRC
			ERRORCHECK.cErrorCheck errorChk = new ERRORCHECK.cErrorCheck();

			int iCRC = errorChk.Xmodem_crc((int)iLen, 0xFFFF, byteData);

			byteData[iLen++] = (byte)((iCRC & 0xFF00) >> 8);
			byteData[iLen++] = (byte)(iCRC & 0xFF);

			m_nforceMsging.SendNforceCommand(iLen, byteData);

			m_waitHandle.Set();
		}

		private void WaitForResponse(object obj)
		{
			CProtocolNForceSetupStats sPSS = (CProtocolNForceSetupStats)obj;

			while (true)
			{
				sPSS.m_waitHandle.WaitOne();

				if (sPSS.m_bUnloading == true)
					break;

				// wait for responses a long time until complete
				if (sPSS.m_iState == CProtocolNForceSetupStats.STATE.SAVE_TO_EEPROM_STATUS)
				{
					// The status command is resent after each 5-second wait with no attempt limit,
					// until a response resets the handle.
					if (!sPSS.m_bResponseReceived)
					{
						System.Threading.Thread.Sleep(5000);
						if (!sPSS.m_bResponseReceived)
							this.SendMessage();
					}
					else
						m_waitHandle.Reset();
				}
				// wait for the nForce EEPROM to update
				else if (sPSS.m_iState == CProtocolNForceSetupStats.STATE.NONE)
					m_waitHandle.Reset();
				// give a lengthy time for EEPROM updates
				else
				{
					System.Threading.Thread.Sleep(5000);

					// Up to MAX_ATTEMPTS (5) resends, 5 seconds apart. After that the failure
					// event fires and the step ends in SAVE_FAILED, which a later response turns
					// into NONE.
					if (!sPSS.m_bResponseReceived && sPSS.m_iAttempts < MAX_ATTEMPTS)
					{
						sPSS.m_iAttempts++;
						this.SendMessage();
					}
					else if (!sPSS.m_bResponseReceived)
					{
						if (this.OnFailedSaveSetupStats != null)
							this.OnFailedSaveSetupStats();
						sPSS.m_iState = CProtocolNForceSetupStats.STATE.SAVE_FAILED;
						sPSS.m_iAttempts = 0;

						m_waitHandle.Reset();
					}
				}
			}
		}

		public STATE GetState()
		{
			return this.m_iState;
		}

		public override void HasResponded()
		{
			this.m_bResponseReceived = true;
			this.m_iAttempts = 0;
			// The reset comes first. SendMessage for the next step sets the handle again, so
			// polling continues only while a step is waiting for its answer.
			m_waitHandle.Reset();

			if (m_iState == STATE.SAVE_SETUP_TO_FLASH)
			{
				m_iState = STATE.SAVE_STATS_TO_FLASH;
				SendMessage();
			}
			else if (m_iState == STATE.SAVE_STATS_TO_FLASH)
			{
				m_iState = STATE.SAVE_TO_EEPROM_STATUS;
				SendMessage();
			}
			else if (m_iState == STATE.SAVE_FAILED)
				m_iState = STATE.NONE;
			else if (m_iState == STATE.SAVE_TO_EEPROM_STATUS)
				m_iState = STATE.NONE;
		}
	}
}
