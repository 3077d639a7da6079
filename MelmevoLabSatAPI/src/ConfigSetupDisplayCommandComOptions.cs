/*
 * Display options in which each byte value is paired with a flag saying whether it should be sent.
 */
namespace Melmevo.LabSatAPI
{
    internal struct ConfigSetupDisplayCommandComOptions : IConfigSetupDisplayCommandComOptions
    {
        public byte Brightness { get; set; }
        public byte Contrast { get; set; }
        public bool SetBrightness { get; set; }
        public bool SetContrast { get; set; }

        /// <summary>
        /// Only the flags are cleared. The stored Brightness and Contrast values remain but are
        /// ignored until their flag is set again.
        /// </summary>
        public void Reset()
        {
            this.SetBrightness = false;
            this.SetContrast = false;
        }
    }
}
