// Stand-in for the LabSat device, which can't be had here: a plain telnet server that answers
// each command line as the device's telnet interface does, so the API can be run and tested.
namespace Stubs
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Listens on 127.0.0.1 and serves each connection on its own thread. The last line accepted
    /// for each command word is kept across connections and returned by "WORD:?".
    /// </summary>
    public class LabSatDevice
    {
        private const string Prompt = "\x1b[0;32mLABSAT_V3 >\x1b[0m ";
        private static readonly string[] CommandWords = { "TYPE", "FIND", "MON", "PLAY", "REC", "ATTN", "CONF", "MEDIA", "MUTE", "NOISE" };

        private readonly ConcurrentDictionary<string, string> lastAccepted = new ConcurrentDictionary<string, string>();
        private TcpListener listener;

        /// <summary>
        /// Starts listening on 127.0.0.1 at the given port.
        /// </summary>
        public void Start(int port = 23)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.listener.Start();
            new Thread(this.Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening.
        /// </summary>
        public void Stop()
        {
            this.listener.Stop();
        }

        /// <summary>
        /// Answers one command line, as the device would, without the prompt.
        /// </summary>
        private string Answer(string line)
        {
            string word = line.Split(':')[0].Trim().ToUpperInvariant();
            string value = line.Length > word.Length ? line.Substring(word.Length + 1) : string.Empty;
            if (Array.IndexOf(CommandWords, word) < 0)
            {
                return "ERROR: Bad Command Or File Name";
            }

            if (value == "?")
            {
                return this.lastAccepted.TryGetValue(word, out string last) ? last : word + ":IDLE";
            }

            if (word == "TYPE")
            {
                return "TYPE:LABSAT_V3 device stand-in";
            }

            if (word == "NOISE" && int.TryParse(value.Split(',')[0], out int level) && level > 63)
            {
                return "ERROR: value out of range";
            }

            this.lastAccepted[word] = line;
            return "OK:" + line;
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = this.listener.AcceptTcpClient();
                    new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    // Offers to echo, as a telnet server does; the client is expected to refuse.
                    this.Send(stream, "\xff\xfb\x01LabSat device stand-in\r\n" + Prompt);
                    StringBuilder line = new StringBuilder();
                    int b;
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        if (b == 255)
                        {
                            // Skips a telnet command and its option byte.
                            stream.ReadByte();
                            stream.ReadByte();
                        }
                        else if (b == '\r' || b == '\n')
                        {
                            if (line.Length > 0)
                            {
                                this.Send(stream, this.Answer(line.ToString()) + "\r\n" + Prompt);
                                line.Clear();
                            }
                        }
                        else
                        {
                            line.Append((char)b);
                        }
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        private void Send(NetworkStream stream, string text)
        {
            byte[] data = Encoding.Latin1.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Runs the stand-in by hand; an optional argument picks the port (23 by default).
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 23;
            new LabSatDevice().Start(port);
            Console.WriteLine("LabSat device stand-in listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
