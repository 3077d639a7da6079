/*
 * COM wrapper for the type command, which has no options. Each run is given a fresh
 * TypeCommandParameters with nothing set.
 */
using System;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TypeCommandCom : ITypeCommandCom
    {
        internal TypeCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);
        }

        public IComBase Command { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            // A new object is created per call, so no state carries between runs.
            return new TypeCommandParameters();
        }
    }
}
