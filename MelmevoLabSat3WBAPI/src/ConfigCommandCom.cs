/*
 * Groups the six configuration wrappers behind one COM object. Each child owns its own Options and
 * ComBase, and all of them are built with typeof(ConfigCommand), so they differ only in the
 * parameters their GetCommandParameters produces.
 */
using Melmevo.LabSatAPI;
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConfigCommandCom : IConfigCommandCom
    {
        internal ConfigCommandCom(System.Type commandType)
        {
            ConfigConstellation = new ConfigConstellationCommandCom(typeof(ConfigCommand));
            ConfigPlay = new ConfigPlayCommandCom(typeof(ConfigCommand));
            ConfigSetup = new ConfigSetupCommandCom(typeof(ConfigCommand));
            ConfigSetupDisplay = new ConfigSetupDisplayCommandCom(typeof(ConfigCommand));
            ConfigSetupCan = new ConfigSetupCanCommandCom(typeof(ConfigCommand));
            ConfigSetupRS232 = new ConfigSetupRS232CommandCom(typeof(ConfigCommand));
        }

        /// <summary>
        /// These are assigned once in the constructor and never replaced, so a caller can keep a
        /// child and go on changing its Options.
        /// </summary>
        public IConfigConstellationCommandCom ConfigConstellation { get; private set; }
        public IConfigPlayCommandCom ConfigPlay { get; private set; }
        public IConfigSetupCommandCom ConfigSetup { get; private set; }
        public IConfigSetupCanCommandCom ConfigSetupCan { get; private set; }
        public IConfigSetupRS232CommandCom ConfigSetupRS232 { get; private set; }
        public IConfigSetupDisplayCommandCom ConfigSetupDisplay { get; private set; }
    }
}
