namespace MelmevoLabSat.Tests
{
    using System;
    using Melmevo.LabSat3WBAPI;
    using Xunit;
    using ChannelDigitalRecordMode = Melmevo.LabSatAPI.ChannelDigitalRecordMode;
    using YesNoNotSet = Melmevo.LabSatAPI.YesNoNotSet;

    /// <summary>
    /// Every job of Melmevo.LabSat3WBAPI, run through its own LabSatApiCom against the device
    /// stand-in.
    /// </summary>
    [Collection("Device")]
    public class LabSat3WBApiTests
    {
        private readonly LabSatApiCom api = new LabSatApiCom { SerialNumberOrIpAddress = "127.0.0.1" };

        /// <summary>
        /// The target by IP address is the one every other test here uses.
        /// </summary>
        [Fact]
        public void TargetByVersionAndSerialNamesTheHost()
        {
            // Version 3 with serial "123" names the host LabSatV3_123. Nothing answers at that
            // host, so Run throws, and the message starts with that name followed by a newline.
            this.api.Version = 3;
            this.api.SerialNumberOrIpAddress = "123";
            // Assert.Throws passes only when the exception's type is exactly Exception, not a
            // subclass.
            Exception exc = Assert.Throws<Exception>(() => this.api.Find.Command.Run());
            Assert.StartsWith("Failed to connect to LabSatV3_123" + Environment.NewLine, exc.Message);
        }

        [Fact]
        public void AttenuationPerChannel()
        {
            this.api.Attenuation.Options.AttenuationLevel = 10;
            this.api.Attenuation.Options.ApplyToCh1 = YesNoNotSet.Yes;
            this.api.Attenuation.Options.ApplyToCh3 = YesNoNotSet.Yes;
            // The channels come out in the order CH1, CH2, CH3, as ForChannels builds them, each
            // carrying the same level.
            LabSatApiTests.AssertRun(this.api.Attenuation.Command, "ATTN:CH1:10:CH3:10");
        }

        [Fact]
        public void ConfigConstellation()
        {
            IConfigConstellationCommandComOptions options = this.api.Config.ConfigConstellation.Options;
            options.Quantization = Quantization._2;
            options.Bandwidth = Bandwith._30;
            options.Frequency1 = 1575420000;
            options.Frequency2 = 1227600000;
            // Both frequencies go into one FREQ field, separated by a colon.
            LabSatApiTests.AssertRun(this.api.Config.ConfigConstellation.Command, "CONF:CONS:QUA:2:BW:30:FREQ:1575420000:1227600000");
        }

        [Fact]
        public void ConfigPlay()
        {
            this.api.Config.ConfigPlay.Options.Loop = YesNoNotSet.Yes;
            this.api.Config.ConfigPlay.Options.PauseBeforeLoop = 5;
            // Each option set gives its own line, in the order shown here.
            LabSatApiTests.AssertRun(this.api.Config.ConfigPlay.Command, "CONF:PLAY:LOOP:Y", "CONF:PLAY:PAUSE:5");
        }

        [Fact]
        public void ConfigSetup()
        {
            IConfigSetupCommandComOptions options = this.api.Config.ConfigSetup.Options;
            // Reset drops an earlier time, so none is sent.
            options.SetDeviceTime = new DateTime(2026, 3, 5, 14, 7, 9);
            options.Reset();
            // After Reset only the options set from here on are sent. UTC:Y goes out as set
            // because no device time remains to turn it off.
            options.PowerSavingMode = YesNoNotSet.Yes;
            // In this library OCXO is sent under CLKREF, while the other library's test expects
            // EXT.
            options.SetExternalRef = ClockReference.OCXO;
            options.UseUtcTime = YesNoNotSet.Yes;
            options.Channel1DigitalRecordMode = ChannelDigitalRecordMode.CAN;
            options.Channel4DigitalRecordMode = ChannelDigitalRecordMode.RS232;
            // Only the channels given a mode get a DIGI line, here CH1 and CH4.
            LabSatApiTests.AssertRun(this.api.Config.ConfigSetup.Command, "CONF:SETUP:PSAV:Y", "CONF:SETUP:CLKREF:OCXO", "CONF:SETUP:TIME:UTC:Y",
                "CONF:SETUP:DIGI:CH1:CAN", "CONF:SETUP:DIGI:CH4:RS232");
        }

        [Fact]
        public void ConfigDisplay()
        {
            IConfigSetupDisplayCommandComOptions options = this.api.Config.ConfigSetupDisplay.Options;
            options.Contrast = 5;
            options.SetContrast = true;
            options.Brightness = 0;
            options.SetBrightness = true;
            // The Set flags choose which values are sent, so a brightness of 0 still gives BRIG:0.
            LabSatApiTests.AssertRun(this.api.Config.ConfigSetupDisplay.Command, "CONF:SETUP:DISP:CONT:5", "CONF:SETUP:DISP:BRIG:0");
        }

        [Fact]
        public void ConfigCan()
        {
            IConfigSetupCanCommandComOptions options = this.api.Config.ConfigSetupCan.Options;
            options.SilentRecording = YesNoNotSet.Yes;
            options.Channel1BaudRate = "500000";
            options.LogFile = YesNoNotSet.Yes;
            options.ReplayFile = YesNoNotSet.No;
            // ReplayFile No is sent as N. In MonitorCommandParams, by contrast, a CNO that is not
            // true sends nothing.
            LabSatApiTests.AssertRun(this.api.Config.ConfigSetupCan.Command, "CONF:SETUP:CAN:SILENT:Y", "CONF:SETUP:CAN:CH1:BAUD:500000",
                "CONF:SETUP:CAN:LOGFILE:Y", "CONF:SETUP:CAN:REPLAYFILE:N");
        }

        [Fact]
        public void ConfigRS232()
        {
            IConfigSetupRS232CommandComOptions options = this.api.Config.ConfigSetupRS232.Options;
            options.LogFile = YesNoNotSet.Yes;
            options.BaudRate = "115200";
            options.Databits = Databits._8;
            options.Parity = Parity.EVEN;
            // The enum members carry a leading underscore, but the line carries only the number,
            // such as 8 and 1.
            options.Stopbits = Stopbits._1;
            LabSatApiTests.AssertRun(this.api.Config.ConfigSetupRS232.Command, "CONF:SETUP:RS232:LOGFILE:Y", "CONF:SETUP:RS232:BAUD:115200",
                "CONF:SETUP:RS232:DATABITS:8", "CONF:SETUP:RS232:PARITY:EVEN", "CONF:SETUP:RS232:STOPBITS:1");
        }

        [Fact]
        public void Find()
        {
            // With no options the command is the bare word.
            LabSatApiTests.AssertRun(this.api.Find.Command, "FIND");
        }

        [Fact]
        public void DeviceType()
        {
            this.api.GetLabSatType.Command.Run();
            Assert.Equal("TYPE" + Environment.NewLine, this.api.GetLabSatType.Command.CommandText);
            Assert.Contains("TYPE:LABSAT_V3 device stand-in", this.api.GetLabSatType.Command.OutputText);
        }

        [Fact]
        public void Media()
        {
            this.api.Media.Options.ChangeDirectoryUpOneLevel = YesNoNotSet.Yes;
            this.api.Media.Options.ListDirectoriesAndFiles = YesNoNotSet.Yes;
            this.api.Media.Options.DeleteFileWithName = "old.ls3";
            // The lines follow a fixed order, CHDIR, LIST, DELETE, and not the order in which the
            // options were set.
            LabSatApiTests.AssertRun(this.api.Media.Command, "MEDIA:CHDIR:..", "MEDIA:LIST", "MEDIA:DELETE:old.ls3");
        }

        [Fact]
        public void Monitor()
        {
            this.api.Monitor.Options.NmeaEnabled = YesNoNotSet.No;
            this.api.Monitor.Options.CNO = YesNoNotSet.Yes;
            this.api.Monitor.Options.Location = YesNoNotSet.Yes;
            // NMEA No gives OFF. CNO and Location, once true, are sent as the bare words SAT and
            // LOC with no value.
            LabSatApiTests.AssertRun(this.api.Monitor.Command, "MON:NMEA:OFF", "MON:SAT", "MON:LOC");
        }

        [Fact]
        public void MutePerChannel()
        {
            this.api.Mute.Options.Mute = YesNoNotSet.Yes;
            this.api.Mute.Options.ApplyToCh2 = YesNoNotSet.Yes;
            // Mute Yes becomes Y, and the only flagged channel, CH2, is named before it.
            LabSatApiTests.AssertRun(this.api.Mute.Command, "MUTE:CH2:Y");
        }

        [Fact]
        public void PlayFileThenStop()
        {
            this.api.PlayFile.Options.FileName = "drive1";
            this.api.PlayFile.Options.FromSeconds = 12.5;
            this.api.PlayFile.Options.PlayForSeconds = 60;
            // The start point is sent as 12.5 and the length as 60, both in one PLAY:FILE line.
            LabSatApiTests.AssertRun(this.api.PlayFile.Command, "PLAY:FILE:drive1:FROM:12.5:FOR:60");

            // Reset clears the file and times, so the second run sends only STOP.
            this.api.PlayFile.Options.Reset();
            this.api.PlayFile.Options.Stop = YesNoNotSet.Yes;
            LabSatApiTests.AssertRun(this.api.PlayFile.Command, "PLAY:STOP");
        }

        [Fact]
        public void RecordFileThenStop()
        {
            this.api.RecordFile.Options.FileName = "rec1";
            this.api.RecordFile.Options.RecordForSeconds = 30;
            LabSatApiTests.AssertRun(this.api.RecordFile.Command, "REC:FILE:rec1:FOR:30");

            this.api.RecordFile.Options.Reset();
            this.api.RecordFile.Options.Stop = YesNoNotSet.Yes;
            // As with play, the options left after Reset give the stop line alone.
            LabSatApiTests.AssertRun(this.api.RecordFile.Command, "REC:STOP");
        }

        [Fact]
        public void QueryStatus()
        {
            this.api.Attenuation.Options.AttenuationLevel = 12;
            this.api.Attenuation.Options.ApplyToCh2 = YesNoNotSet.Yes;
            this.api.Attenuation.Command.Run();
            this.api.Attenuation.Command.QueryStatus();
            Assert.Equal("ATTN:?" + Environment.NewLine, this.api.Attenuation.Command.CommandText);
            Assert.Contains("ATTN:CH2:12\r\n", this.api.Attenuation.Command.OutputText);
        }

        [Fact]
        public void UnsetValuesAreLeftOutOfTheLine()
        {
            this.api.Config.ConfigConstellation.Options.Quantization = Quantization._2;
            // With only quantization set, BW and FREQ are left out of the line.
            LabSatApiTests.AssertRun(this.api.Config.ConfigConstellation.Command, "CONF:CONS:QUA:2");

            this.api.Monitor.Options.NmeaEnabled = YesNoNotSet.Yes;
            this.api.Monitor.Options.CNO = YesNoNotSet.No;
            // CNO No sends nothing, because CNOOutput is null unless CNO is true.
            LabSatApiTests.AssertRun(this.api.Monitor.Command, "MON:NMEA:ON");
        }

        [Fact]
        public void NoChannelChosenAppliesToEveryChannel()
        {
            this.api.Attenuation.Options.AttenuationLevel = 10;
            this.api.Attenuation.Options.ApplyToCh1 = YesNoNotSet.No;
            // ApplyToCh1 No names no channel, so ForChannels returns the level alone, which
            // applies to every channel.
            LabSatApiTests.AssertRun(this.api.Attenuation.Command, "ATTN:10");

            this.api.Mute.Options.Mute = YesNoNotSet.Yes;
            LabSatApiTests.AssertRun(this.api.Mute.Command, "MUTE:Y");
        }

        [Fact]
        public void ADeviceTimeIsSentAndTurnsUtcOff()
        {
            this.api.Config.ConfigSetup.Options.UseUtcTime = YesNoNotSet.Yes;
            this.api.Config.ConfigSetup.Options.SetDeviceTime = new DateTime(2026, 3, 5, 14, 7, 9);
            // Setting a device time sends UTC:N even though UseUtcTime is Yes. 5 March 2026
            // 14:07:09 becomes 26:3:5:14:07:09: the year has two digits, month and day have no
            // padding, and minutes and seconds have two digits.
            LabSatApiTests.AssertRun(this.api.Config.ConfigSetup.Command, "CONF:SETUP:TIME:UTC:N", "CONF:SETUP:TIME:MAN:26:3:5:14:07:09");
        }

        [Fact]
        public void TheTargetIsItsOwn()
        {
            new Melmevo.LabSatAPI.LabSatApiCom { SerialNumberOrIpAddress = "127.0.0.2" };
            LabSatApiTests.AssertRun(this.api.Find.Command, "FIND");
        }
    }
}
