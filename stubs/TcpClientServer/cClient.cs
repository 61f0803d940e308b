// Stand-in for the TcpClientServer library's cClient: a plain TCP client over System.Net.Sockets.
using System;
using System.Net.Sockets;
using System.Text;

namespace TcpClientServer
{
    public class cClient
    {
        private Socket m_Socket;
        // size open; a reply of the licence/radio servers is one short line
        private byte[] m_RxBuffer = new byte[1024];
        private int m_iRxCount = 0;

        // Connects and returns the server's first reply line; on failure the error text.
        public string StartClient(string host, int port)
        {
            try
            {
                m_Socket = new TcpClient(host, port).Client;
                StringBuilder reply = new StringBuilder();
                int n;
                while ((n = m_Socket.Receive(m_RxBuffer)) > 0)
                {
                    reply.Append(Encoding.ASCII.GetString(m_RxBuffer, 0, n));
                    if (reply.ToString().IndexOf('\n') != -1) break;
                }
                return reply.ToString().TrimEnd('\r', '\n');
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public void SocketSend(byte[] data)
        {
            m_Socket.Send(data);
        }

        // Waits for one reply and keeps it in the receive buffer.
        public void SocketReceive()
        {
            m_iRxCount = m_Socket.Receive(m_RxBuffer);
        }
    }
}
