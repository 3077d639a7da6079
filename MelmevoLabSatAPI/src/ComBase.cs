/*
 * Shared COM-side runner. Each wrapper supplies a command type and a callback that builds
 * parameters. Run or QueryStatus constructs that command by reflection, executes or queries it,
 * and copies its CommandText and OutputText back. The device target comes from the static
 * LabSatApiCom values, read through the virtual IPAddress, SerialNumber and LabSatVersion
 * properties. GetYesNoOrNotSet maps the three-state COM option enum to a nullable bool for the
 * parameter classes.
 */
using System;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Melmevo.LabSatAPI
{
    public class ComBase : IComBase
    {
        public ComBase(Type commandType, Func<ILabSatCommandParameters> getParams)
        {
            // Only getParams is checked. A null commandType would fail later, at the first
            // GetConstructor call.
            if (getParams == null)
            {
                throw new ArgumentNullException("GetParams");
            }


            this.CommandType = commandType;
            this.GetParams = getParams;
        }

        public Func<ILabSatCommandParameters> GetParams { get; set; }
        public string CommandText { get; set; }
        public Type CommandType { get; private set; }
        public string OutputText { get; set; }

        /// <summary>
        /// Invokes the wrapper's callback, so the parameters reflect the options as they are at the
        /// moment of the call.
        /// </summary>
        public ILabSatCommandParameters GetCommandParameters()
        {
            return GetParams();
        }

        public void QueryStatus()
        {
            this.ExecuteCommand(this.CommandType, this, true);
        }

        public virtual void Run()
        {
            this.ExecuteCommand(this.CommandType, this, false);
        }

        public virtual IPAddress IPAddress
        {
            get
            {
                return LabSatApiCom.IpAddress;
            }
        }

        public virtual string SerialNumber
        {
            get
            {
                return LabSatApiCom.SerialNumber;
            }
        }

        public virtual int LabSatVersion
        {
            get
            {
                return LabSatApiCom.LabSatVersion;
            }
        }

        [ComVisible(false)]
        public void ExecuteCommand(Type commandType, IComBase comBase, bool isQuery)
        {
            // Cleared first, so a missing constructor or a thrown exception does not leave the
            // previous run's text behind.
            comBase.CommandText = string.Empty;
            comBase.OutputText = string.Empty;

            // With no IP address, the (int, string) constructor is used with the version and
            // serial number. Otherwise the (string) constructor is used with the address text.
            // AttenuationCommand declares both shapes.
            var c = (IPAddress == null)
                ? commandType.GetConstructor(new Type[] { typeof(int), typeof(string) })
                : commandType.GetConstructor(new Type[] { typeof(string) });

            if (c != null)
            {
                // The cast requires commandType to derive from LabSatCommandBase.
                var commandBase = (IPAddress == null)
                    ? (LabSatCommandBase)c.Invoke(new object[] { LabSatVersion, SerialNumber })
                    : (LabSatCommandBase)c.Invoke(new object[] { IPAddress.ToString() });

                if (commandBase != null)
                {
                    if (isQuery)
                    {
                        commandBase.QueryStatus();
                    }
                    else
                    {
                        // Parameters are built only for Run; a status query takes none.
                        commandBase.Execute(comBase.GetCommandParameters());
                    }

                    // Copied back to the comBase that was passed in, which is this instance when
                    // called from Run or QueryStatus.
                    comBase.CommandText = commandBase.CommandText;
                    comBase.OutputText = commandBase.OutputText;
                }
            }
            else
            {
                // Reported through OutputText rather than thrown, so COM callers must read
                // OutputText to notice it.
                comBase.OutputText = string.Format("Unable to find constructor for {0}", commandType.Name);
            }
        }

        public static bool? GetYesNoOrNotSet(YesNoNotSet value)
        {
            // Yes maps to true, No maps to false, and NotSet or any other value maps to null.
            bool? st = null;
            if (value == YesNoNotSet.No)
            {
                st = false;
            }
            else if (value == YesNoNotSet.Yes)
            {
                st = true;
            }
            return st;
        }
    }
}
