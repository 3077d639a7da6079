/*
 * Exposes FIND to COM. Its parameters are a fresh FindCommandParameters whose Find stays false;
 * Execute counts any non-null bool as set and the attribute carries no value, so the bare line
 * FIND is sent.
 */
namespace Melmevo.LabSatAPI
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class FindCommandCom : IFindCommandCom
    {
        internal FindCommandCom(Type commandType)
        {
            this.Command = new ComBase(commandType, GetCommandParameters);
        }

        public IComBase Command { get; private set; }

        private ILabSatCommandParameters GetCommandParameters()
        {
            return new FindCommandParameters();
        }
    }
}
