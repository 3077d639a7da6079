/*
 * Turns three optional constellation flags into the comma-separated channel list that derived
 * parameter classes append to their telnet strings.
 */
using System;

namespace Melmevo.LabSatAPI
{
    public abstract class ChannelApplyCommandParamsBase
    {
        public bool? ApplyToGPSChannel { private get; set; }
        public bool? ApplyToGLONASSChannel { private get; set; }
        public bool? ApplyToBEIDOUChannel { private get; set; }

        protected internal string Channels
        {
            get
            {
                // All three null means no channel choice at all, which is reported as an empty
                // string.
                if (!this.ApplyToGPSChannel.HasValue && !this.ApplyToGLONASSChannel.HasValue && !this.ApplyToBEIDOUChannel.HasValue)
                {
                    return string.Empty;
                }
                // A null flag counts as false here, and the order is always GPS, GLO, BDS. For
                // example, GPS true, GLONASS null and BeiDou true give "GPS,BDS,".
                string channels = (Convert.ToBoolean(this.ApplyToGPSChannel) ? "GPS," : "")
                  + (Convert.ToBoolean(ApplyToGLONASSChannel) ? "GLO," : "")
                  + (Convert.ToBoolean(ApplyToBEIDOUChannel) ? "BDS," : "");
                if (channels != string.Empty)
                {
                    // Drops the trailing comma. If every flag that is set is false, the result is
                    // also empty.
                    channels = channels.Substring(0, channels.Length - 1);
                }
                return channels;
            }
        }
    }
}
