/*
 * Polls the device once a second with GET_SYSTEM_PARAMETERS_STATUS requests on a worker thread.
 * Init starts that thread and resets the shared wait handle; Start sends the first request; and
 * each SendMessage sets the handle, so the thread keeps resending every 1000 ms. Stop sets
 * m_bStopRequesting and resets the handle, which ends the series.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace NALYSIS.ProtocolLayer
{
	internal class CProtocolActuatorRealTime : CProtocolBase
	{
		private const int MAX_ATTEMPTS = 8;

		private const int REQUEST_TIME_INTERVAL = 1000;

		private bool m_bStopRequesting;

		public void Init()
		{
			m_thread = new Thread(new ParameterizedThreadStart(WaitForResponse));
			m_thread.Start(this);
			m_waitHandle.Reset();
		}

		public override void Start()
		{
			m_bResponseReceived = false;
			m_iAttempts = 0;
			m_bStopRequesting = false;
			SendMessage();
		}

		public void Stop()
		{
			m_bResponseReceived = true;
			m_bStopRequesting = true;
			m_waitHandle.Reset();
		}

		private void WaitForResponse(object obj)
		{
			CProtocolActuatorRealTime sPRT = (CProtocolActuatorRealTime)obj;

			while (true)
			{
				sPRT.m_waitHandle.WaitOne();

				if (this.m_bUnloading == true)
					break;

				Thread.Sleep(REQUEST_TIME_INTERVAL);

				// normal series
				if (!m_bStopRequesting)
				{
					sPRT.SendMessage();
				}
			}
		}

		public override void HasResponded()
		{
			this.m_bResponseReceived = true;
			this.m_iAttempts = 0;

			if (m_bStopRequesting)
			{
				m_waitHandle.Reset();
				this.m_bResponseReceived = false;
			}
		}

		public override void SendMessage()
		{
			// The frame is 8 bytes: sync bytes 16 and 2, a big-endian length of 8 (iLen 6 plus 2
			// CRC bytes), the command at offset 4, then the CRC over the first 6 bytes, high byte
			// first.
			byte[] byteData = new byte[1056];
			byte[] byteTemp = new byte[4];

			this.m_bResponseReceived = false;

			UInt32 iLen = 4;
			byteData[0] = 16;	// sync
			byteData[1] = 2;	// sync
			m_nforceMsging.ConvertToBuffer16((ushort)NforceMsging.cNforceMsging.DIAG_PROT_CMD.GET_SYSTEM_PARAMETERS_STATUS, out byteTemp);
			byteTemp.CopyTo(byteData, 4);
			iLen = 6;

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

			// Leaving the handle set makes WaitForResponse send again after its 1-second sleep.
			m_waitHandle.Set();
		}
	}
}
