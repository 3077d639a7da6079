/*
 * COM wrapper for device setup. Enum, three-state and date options are converted into a
 * ConfigSetupCommandParameters object whenever the ComBase in Command runs. The two helpers
 * translate COM-side enum values into the library's enums by integer value and yield null when no
 * match exists.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigSetupCommandCom : IConfigSetupCommandCom
    {
        internal ConfigSetupCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);

            this.Options = new ConfigSetupCommandComOptions();
            this.Options.Reset();
        }

        public IComBase Command { get; private set; }

        public IConfigSetupCommandComOptions Options { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            var commandParameters = new ConfigSetupCommandParameters
            {
                Channel1DigitalRecordMode = GetChannelDigitalRecordModeCom(Options.Channel1DigitalRecordMode),
                Channel2DigitalRecordMode = GetChannelDigitalRecordModeCom(Options.Channel2DigitalRecordMode),
                PowerSavingMode = ComBase.GetYesNoOrNotSet(Options.PowerSavingMode),
                SetExternalRef = GetExternalReferenceModeCom(Options.SetExternalRef),
                UseUTCTime = ComBase.GetYesNoOrNotSet(Options.UseUtcTime)
            };

            // A date of 1 January in year 1 or year 100 counts as not set, and the time of day is
            // ignored. For example, 1 January 2020 is sent, but 1 January 0001 is not.
            if ((Options.SetDeviceTime.Year != 1 && Options.SetDeviceTime.Year != 100) || Options.SetDeviceTime.Month != 1 || Options.SetDeviceTime.Day != 1)
            {
                commandParameters.SetTimeOnDevice = Options.SetDeviceTime;
            }

            return commandParameters;
        }

        private static ExternalReference? GetExternalReferenceModeCom(ExternalReferenceCom value)
        {
            ExternalReference? rtn = null;
            // Enumerates the ExternalReferenceCom values, keeps the one whose integer equals
            // value, and casts that integer to ExternalReference. An integer that is not defined
            // in ExternalReferenceCom yields null.
            foreach (int i in Enum.GetValues(typeof(ExternalReferenceCom)).Cast<int>().Where(v => v == (int)value))
            {
                rtn = (ExternalReference)i;
            }

            return rtn;
        }

        private static ChannelDigitalRecordMode? GetChannelDigitalRecordModeCom(ChannelDigitalRecordModeCom value)
        {
            ChannelDigitalRecordMode? rtn = null;

            // Here the target enum ChannelDigitalRecordMode is searched, so a COM value is passed
            // on only if the same integer is defined there; otherwise the result is null.
            foreach (int i in Enum.GetValues(typeof(ChannelDigitalRecordMode)).Cast<int>().Where(v => v == (int)value))
            {
                rtn = (ChannelDigitalRecordMode)i;
            }

            return rtn;
        }
    }
}
