namespace Melmevo.LabSatAPI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Melmevo.Telnet;
    using NLog;

    /// <summary>
    /// Base class for LabSat commands.
    /// </summary>
    public abstract class LabSatCommandBase : ILabSatCommand
    {
        /// <summary>
        /// Marks the end of a command, but lines are actually terminated with Environment.NewLine
        /// in Execute.
        /// </summary>
        private const string CommandTerminator = "<CR>";
        private static readonly Logger logger = LogManager.GetLogger("LabSatAPI");
        internal const string GPS = "GPS";
        internal const string GLONASS = "GLO";
        internal const string BEIDOU = "BDS";
        internal const string TWOBIT = "2BIT";

        /// <summary>
        /// Gets the command name.
        /// </summary>
        public abstract string CommandName { get; }

        /// <summary>
        /// Gets and sets the LabSat's version, used for establishing communication on the telnet interface.
        /// </summary>
        protected int LabSatVersion { get; set; }

        /// <summary>
        /// Gets and sets the LabSat's serial number.  Used to discover the LabSat's IP address, in order to establish
        /// communication in conjunction with the version.
        /// </summary>
        protected string LabSatSerialNumber { get; set; }

        /// <summary>
        /// Gets and sets the LabSat's IP Address which is used directly to communicate on the telnet interface.
        /// </summary>
        protected string LabSatIpAddress { get; set; }

        /// <summary>
        /// Command identifier.  Used in the LabSatApiCom class.<para />
        /// Defaults to the maximum integer value.  Children of this abstract class should override this value.
        /// </summary>
        public virtual int Identifier { get { return int.MaxValue; } }

        /// <summary>
        /// All of the collated commands to send to the LabSat, in the format, &lt;CommandName&gt;&lt;Parameter:Value&gt;...
        /// </summary>
        public virtual string CommandText { get; protected set; }

        /// <summary>
        /// The received data returned from the device after sending a LabSat command.
        /// </summary>
        public string OutputText { get; protected set; }

        /// <summary>
        /// Did the current command return a 'Bad Command Or File Name' error.
        /// </summary>
        public bool ErrorEncountered { get; protected set; }

        #region Private Members
        /// <summary>
        /// Keyed on the attribute's SubSectionName, so two set properties with the same name in one
        /// parameter class would make Add throw.
        /// </summary>
        private Dictionary<string, CommandToExecute> commandlist = new Dictionary<string, CommandToExecute>();
        #endregion

        #region Class Constructors
        /// <summary>
        /// Initialises a new instance of the LabSatCommandBase class
        /// </summary>
        protected LabSatCommandBase()
        {
        }

        /// <summary>
        /// Initialises a new instance of the LabSatCommandBase class, via the LabSat's version and serial number, 
        /// to enable connection details to be supplied from the discovered device instead.
        /// </summary>
        /// <param name="labSatVersion">The LabSat version, either 2 or 3</param>
        /// <param name="serialNumber">The LabSat serial number.</param>
        public LabSatCommandBase(int labSatVersion, string serialNumber)
        {
            this.LabSatVersion = labSatVersion;
            this.LabSatSerialNumber = serialNumber;
            this.LabSatIpAddress = null;
        }

        /// <summary>
        /// Initialises a new instance of the LabSatCommandBase class, via the LabSat's IP Address.
        /// </summary>
        /// <param name="labSatIpAddress">The IP Address of the LabSat.</param>
        public LabSatCommandBase(string labSatIpAddress)
        {
            this.LabSatIpAddress = labSatIpAddress;
            this.LabSatVersion = 0;
            this.LabSatSerialNumber = null;
        }
        #endregion

        /// <summary>
        /// Sets the LabSat version
        /// </summary>
        /// <param name="labSatVersion">The LabSat version, either 2 or 3.</param>
        public void SetLabSatVersion(int labSatVersion)
        {
            this.LabSatVersion = labSatVersion;
        }

        /// <summary>
        /// Sets the serial number
        /// </summary>
        /// <param name="serialNumber">The LabSat serial number.</param>
        public void SetSerialNumber(string serialNumber)
        {
            this.LabSatSerialNumber = serialNumber;
        }

        /// <summary>
        /// Sets the IP Address
        /// </summary>
        /// <param name="ipAddress">The LabSat's IP Address.</param>
        public void SetIpAddress(string ipAddress)
        {
            this.LabSatIpAddress = ipAddress;
        }

        /// <summary>
        /// Executes the LabSat Command, with the user's command parameters.
        /// </summary>
        /// <param name="commandparams">The command parameters.</param>
        public virtual void Execute(ILabSatCommandParameters commandparams)
        {
            //Clear down commands to send, and from previous execution.
            this.commandlist.Clear();

            // Resets the results so that they describe this call only.
            this.ErrorEncountered = false;
            this.OutputText = string.Empty;
            this.CommandText = string.Empty;

            //Build command text.
            string commandSection = GetParentSubSection(commandparams);

            // DeclaredOnly skips inherited properties. Parameters from a base class are only sent
            // through a property declared on the subclass, such as MuteCommandString.
            PropertyInfo[] LabSatProps = commandparams.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);

            //Iterate though the command parameter properties, looking for Attributes that can be used to build commands to execute.
            foreach (PropertyInfo property in LabSatProps)
            {
                // A null result means the property has no attribute or has a null SubSectionName.
                // Setter-only helpers use a null name, so they are never read here.
                LabSatTelnetCommand paramAttr = GetParamAttribute(property);

                if (paramAttr != null && CheckParamIsSet(property, commandparams))
                {
                    //Here they can be sub-sub-sections IF the parent is specified somewhere in the list of subsections for command generation - so far the only time this occurs
                    //is the DIT command to specify the numerous channel settings.
                    if (paramAttr.ParentParam != null && commandlist.ContainsKey(paramAttr.ParentParam))
                    {
                        // Appends this value to the command line of its parent parameter instead
                        // of starting a new line.
                        commandlist[paramAttr.ParentParam].commandText += (string.Format(":{0}{1}", paramAttr.SubSectionName,
                                                      (paramAttr.NoParamValue ? "" : ":" + property.GetValue(commandparams, null).ToString().TrimStart('_'))));
                    }
                    else
                    {
                        // An empty SubSectionName puts the value straight after the section. For
                        // example, a MUTE value of "Y,GPS" gives "MUTE:Y,GPS", and CONT 5 gives
                        // ":CONT:5". A leading '_' is trimmed from the value.
                        string parString = string.Format("{0}{1}{2}", (paramAttr.SubSectionName == string.Empty) ? "" : ":", paramAttr.SubSectionName,
                            (paramAttr.NoParamValue ? "" : ":" + GetPropertyValueAsString(property, commandparams).TrimStart('_')));

                        commandlist.Add(paramAttr.SubSectionName, new CommandToExecute
                        {
                            commandText = string.Format("{0}{1}{2}", this.CommandName, commandSection, parString),
                            minResponseWaitMs = paramAttr.ResponseWaitTime
                        });
                    }
                }
            }

            // When nothing is set, no connection is opened and the results stay empty.
            if (commandlist.Count == 0)
            {
                return;
            }

            LabSatConnection labSatConnection = null;

            // When only logging commands, no connection is made, and CommandText is still built
            // below.
            if (!LabSatAPISettings.GetLabSatAPISettings().LogCommandsOnly)
            {
                //Open communication into the LabSat.
                try
                {
                    labSatConnection = new LabSatConnection();

                    // An IP address takes precedence over the version and serial number.
                    if (this.LabSatIpAddress != null)
                    {
                        labSatConnection.Connect(this.LabSatIpAddress);
                    }
                    else
                    {
                        labSatConnection.Connect(this.LabSatVersion, this.LabSatSerialNumber);
                    }

                    //The initial response can sometimes not be totally clean.
                    labSatConnection.TelnetConnection.Read();
                }
                catch (Exception exc)
                {
                    labSatConnection.Disconnect();
                    this.ErrorEncountered = true;
                    // Names the target as "V<version>_<serial>", or just "IPADDRESS" when an
                    // address was used.
                    throw new Exception(string.Format("Failed to connect to LabSat{0}{1}{2}", this.LabSatIpAddress == null ? "V" + this.LabSatVersion + "_" + this.LabSatSerialNumber : "IPADDRESS", Environment.NewLine, exc.Message));
                }
            }

            try
            {
                //Execute commands in-turn, terminating each command with an 'enter/return'
                foreach (KeyValuePair<string, CommandToExecute> kvp in commandlist.ToList())
                {
                    CommandToExecute cmd = kvp.Value;
                    cmd.commandText = cmd.commandText + Environment.NewLine;

                    //Generate and execute specific instruction for this iteration
                    try
                    {
                        this.CommandText += commandlist[kvp.Key].commandText;

                        if (!LabSatAPISettings.GetLabSatAPISettings().LogCommandsOnly)
                        {
                            // Waits at least minResponseWaitMs for each reply. Replies are
                            // appended, so OutputText holds every response.
                            this.OutputText += labSatConnection.SendCommand(cmd.commandText,cmd.minResponseWaitMs).RemoveTelnetFormatting();

                            // The test covers all output collected so far, so an error from an
                            // earlier line stays flagged.
                            if (this.OutputText.ToUpper().Contains("ERROR:"))
                            {
                                this.ErrorEncountered = true;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        throw new Exception("Failed to execute telnet command: " + cmd.commandText +
                            Environment.NewLine + exc.Message);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Disconnects before the status query, because QueryStatus opens its own
                // connection.
                if(labSatConnection!=null)
                {
                    labSatConnection.Disconnect();
                    //Generate telnet commands for auto-status-queries after each command. (We exclude doing this if the command is already a query by checking for LabSatQueryCommandParameters commands
                    if (LabSatAPISettings.GetLabSatAPISettings().QueryStatusAfterEachCommand && !(commandparams is LabSatQueryCommandParameters))
                    {
                        // The query runs through this same command, so the command's own results
                        // are kept and put back afterwards.
                        string commandText = this.CommandText;
                        string outputText = this.OutputText;
                        bool errorEncountered = this.ErrorEncountered;
                        string statusResults = this.QueryStatus();
                        System.Diagnostics.Debug.WriteLine(statusResults);
                        logger.Info(commandparams.GetType().ToString() + Environment.NewLine + statusResults);
                        this.CommandText = commandText;
                        this.OutputText = outputText;
                        this.ErrorEncountered = errorEncountered;
                    }
                }
                
            }
        }

        /// <summary>
        /// Queries the LabSat's status, using the current connection, or by opening a connection, using the settings provided.<para />
        /// The LabSat's response is stored in the public OutputText string.
        /// </summary>
        /// <returns>A string with the LabSat's response, which can be parsed specifically to collect current settings.</returns>
        public string QueryStatus()
        {
            // Sends the "?" query through this same command. It overwrites the results of any
            // earlier Execute.
            this.Execute(new LabSatQueryCommandParameters { Query = true });
            return this.OutputText;
        }

        /// <summary>
        /// Used during checking for parameters in commands to update the telnet command string.
        /// Extracts the conventions used by the LabSat for representing Boolean, True and False, and others, used as input parameters.
        /// </summary>
        /// <param name="property">The property to obtain the parameter value from.</param>
        /// <param name="commandparams">An instance of the collected command parameters.</param>
        /// <returns>The specific input parameter to use when constructing a telnet command.</returns>
        private string GetPropertyValueAsString(PropertyInfo property, ILabSatCommandParameters commandparams)
        {
            // Bool and bool? are both sent as "Y" or "N", and a null value counts as "N".
            if (property.PropertyType.ToString().ToLower().Contains("boolean"))
            {
                return Convert.ToBoolean(property.GetValue(commandparams, null)) ? "Y" : "N";
            }
            else
            {
                return property.GetValue(commandparams, null).ToString();
            }
        }

        /// <summary>
        /// Gets the 'ParentSubSection' if the command instance has a LabSatParamClassAttribute at the class level,
        /// otherwise an empty string is returned.
        /// </summary>
        private string GetParentSubSection(ILabSatCommandParameters commandparams)
        {
            foreach (Attribute attr in commandparams.GetType().GetCustomAttributes(true))
            {
                if (attr is LabSatParamClassAttribute)
                {
                    string ret = ((LabSatParamClassAttribute)attr).ParentSubSection;
                    // A null or empty section gives "". Otherwise the section gets a leading
                    // colon, for example ":SETUP".
                    return (ret == string.Empty || ret == null) ? string.Empty : ":" + ret;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// This is used to verify that a particular parameter has been set, the meaning depends upon Type.
        /// For boolean types, they are either set, true or false, or not set, and nullable.
        /// For string.Empty strings, it's not set, otherwise it is.
        /// </summary>
        private bool CheckParamIsSet(PropertyInfo property, ILabSatCommandParameters commandparamsinstance)
        {
            object value = property.GetValue(commandparamsinstance, null);

            //If anyone does set values to Null, instead of "NotSet", that can be first catered for. (ideally nobody should use nullable parameters).
            if (value == null || value.ToString()=="NotSet")
                return false;

            switch (property.PropertyType.ToString().ToLower())
            {
                case "system.string":
                    // An empty string counts as unset. Computed command strings use this to skip
                    // themselves.
                    return (string) value != string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Gets the static members of the LabSatTelnetCommand Attribute.<para />
        /// The attributes are set on each command parameter field in the command param classes, and this method is used
        /// to pull out the parameters required to translate them into LabSat telnet commands.
        /// </summary>
        /// <param name="property">Property info of the current parameter object instance.</param>
        /// <returns>Values of the LabSatTelnetCommand attribute.</returns>
        private LabSatTelnetCommand GetParamAttribute(PropertyInfo property)
        {
            LabSatTelnetCommand attributeinstance = null;

            foreach (Attribute attr in property.GetCustomAttributes(true))
            {
                if (attr is LabSatTelnetCommand)
                {
                    attributeinstance = (LabSatTelnetCommand)attr;
                    // A null SubSectionName marks a property that only sets other properties, so
                    // it is treated as having no attribute.
                    if (attributeinstance.SubSectionName == null) attributeinstance = null;
                }
            }

            return attributeinstance;
        }

        //Internal helper class for queuing commands
        internal class CommandToExecute
        {
            internal string commandText;
            internal int minResponseWaitMs;
        }

    }
}
