namespace Melmevo.Telnet
{
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Text;
    using Melmevo.LabSatAPI;

    /// <summary>
    /// A plain telnet client over TCP, which refuses every option the peer asks for.
    /// </summary>
    public class TelnetConnection
    {
        private const byte Iac = 255;
        private const byte Will = 251;
        private const byte Wont = 252;
        private const byte Do = 253;
        private const byte Dont = 254;

        /// <summary>
        /// How long a read waits for the first data to arrive.
        /// </summary>
        private const int ReadWaitMicroseconds = 100000;

        private TcpClient tcpClient;

        /// <summary>
        /// Initialises a new instance of the TelnetConnection class, and opens the TCP connection.
        /// A failure to connect throws.
        /// </summary>
        /// <param name="hostNameOrAddress">The host name or IP address to connect to.</param>
        /// <param name="port">The TCP port.</param>
        public TelnetConnection(string hostNameOrAddress, int port)
        {
            this.tcpClient = new TcpClient(hostNameOrAddress, port);
        }

        /// <summary>
        /// Gets whether the connection is open.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this.tcpClient.Connected;
            }
        }

        /// <summary>
        /// Sends the text as it is.
        /// </summary>
        /// <param name="text">The text to send.</param>
        public void Write(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            this.tcpClient.GetStream().Write(data, 0, data.Length);
        }

        /// <summary>
        /// Returns the text that has arrived, waiting up to about 100 ms when none has. An empty
        /// string means nothing arrived. Option requests are answered and left out of the text.
        /// </summary>
        /// <returns>The text received.</returns>
        public string Read()
        {
            Socket socket = this.tcpClient.Client;
            if (socket.Available == 0 && !socket.Poll(ReadWaitMicroseconds, SelectMode.SelectRead))
            {
                return string.Empty;
            }

            StringBuilder text = new StringBuilder();
            List<byte> reply = new List<byte>();
            while (socket.Available > 0)
            {
                byte[] data = new byte[socket.Available];
                int count = socket.Receive(data);
                for (int i = 0; i < count; i++)
                {
                    if (data[i] != Iac || i + 1 >= count)
                    {
                        text.Append((char)data[i]);
                    }
                    else if (data[i + 1] == Iac)
                    {
                        text.Append((char)Iac);
                        i++;
                    }
                    else if (data[i + 1] >= Will && i + 2 < count)
                    {
                        // DO is answered with WONT and WILL with DONT; WONT and DONT need no answer.
                        if (data[i + 1] == Do || data[i + 1] == Will)
                        {
                            reply.AddRange(new byte[] { Iac, data[i + 1] == Do ? Wont : Dont, data[i + 2] });
                        }

                        i += 2;
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            if (reply.Count > 0)
            {
                this.tcpClient.GetStream().Write(reply.ToArray(), 0, reply.Count);
            }

            return text.ToString();
        }

        /// <summary>
        /// Reads as Read does, without the ANSI colour sequences and the device's prompt.
        /// </summary>
        /// <returns>The text received.</returns>
        public string ReadAndRemoveFormatting()
        {
            return this.Read().RemoveTelnetFormatting();
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Disconnect()
        {
            this.tcpClient.Close();
        }
    }
}
