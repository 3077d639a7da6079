namespace Melmevo.LabSat3WBAPI
{
    public class AttenuationCommandParams : ChannelSetCommandParamsBase, LabSatAPI.ILabSatCommandParameters
    {
        public int? AttenuationLevel { private get; set; }

        /// <summary>
        /// Level 10 on channels 1 and 3 gives "ATTN:CH1:10:CH3:10"; with no level nothing is sent.
        /// </summary>
        [LabSatTelnetCommand("")]
        internal string AttenuationTelNetCommandString
        {
            get
            {
                return AttenuationLevel.HasValue ? ForChannels(AttenuationLevel.ToString()) : string.Empty;
            }
        }
    }
}
