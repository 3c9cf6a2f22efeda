// The analyzer stand-in: replaces the analyzer software's SCPI socket server (127.0.0.1 only).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace VnaStandIn
{
    public static class SocketServer
    {
        private static bool started;

        // Started once, with the first automation object; a port in use leaves it without a listener.
        public static void Start()
        {
            TcpListener listener;
            lock (Analyzer.Lock)
            {
                if (started)
                {
                    return;
                }
                started = true;
            }
            string port = Environment.GetEnvironmentVariable("VNA_STANDIN_PORT");
            try
            {
                listener = new TcpListener(IPAddress.Loopback, string.IsNullOrEmpty(port) ? 5025 : int.Parse(port));
                listener.Start();
            }
            catch (SocketException)
            {
                return;
            }
            Background(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Background(() => Serve(client));
                }
            });
        }

        private static void Background(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        // Newline-ended commands: setup commands change the shared analyzer, *IDN? is answered.
        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var reader = new StreamReader(client.GetStream()))
                using (var writer = new StreamWriter(client.GetStream()))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string answer = null;
                        if (line.Trim().Length > 0)
                        {
                            Analyzer.Command(line.Trim(), () => answer = Apply(line));
                        }
                        if (answer != null)
                        {
                            writer.Write(answer + "\n");
                            writer.Flush();
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        // A command that does not parse is ignored, as the socket has no one to tell.
        private static string Apply(string line)
        {
            try
            {
                return Analyzer.Apply(line);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
