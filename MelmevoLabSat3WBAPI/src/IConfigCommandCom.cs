/*
 * Groups six configuration sub-commands (constellation, play, general setup, CAN, RS232 and
 * display) behind one COM-visible interface, each as a read-only property.
 */
namespace Melmevo.LabSat3WBAPI {
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IConfigCommandCom {
        IConfigConstellationCommandCom ConfigConstellation { get; }
        IConfigPlayCommandCom ConfigPlay { get; }
        IConfigSetupCommandCom ConfigSetup { get; }
        IConfigSetupCanCommandCom ConfigSetupCan { get; }
        IConfigSetupRS232CommandCom ConfigSetupRS232 { get; }
        IConfigSetupDisplayCommandCom ConfigSetupDisplay { get; }
    }
}
