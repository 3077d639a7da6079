/*
 * Runs a LabSAT command chosen by type for a COM-facing wrapper, which supplies the command type
 * and a delegate that builds its parameters. Run and QueryStatus both go through ExecuteCommand.
 * It clears the text properties, builds a new command object by reflection from the shared
 * LabSatApiCom settings, executes or queries it, and then copies its command and output text back
 * onto the wrapper.
 */
using Melmevo.LabSatAPI;
using Melmevo.LabSatAPI.LabSatCommands;
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Melmevo.LabSatAPI
{
    public class baseClass : IbaseInterface
    {
        /// <summary>
        /// Common base class
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="getParams"></param>
        /// <exception cref="ArgumentNullException"></exception>
        internal baseClass(Type commandType, Func<ILabSatCommandParameters> getParams)
        {
            // Rejecting a null delegate here lets GetCommandParameters call it without a check.
            if (getParams == null)
                throw new ArgumentNullException(nameof(GetParams));

            CommandType = commandType;
            GetParams = getParams;
        }

        protected internal Func<ILabSatCommandParameters> GetParams { get; set; }

        public Type CommandType { get; private set; }

        public string CommandText { get; set; }

        public string OutputText { get; set; }

        public ILabSatCommandParameters GetCommandParameters() => GetParams();

        public void Run() => ExecuteCommand(CommandType, this, false);

        public void QueryStatus() => ExecuteCommand(CommandType, this, true);

        internal static void ExecuteCommand(Type commandType, IbaseInterface baseClass, bool isQuery)
        {
            // Clearing both texts first means a failed lookup or construction leaves no stale text
            // from an earlier call.
            baseClass.CommandText = string.Empty;
            baseClass.OutputText = string.Empty;

            // With no IP address set, the (int, string) constructor taking version and serial
            // number is used; otherwise the one taking the address string.
            var constructor = LabSatApiCom.IpAddress == null ? commandType.GetConstructor(new Type[] { typeof(int), typeof(string) }) : commandType.GetConstructor(new Type[] { typeof(string) });

            if (constructor != null)
            {
                var command = LabSatApiCom.IpAddress == null ? (LabSatCommandBase)constructor.Invoke(new object[] { LabSatApiCom.LabSatVersion, LabSatApiCom.SerialNumber }) : (LabSatCommandBase)constructor.Invoke(new object[] { LabSatApiCom.IpAddress.ToString() });

                if (command != null)
                {
                    // A query never calls the parameter delegate, while each Run calls it afresh,
                    // so current option values are used.
                    if (isQuery)
                        command.QueryStatus();
                    else
                        command.Execute(baseClass.GetCommandParameters());

                    baseClass.CommandText = command.CommandText;
                    baseClass.OutputText = command.OutputText;
                }
            }

            else
                baseClass.OutputText = $"Unable to find constructor for {commandType.Name}";
        }
    }
}
