/*
 * Adapts LabSatAPI.ComBase by reading the address, serial number and version from LabSatApiCom's
 * static properties, so every command uses the values set last.
 */
using System;
using System.Net;

namespace Melmevo.LabSat3WBAPI
{
    public class ComBase : LabSatAPI.ComBase
    {
        public ComBase(Type commandType, Func<LabSatAPI.ILabSatCommandParameters> getParams) : base(commandType, getParams)
        {
            
        }

        public override IPAddress IPAddress => LabSatApiCom.IpAddress;
        public override string SerialNumber => LabSatApiCom.SerialNumber;
        public override int LabSatVersion => LabSatApiCom.LabSatVersion;
    }
}
