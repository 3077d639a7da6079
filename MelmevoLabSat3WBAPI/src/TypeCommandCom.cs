using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSat3WBAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TypeCommandCom : ITypeCommandCom
    {
        internal TypeCommandCom(Type commandType)
        {
            // Type has no options; its parameters object is always new and empty.
            Command = new ComBase(commandType, GetCommandParameters);
        }

        public LabSatAPI.IComBase Command { get; private set; }

        LabSatAPI.ILabSatCommandParameters GetCommandParameters()
        {
            return new LabSatAPI.TypeCommandParameters();
        }
    }
}
