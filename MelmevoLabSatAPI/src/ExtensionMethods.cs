using System.Linq;
using System.Text.RegularExpressions;

namespace Melmevo.LabSatAPI
{
    /// <summary>
    ///     Class of Extensions to various types to help with the LabSatAPI
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        ///     Converts boolean to 'Yes/No' string
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>
        ///     string
        /// </returns>
        public static string ToYesNoString(this bool val)
        {
            return val ? "Yes" : "No";
        }

        /// <summary>
        ///     Converts nullable boolean to 'Yes/No' string
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>
        ///     string
        /// </returns>
        public static string ToYesNoString(this bool? val)
        {
            // A null value gives "No", the same as false.
            return val.HasValue && val.Value ? "Yes" : "No";
        }

        /// <summary>
        ///     Converts boolean to 'Y/N' string
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>
        ///     string
        /// </returns>
        public static string ToYNString(this bool val)
        {
            // Takes the first letter of the Yes/No form, so true gives "Y" and false gives "N".
            return val.ToYesNoString().First().ToString();
        }

        /// <summary>
        ///     Converts nullable boolean to 'Y/N' string
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>
        ///     string
        /// </returns>
        public static string ToYNString(this bool? val)
        {
            return val.ToYesNoString().First().ToString();
        }

        /// <summary>
        ///     Remove the telnet formatting from the output
        ///     So that only the output text remains
        /// </summary>
        /// <param name="val">The value we are extending.</param>
        /// <returns></returns>
        public static string RemoveTelnetFormatting(this string val)
        {
            // Matches escape sequences such as ESC[0;32m: ESC, '[', any run of digits, ';' or '=',
            // then one letter.
            var pattern = "\\x1b\\[[=;0-9]*[a-zA-Z]";

            // Remove the formatting from the returned value and add to a list so we can read each value
            var resultValueList = Regex.Matches(val, pattern).Cast<Match>().ToList();

            // Remove each value make up the Telnet formatting string
            resultValueList.ForEach(match => val = val.Replace(match.Value, ""));

            // The prompt and double spaces are removed whether or not any formatting was found.
            val = val.Replace("LABSATV3 >", "").Replace("LABSAT_V3 >", "").Replace("  ", " ");

            return val;
        }
    }
}
