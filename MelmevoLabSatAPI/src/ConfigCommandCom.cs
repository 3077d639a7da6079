/*
 * Groups the configuration sub-command wrappers under one COM object. Each one is created with the
 * ConfigCommand type, so every group runs that same command class through its own ComBase and its
 * own options object.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigCommandCom : IConfigCommandCom
    {
        internal ConfigCommandCom(Type commandType)
        {
            // All five receive typeof(ConfigCommand) as the command type to construct.
            ConfigConstellation = new ConfigConstellationCommandCom(typeof(ConfigCommand));
            ConfigPlay = new ConfigPlayCommandCom(typeof(ConfigCommand));
            ConfigSetup = new ConfigSetupCommandCom(typeof(ConfigCommand));
            ConfigSetupDisplay = new ConfigSetupDisplayCommandCom(typeof(ConfigCommand));
            ConfigSetupCan = new ConfigSetupCanCommandCom(typeof(ConfigCommand));
        }

        public IConfigConstellationCommandCom ConfigConstellation { get; private set; }
        public IConfigPlayCommandCom ConfigPlay { get; private set; }
        public IConfigSetupCommandCom ConfigSetup { get; private set; }
        public IConfigSetupCanCommandCom ConfigSetupCan { get; private set; }
        public IConfigSetupDisplayCommandCom ConfigSetupDisplay { get; private set; }
    }
}
