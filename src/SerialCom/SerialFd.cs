using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace SerialCom
{
    /// <summary>
    /// Port index of the SerialFd calls. The program drives one port at a time.
    /// </summary>
    public enum CPort
    {
        COM1 = 0
    }

    /// <summary>
    /// Bus a port is opened on; SBUS is the plain serial bus of the units.
    /// </summary>
    public enum CSERIAL_BUS
    {
        SBUS = 0
    }

    /// <summary>
    /// The serial link to the units: 8 data bits, no parity, 1 stop bit, no handshake. A reader
    /// thread buffers the received bytes and sets the handle given to SetComPortHandler whenever
    /// bytes arrive; ReceiveMessage then hands them over one frame at a time.
    /// </summary>
    public class SerialFd
    {
        private const byte DLE = 0x10;
        private const byte STX = 0x02;
        // Smallest frame: DLE, STX, length, id and CRC.
        private const int MIN_FRAME_SIZE = 8;
        // How often the reader thread looks for a close while the line is quiet.
        private const int READ_POLL_MS = 100;

        private SerialPort m_Port;
        private Thread m_RxThread;
        private volatile bool m_bStopRx;
        private EventWaitHandle m_ewhRxMsg;
        private List<byte> m_lstRx = new List<byte>();
        private object m_oRxLock = new object();

        public void SetComPortHandler(ref EventWaitHandle ewhRxMsg)
        {
            m_ewhRxMsg = ewhRxMsg;
        }

        /// <summary>
        /// Closes any open port first, then opens portName. Returns "OK", or the error text; a
        /// port that exists but is held by another program gives "Access to the port ...".
        /// </summary>
        public string OpenPort(int bus, int baudRate, string portName)
        {
            ClosePort((int)CPort.COM1);
            SerialPort port;
            try
            {
                port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
                port.Handshake = Handshake.None;
                port.ReadTimeout = READ_POLL_MS;
                port.Open();
            }
            catch (Exception e)
            {
                return e.Message;
            }
            m_Port = port;
            m_bStopRx = false;
            m_RxThread = new Thread(new ParameterizedThreadStart(RxThread));
            m_RxThread.IsBackground = true;
            m_RxThread.Start(port);
            return "OK";
        }

        public void ClosePort(int comPort)
        {
            SerialPort port = m_Port;
            if (port == null)
            {
                return;
            }
            m_Port = null;
            m_bStopRx = true;
            m_RxThread.Join();
            port.Close();
            lock (m_oRxLock)
            {
                m_lstRx.Clear();
            }
        }

        public bool CheckPort(int comPort)
        {
            SerialPort port = m_Port;
            return (port != null) && port.IsOpen;
        }

        /// <summary>
        /// Writes the first count bytes of data as they are. False when the port is not open or
        /// the write fails.
        /// </summary>
        public bool SendMessage(int comPort, uint count, byte[] data)
        {
            SerialPort port = m_Port;
            if ((port == null) || !port.IsOpen)
            {
                return false;
            }
            try
            {
                port.Write(data, 0, (int)count);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Raw read: waits up to timeout ms for the first byte, then keeps taking bytes until the
        /// line has been quiet for timeout ms or buf is full. Returns the number of bytes.
        /// </summary>
        public uint Read(int comPort, int timeout, byte[] buf)
        {
            lock (m_oRxLock)
            {
                int iCount = 0;
                while ((iCount < buf.Length) && WaitForBytes(iCount + 1, timeout))
                {
                    iCount++;
                }
                return TakeBytes(iCount, buf);
            }
        }

        /// <summary>
        /// Hands over one message from buf[0]: a whole DLE STX frame (its length field counts the
        /// whole frame), or else the unframed bytes (text, single protocol bytes) up to the next
        /// frame start or until the line is quiet for timeout ms. A frame that stops arriving is
        /// handed over as far as it came, so its CRC check fails. Returns 0 when nothing came.
        /// </summary>
        public uint ReceiveMessage(int comPort, int timeout, byte[] buf)
        {
            lock (m_oRxLock)
            {
                if (!WaitForBytes(1, timeout))
                {
                    return 0;
                }
                int iCount = 1;
                if ((m_lstRx[0] == DLE) && WaitForBytes(2, timeout) && (m_lstRx[1] == STX))
                {
                    int iLength = MIN_FRAME_SIZE;
                    if (WaitForBytes(4, timeout))
                    {
                        iLength = Math.Max((m_lstRx[2] << 8) + m_lstRx[3], MIN_FRAME_SIZE);
                    }
                    WaitForBytes(iLength, timeout);
                    iCount = Math.Min(iLength, m_lstRx.Count);
                }
                else
                {
                    while ((iCount < buf.Length) && WaitForBytes(iCount + 1, timeout))
                    {
                        if ((m_lstRx[iCount] == DLE) && WaitForBytes(iCount + 2, timeout) && (m_lstRx[iCount + 1] == STX))
                        {
                            break;
                        }
                        iCount++;
                    }
                }
                return TakeBytes(iCount, buf);
            }
        }

        /// <summary>
        /// Called holding m_oRxLock. True once count bytes are buffered; false when no new byte
        /// has come for timeout ms before that.
        /// </summary>
        private bool WaitForBytes(int count, int timeout)
        {
            while (m_lstRx.Count < count)
            {
                if (!Monitor.Wait(m_oRxLock, timeout))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Called holding m_oRxLock. Removes count bytes from the receive buffer and copies as
        /// many as fit into buf; the rest of buf is cleared, so it holds only what was received.
        /// </summary>
        private uint TakeBytes(int count, byte[] buf)
        {
            int iCopy = Math.Min(count, buf.Length);
            m_lstRx.CopyTo(0, buf, 0, iCopy);
            Array.Clear(buf, iCopy, buf.Length - iCopy);
            m_lstRx.RemoveRange(0, count);
            return (uint)iCopy;
        }

        private void RxThread(object oPort)
        {
            SerialPort port = (SerialPort)oPort;
            byte[] rxBuf = new byte[4096];

            while (!m_bStopRx)
            {
                int iCount = 0;
                try
                {
                    iCount = port.Read(rxBuf, 0, rxBuf.Length);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    // the port is gone; nothing more can arrive on it
                    break;
                }
                bool bWaiting;
                lock (m_oRxLock)
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        m_lstRx.Add(rxBuf[i]);
                    }
                    if (iCount > 0)
                    {
                        Monitor.PulseAll(m_oRxLock);
                    }
                    bWaiting = (m_lstRx.Count > 0);
                }
                // Set again on every poll while bytes wait, in case the handle was reset just
                // after they came.
                if (bWaiting && (m_ewhRxMsg != null))
                {
                    m_ewhRxMsg.Set();
                }
            }
        }
    }
}
