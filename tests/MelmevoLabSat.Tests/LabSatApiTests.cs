namespace MelmevoLabSat.Tests
{
    using System;
    using System.IO;
    using Melmevo.LabSatAPI;
    using NLog;
    using Xunit;

    /// <summary>
    /// Every job of Melmevo.LabSatAPI, run through LabSatApiCom as a COM client does, against the
    /// device stand-in.
    /// </summary>
    [Collection("Device")]
    public class LabSatApiTests
    {
        private readonly LabSatApiCom api = new LabSatApiCom { SerialNumberOrIpAddress = "127.0.0.1" };

        /// <summary>
        /// Runs the command, then checks the lines it sent and that the device accepted each.
        /// </summary>
        internal static void AssertRun(IComBase command, params string[] lines)
        {
            // Run sends the lines, and CommandText keeps each line followed by
            // Environment.NewLine.
            command.Run();
            // Dropping empty entries removes the empty piece left after the last newline. The
            // comparison is exact and in order, so an extra, missing or reordered line fails.
            Assert.Equal(lines, command.CommandText.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            foreach (string line in lines)
            {
                Assert.Contains("OK:" + line + "\r\n", command.OutputText);
            }
        }

        [Fact]
        public void IpAddressReplacesAnEarlierSerialTarget()
        {
            // Setting an IP address after a serial number replaces that target, so FIND reaches
            // 127.0.0.1.
            this.api.Version = 3;
            this.api.SerialNumberOrIpAddress = "123";
            this.api.SerialNumberOrIpAddress = "127.0.0.1";
            AssertRun(this.api.Find.Command, "FIND");
        }

        [Fact]
        public void VersionAndSerialNameTheHost()
        {
            this.api.Version = 3;
            this.api.SerialNumberOrIpAddress = "123";
            Exception exc = Assert.Throws<Exception>(() => this.api.Find.Command.Run());
            // Here the target is a version and serial number, the same case as the wideband test.
            Assert.StartsWith("Failed to connect to LabSatV3_123" + Environment.NewLine, exc.Message);
        }

        [Fact]
        public void Attenuation()
        {
            this.api.Attenuation.Options.AttenuationLevel = 10;
            this.api.Attenuation.Options.ApplyToGps = YesNoNotSet.Yes;
            this.api.Attenuation.Options.ApplyToBeidou = YesNoNotSet.Yes;
            // Each flagged constellation is appended after the level, separated by a comma, GPS
            // before BDS.
            AssertRun(this.api.Attenuation.Command, "ATTN:10,GPS,BDS");
        }

        [Fact]
        public void ConfigConstellation()
        {
            IConfigConstellationCommandComOptions options = this.api.Config.ConfigConstellation.Options;
            options.IsGpsEnabled = YesNoNotSet.Yes;
            options.IsGlonassEnabled = YesNoNotSet.Yes;
            options.IsBeidouEnabled = YesNoNotSet.No;
            // Beidou No leaves BDS out, so only the two enabled constellations are listed.
            AssertRun(this.api.Config.ConfigConstellation.Command, "CONF:CONS:GPS,GLO");
        }

        [Fact]
        public void ConfigPlay()
        {
            this.api.Config.ConfigPlay.Options.Loop = YesNoNotSet.Yes;
            this.api.Config.ConfigPlay.Options.PauseBeforeLoop = 5;
            // The same options give the same two lines as in the wideband library.
            AssertRun(this.api.Config.ConfigPlay.Command, "CONF:PLAY:LOOP:Y", "CONF:PLAY:PAUSE:5");
        }

        [Fact]
        public void ConfigSetupWithATimeTurnsUtcOff()
        {
            IConfigSetupCommandComOptions options = this.api.Config.ConfigSetup.Options;
            options.PowerSavingMode = YesNoNotSet.No;
            options.SetExternalRef = ExternalReferenceCom.OCXO;
            options.UseUtcTime = YesNoNotSet.Yes;
            options.SetDeviceTime = new DateTime(2026, 3, 5, 14, 7, 9);
            options.Channel1DigitalRecordMode = ChannelDigitalRecordModeCom.CAN;
            options.Channel2DigitalRecordMode = ChannelDigitalRecordModeCom.DIG;
            // The time turns UTC to N, and the DIG mode is sent as DIGI. OCXO is sent under EXT in
            // this library.
            AssertRun(this.api.Config.ConfigSetup.Command, "CONF:SETUP:PSAV:N", "CONF:SETUP:EXT:OCXO", "CONF:SETUP:TIME:UTC:N",
                "CONF:SETUP:TIME:MAN:26:3:5:14:07:09", "CONF:SETUP:DIGI:CH1:CAN", "CONF:SETUP:DIGI:CH2:DIGI");

            // Reset drops the time, so it is not sent again.
            options.Reset();
            // After Reset only the options set after it are sent, so the second run sends PSAV
            // alone.
            options.PowerSavingMode = YesNoNotSet.No;
            AssertRun(this.api.Config.ConfigSetup.Command, "CONF:SETUP:PSAV:N");
        }

        [Fact]
        public void ConfigDisplaySendsAFlaggedZero()
        {
            IConfigSetupDisplayCommandComOptions options = this.api.Config.ConfigSetupDisplay.Options;
            options.Contrast = 5;
            options.SetContrast = true;
            options.Brightness = 0;
            options.SetBrightness = true;
            // The Set flags send a brightness of 0 that would otherwise look unset.
            AssertRun(this.api.Config.ConfigSetupDisplay.Command, "CONF:SETUP:DISP:CONT:5", "CONF:SETUP:DISP:BRIG:0");
        }

        [Fact]
        public void ConfigCan()
        {
            IConfigSetupCanCommandComOptions options = this.api.Config.ConfigSetupCan.Options;
            options.RecordingMode = CanRecordingModeCom.FILE;
            options.Channel1SilentRecording = YesNoNotSet.Yes;
            options.Channel2BaudRate = "500000";
            // The recording mode comes first, then each channel's settings, each on its own line.
            AssertRun(this.api.Config.ConfigSetupCan.Command, "CONF:SETUP:CAN:FILE", "CONF:SETUP:CAN:CH1:SILENT:Y", "CONF:SETUP:CAN:CH2:BAUD:500000");
        }

        [Fact]
        public void Find()
        {
            // FIND needs no options.
            AssertRun(this.api.Find.Command, "FIND");
        }

        [Fact]
        public void TypeReturnsTheDeviceIdentity()
        {
            this.api.GetLabSatType.Command.Run();
            Assert.Equal("TYPE" + Environment.NewLine, this.api.GetLabSatType.Command.CommandText);
            Assert.Contains("TYPE:LABSAT_V3 device stand-in", this.api.GetLabSatType.Command.OutputText);
        }

        [Fact]
        public void Media()
        {
            this.api.Media.Options.ChangeMediaTypeTo = MediaTypeCom.USB;
            this.api.Media.Options.ChangeDirectoryUpOneLevel = YesNoNotSet.Yes;
            this.api.Media.Options.ListDirectoriesAndFiles = YesNoNotSet.Yes;
            this.api.Media.Options.DeleteFileWithName = "old.ls3";
            // SELECT is sent before the directory, list and delete lines.
            AssertRun(this.api.Media.Command, "MEDIA:SELECT:USB", "MEDIA:CHDIR:..", "MEDIA:LIST", "MEDIA:DELETE:old.ls3");
        }

        [Fact]
        public void Monitor()
        {
            this.api.Monitor.Options.NmeaEnabled = YesNoNotSet.Yes;
            // NMEA Yes is sent as ON.
            AssertRun(this.api.Monitor.Command, "MON:NMEA:ON");
        }

        [Fact]
        public void Mute()
        {
            this.api.Mute.Options.IsMute = YesNoNotSet.Yes;
            this.api.Mute.Options.ApplyToGlonass = YesNoNotSet.Yes;
            // The mute flag becomes Y and is followed by the chosen constellation.
            AssertRun(this.api.Mute.Command, "MUTE:Y,GLO");
        }

        [Fact]
        public void Noise()
        {
            this.api.Noise.Options.NoiseLevel = 20;
            this.api.Noise.Options.ApplyToGps = YesNoNotSet.Yes;
            AssertRun(this.api.Noise.Command, "NOISE:20,GPS");
        }

        [Fact]
        public void PlayFileThenStop()
        {
            this.api.PlayFile.Options.FileName = "drive1";
            this.api.PlayFile.Options.FromSeconds = 12.5;
            this.api.PlayFile.Options.PlayForSeconds = 60;
            // The start point and length go into a single PLAY:FILE line.
            AssertRun(this.api.PlayFile.Command, "PLAY:FILE:drive1:FROM:12.5:FOR:60");

            this.api.PlayFile.Options.Reset();
            this.api.PlayFile.Options.Stop = YesNoNotSet.Yes;
            // Reset clears the file and times, so only STOP is sent.
            AssertRun(this.api.PlayFile.Command, "PLAY:STOP");
        }

        [Fact]
        public void RecordFileThenStop()
        {
            this.api.RecordFile.Options.FileName = "rec1";
            this.api.RecordFile.Options.RecordForSeconds = 30;
            // The recording length of 30 is sent as FOR:30.
            AssertRun(this.api.RecordFile.Command, "REC:FILE:rec1:FOR:30");

            this.api.RecordFile.Options.Reset();
            this.api.RecordFile.Options.Stop = YesNoNotSet.Yes;
            // After Reset the only option set is Stop, so REC:STOP is sent alone.
            AssertRun(this.api.RecordFile.Command, "REC:STOP");
        }

        [Fact]
        public void QueryStatusReturnsTheLastLineAccepted()
        {
            this.api.Mute.Options.IsMute = YesNoNotSet.No;
            this.api.Mute.Command.Run();
            this.api.Mute.Command.QueryStatus();
            Assert.Equal("MUTE:?" + Environment.NewLine, this.api.Mute.Command.CommandText);
            Assert.Contains("MUTE:N\r\n", this.api.Mute.Command.OutputText);
        }

        [Fact]
        public void LogCommandsOnlyBuildsTheTextWithoutConnecting()
        {
            this.api.SerialNumberOrIpAddress = "127.0.0.2";
            this.api.Monitor.Options.NmeaEnabled = YesNoNotSet.No;
            LabSatAPISettings.SetLabSatAPISettings(logCommandsOnly: true);
            try
            {
                this.api.Monitor.Command.Run();
            }
            finally
            {
                // The settings are restored in finally, so a failed Run cannot leave log-only mode
                // on for later tests.
                LabSatAPISettings.SetLabSatAPISettings();
            }

            Assert.Equal("MON:NMEA:OFF" + Environment.NewLine, this.api.Monitor.Command.CommandText);
            // No connection was made, so no reply was kept and the output text is empty.
            Assert.Equal(string.Empty, this.api.Monitor.Command.OutputText);
        }

        [Fact]
        public void DebugOutputWritesConnectionCommandAndReply()
        {
            // The console is captured to read the debug output and is put back in finally, even if
            // Run throws.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            LabSatAPISettings.SetLabSatAPISettings(outputDebugInformation: true);
            try
            {
                this.api.Find.Command.Run();
            }
            finally
            {
                LabSatAPISettings.SetLabSatAPISettings();
                Console.SetOut(console);
            }

            string text = output.ToString();
            Assert.Contains("127.0.0.1 connected", text);
            // The debug output shows the connection, the command under a "Sending Command:"
            // heading, and the device's reply.
            Assert.Contains("Sending Command:" + Environment.NewLine + "FIND", text);
            Assert.Contains("OK:FIND", text);
        }

        [Fact]
        public void StatusIsQueriedAndLoggedAfterEachCommand()
        {
            // The log file stays from earlier runs, so a unique file name makes the later search
            // match only this run's entry.
            string file = Guid.NewGuid().ToString("N");
            this.api.RecordFile.Options.FileName = file;
            LabSatAPISettings.SetLabSatAPISettings(queryStatusAfterEachCommand: true);
            try
            {
                this.api.RecordFile.Command.Run();
            }
            finally
            {
                LabSatAPISettings.SetLabSatAPISettings();
            }

            // The command's own lines and reply are kept, not the status query's.
            Assert.Equal("REC:FILE:" + file + Environment.NewLine, this.api.RecordFile.Command.CommandText);
            Assert.Contains("OK:REC:FILE:" + file + "\r\n", this.api.RecordFile.Command.OutputText);

            // NLog may buffer entries, so flushing writes them to the file before it is read.
            LogManager.Flush();
            // FileShare.ReadWrite lets the file be opened while the logger still holds it open for
            // writing.
            using (StreamReader log = new StreamReader(new FileStream(Path.Combine(AppContext.BaseDirectory, "LabSatAPI.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // A log entry begins with the parameters' type name, then a newline, then the line
                // sent.
                Assert.Contains(typeof(RecordCommandParams) + Environment.NewLine + "REC:FILE:" + file, log.ReadToEnd());
            }
        }

        [Fact]
        public void ErrorReplySetsErrorEncountered()
        {
            NoiseCommand noise = new NoiseCommand("127.0.0.1");
            noise.Execute(new NoiseCommandParameters { NoiseLevel = 64 });
            Assert.True(noise.ErrorEncountered);
            Assert.Contains("ERROR: value out of range", noise.OutputText);

            noise.Execute(new NoiseCommandParameters { NoiseLevel = 63 });
            // A later accepted level clears the flag again, so ErrorEncountered reflects only the
            // last Execute.
            Assert.False(noise.ErrorEncountered);
        }

        [Fact]
        public void DisconnectClearsIsConnected()
        {
            LabSatConnection connection = new LabSatConnection();
            // The connection is opened directly, without a LabSatApiCom, to check IsConnected
            // before and after Disconnect.
            connection.Connect("127.0.0.1");
            Assert.True(connection.IsConnected);
            connection.Disconnect();
            Assert.False(connection.IsConnected);
        }

        [Fact]
        public void NoDeviceAtTheAddressThrows()
        {
            this.api.SerialNumberOrIpAddress = "127.0.0.2";
            Exception exc = Assert.Throws<Exception>(() => this.api.Find.Command.Run());
            Assert.StartsWith("Failed to connect to LabSatIPADDRESS", exc.Message);
        }

        [Theory]
        [InlineData("A12")]
        [InlineData("0")]
        [InlineData("127.0.0.1 127.0.0.3")]
        public void TextThatIsNeitherAnAddressNorAPositiveSerialLeavesNoTarget(string target)
        {
            this.api.Version = 3;
            // Three inputs are tried: "A12" is not a number, "0" is not positive, and two
            // addresses separated by a space are not one address. Each leaves the serial part
            // empty, so the host name ends at "LabSatV3_".
            this.api.SerialNumberOrIpAddress = target;
            Exception exc = Assert.Throws<Exception>(() => this.api.Find.Command.Run());
            Assert.StartsWith("Failed to connect to LabSatV3_" + Environment.NewLine, exc.Message);
        }

        [Fact]
        public void NothingSetSendsNothingAndOpensNoConnection()
        {
            // The unreachable target means that a command which opened a connection would throw.
            // Three empty command texts with no exception show that no connection was opened.
            this.api.SerialNumberOrIpAddress = "127.0.0.2";
            // A level alone, with no constellation chosen, still sends nothing from this library's
            // attenuation command.
            this.api.Attenuation.Options.AttenuationLevel = 10;
            this.api.Attenuation.Command.Run();
            this.api.Mute.Command.Run();
            this.api.Config.ConfigSetup.Command.Run();
            Assert.Equal(string.Empty, this.api.Attenuation.Command.CommandText);
            Assert.Equal(string.Empty, this.api.Mute.Command.CommandText);
            Assert.Equal(string.Empty, this.api.Config.ConfigSetup.Command.CommandText);
        }
    }
}
