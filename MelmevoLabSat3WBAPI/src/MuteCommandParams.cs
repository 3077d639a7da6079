namespace Melmevo.LabSat3WBAPI
{
    public class MuteCommandParams : ChannelSetCommandParamsBase, LabSatAPI.ILabSatCommandParameters
    {
        public bool? Mute { private get; set; }

        /// <summary>
        /// Mute on channel 2 gives "MUTE:CH2:Y"; with Mute unset nothing is sent.
        /// </summary>
        [LabSatTelnetCommand("")]
        internal string MuteCommandString
        {
            get
            {
                return Mute.HasValue ? ForChannels(Mute.Value ? "Y" : "N") : string.Empty;
            }
        }
    }
}
