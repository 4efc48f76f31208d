// Stand-in for the vision program's socket to the handler (SynServerComm): it really listens on 127.0.0.1 at the
// port the module gives, takes one handler connection (SocketVision3), sends the module's messages to it, and logs
// what the handler sends (the program's own command parsing is not here).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VisionCommon
{
    public class SynServerComm
    {
        private TcpListener m_listener;

        /// <summary>The port to listen on, as text.</summary>
        public string portStr = "";

        /// <summary>The connected handler, or null until it connects.</summary>
        public Socket SocketVision3;

        public void StartListen()
        {
            CloseSockets();
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(portStr));
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                // Another program holds the port: the module runs on without a handler.
                SMMain.SendStatusMsg("SynServerComm: cannot listen on port " + portStr + " : " + ex.Message);
                return;
            }
            m_listener = listener;
            var thread = new Thread(() => Accept(listener)) { IsBackground = true, Name = "SynServerComm " + portStr };
            thread.Start();
        }

        private void Accept(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    Socket socket = listener.AcceptSocket();
                    SocketVision3 = socket;
                    var buffer = new byte[1024];
                    int count;
                    while ((count = socket.Receive(buffer)) > 0)
                        SMMain.SendDebugMsg("Handler : " + Encoding.ASCII.GetString(buffer, 0, count));
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        public void SendMsg(string message, Socket socket)
        {
            if (socket == null || !socket.Connected)
            {
                SMMain.SendDebugMsg("SynServerComm: no handler connected, not sent : " + message);
                return;
            }
            try
            {
                socket.Send(Encoding.ASCII.GetBytes(message));
            }
            catch (SocketException ex)
            {
                SMMain.SendDebugMsg("SynServerComm: send failed : " + ex.Message);
            }
        }

        public void CloseSockets()
        {
            if (SocketVision3 != null) SocketVision3.Close();
            SocketVision3 = null;
            if (m_listener != null) m_listener.Stop();
            m_listener = null;
        }
    }
}
