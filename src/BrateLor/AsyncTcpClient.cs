/*
 * Connect opens the socket and starts a chain of asynchronous reads, where each callback starts
 * the next read until the peer closes or the client is closed. Received bytes build up in
 * receivedText, which is cut at each newline so every complete line reaches
 * ProcessReceivedDataCallback while a partial line waits for more data. SendData and Disconnect
 * use the client and stream that Connect creates, so Connect must run first.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BrateLor
{
    /// <summary>
    /// A client for the analyzer software's SCPI socket. Commands are sent one a line; replies are
    /// read asynchronously and raised a line at a time on a worker thread.
    /// </summary>
    public class AsyncTcpClient
    {
        public delegate void CallbackEventHandler(string s);
        public event CallbackEventHandler ProcessReceivedDataCallback;

        public bool connected;

        private TcpClient tcpClient;
        private NetworkStream stream;
        private readonly byte[] receiveBuffer = new byte[4096];
        /// <summary>
        /// Holds the text after the last newline between reads; for example, receiving "A\nB"
        /// raises "A" and keeps "B".
        /// </summary>
        private string receivedText = "";

        public void Connect(string ip, int port)
        {
            tcpClient = new TcpClient();
            tcpClient.Connect(IPAddress.Parse(ip), port);
            stream = tcpClient.GetStream();
            connected = true;
            stream.BeginRead(receiveBuffer, 0, receiveBuffer.Length, receiveCallback, null);
        }

        public void SendData(string s)
        {
            byte[] data = Encoding.ASCII.GetBytes(s + "\n");
            stream.Write(data, 0, data.Length);
        }

        public void Disconnect()
        {
            connected = false;
            tcpClient.Close();
        }

        private void receiveCallback(IAsyncResult result)
        {
            try
            {
                int count = stream.EndRead(result);
                // Zero bytes means the peer closed the connection, so no further read is started,
                // and connected stays true.
                if (count == 0)
                {
                    return;
                }

                receivedText += Encoding.ASCII.GetString(receiveBuffer, 0, count);
                int newLineIndex;
                while ((newLineIndex = receivedText.IndexOf('\n')) >= 0)
                {
                    // A CRLF ending becomes the bare line because the trailing carriage return is
                    // trimmed.
                    string line = receivedText.Substring(0, newLineIndex).TrimEnd('\r');
                    receivedText = receivedText.Substring(newLineIndex + 1);
                    ProcessReceivedDataCallback?.Invoke(line);
                }
                stream.BeginRead(receiveBuffer, 0, receiveBuffer.Length, receiveCallback, null);
            }
            catch (ObjectDisposedException)
            {
                // Disconnected while a read was pending.
            }
            catch (IOException)
            {
                // Disconnected while a read was pending.
            }
        }
    }
}
