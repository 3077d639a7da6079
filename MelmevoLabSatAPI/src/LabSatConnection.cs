using NLog;
using Melmevo.Telnet;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    /// Handles telnet connection
    /// </summary>
    /// <remarks>
    /// It might be a lot simpler just to pass the commands through some sort of command queue.
    /// But for simplicity, we'll just run commands synchronously
    /// </remarks>
    public class LabSatConnection
    {
        /// <summary>
        /// Allows us to log to a file - currently the file is static
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger("LabSatAPI");

        /// <summary>
        /// This is the standard telnet port, used by both Connect overloads.
        /// </summary>
        private const int TelnetPort = 23;

        /// <summary>
        /// Underlying telnet connection
        /// </summary>
        public TelnetConnection TelnetConnection { get; set; }

        /// <summary>
        /// Whether connection was successful
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public LabSatConnection()
        {
        }

        /// <summary>
        /// Initiates a connection to a LabSAT using a given version and model number
        /// </summary>
        /// <param name="labsatVersion"></param>
        /// <param name="modelNumber"></param>
        public void Connect(int labsatVersion, string modelNumber)
        {
            // The device is addressed by host name built from version and model number. For
            // example, version 3 and model "123" give "LabSatV3_123".
            string name = "LabSatV" + labsatVersion + "_" + modelNumber;

            // An earlier connection is closed before it is replaced.
            Disconnect();
            TelnetConnection = new TelnetConnection(name, TelnetPort);

            IsConnected = TelnetConnection.IsConnected;

            if(IsConnected && LabSatAPISettings.GetLabSatAPISettings().OutputDebugInformation)
            {
                Console.WriteLine(name + " connected");
                Trace.WriteLine(name + " connected");
                logger.Info(name + " connected");
            }
        }

        /// <summary>
        /// Initiates a connection to a LabSAT using an IP Address
        /// </summary>
        /// <param name="labSatIpAddress">IP Address of the LabSAT</param>
        public void Connect(string labSatIpAddress)
        {
            // A string that does not parse as an IP address leaves TelnetConnection and
            // IsConnected untouched from any earlier connection.
            if(IPAddress.TryParse(labSatIpAddress, out IPAddress addr))
            {
                Disconnect();
                TelnetConnection = new TelnetConnection(labSatIpAddress, TelnetPort);

                IsConnected = TelnetConnection.IsConnected;

                if(IsConnected == true && LabSatAPISettings.GetLabSatAPISettings().OutputDebugInformation)
                {
                    Console.WriteLine(labSatIpAddress + " connected");
                    Trace.WriteLine(labSatIpAddress + " connected");
                    logger.Info(labSatIpAddress + " connected");
                }
            }

            else
            {
                if(LabSatAPISettings.GetLabSatAPISettings().OutputDebugInformation)
                {
                    Console.WriteLine(labSatIpAddress + "is not a valid IP address");
                    Trace.WriteLine(labSatIpAddress + "is not a valid IP address");
                    logger.Info(labSatIpAddress + "is not a valid IP address");
                }
            }
        }

        /// <summary>
        /// Close the telnet connection
        /// </summary>
        public void Disconnect()
        {
            if(TelnetConnection != null)
            {
                TelnetConnection.Disconnect();
                IsConnected = false;

                if(LabSatAPISettings.GetLabSatAPISettings().OutputDebugInformation)
                {
                    Console.WriteLine("Disconnecting; Connected = " + TelnetConnection.IsConnected);
                    Trace.WriteLine("Disconnecting; Connected = " + TelnetConnection.IsConnected);
                    logger.Info("Disconnecting; Connected = " + TelnetConnection.IsConnected);
                }
            }
        }

        /// <summary>
        /// Send a command and wait for a response
        /// 
        /// Returns the first line or two of text - this is mainly to confirm that Labsat has responded ok and had updated whatever settings ot needed to.
        /// Most useful for low Baud Rate connections
        /// </summary>
        /// <param name="command"></param>
        /// <param name="minResponseWaitMs"></param>
        /// <returns></returns>
        public string SendCommand(string command, int minResponseWaitMs = 100)
        {
            /**
             * Wait for start of response
             * After receiving some of the response, keep reading until nothing more arrives
             */

            int maxResponseWaitMs = 2000;

            if(LabSatAPISettings.GetLabSatAPISettings().OutputDebugInformation)
            {
                Console.WriteLine("Sending Command:");
                Console.WriteLine(command);
            }

            // This throws if neither Connect overload has created TelnetConnection.
            TelnetConnection.Write(command);

            string response = "";
            string receivedText = "";
            bool receivedCharacters = false;

            Stopwatch timer = new Stopwatch();
            timer.Start();


            // Keep reading until something has arrived, then until a read comes back blank, and at
            // least until minResponseWaitMs has passed. The loop stops at maxResponseWaitMs
            // whatever else holds, so a silent device returns an empty string after about 2000 ms.
            while((!receivedCharacters || !string.IsNullOrWhiteSpace(receivedText) || timer.ElapsedMilliseconds < minResponseWaitMs) && timer.ElapsedMilliseconds < maxResponseWaitMs)
            {
                receivedText = TelnetConnection.ReadAndRemoveFormatting();

                // This latches on the first non-empty read, so later blank reads end the loop
                // instead of restarting the wait for a reply.
                if (!receivedCharacters)
                    receivedCharacters = receivedText != "";

                // Each read's text is appended in arrival order, so the result holds the whole
                // reply and not only the last chunk.
                response += receivedText;
            }

            // Whitespace-only replies are not logged but are still returned unchanged.
            if(!string.IsNullOrWhiteSpace(response))
            {
                if(LabSatAPISettings.GetLabSatAPISettings().OutputDebugInformation)
                {
                    Console.WriteLine(response);
                    Trace.WriteLine(response);
                    logger.Info(command + Environment.NewLine + response);
                }
            }

            return response;
        }
    }
}
