// Does a COM client's part with both libraries: sets the target, sets a wrapper's options, runs
// the command, and prints the lines sent and the device's reply.
namespace Example
{
    using System;
    using Melmevo.LabSatAPI;
    using Wideband = Melmevo.LabSat3WBAPI;

    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no target argument it prints the usage line and exits with 1.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- <IP address or serial number> [version, default 3]");
                return 1;
            }

            // The second argument picks the version, 3 when it is absent; int.Parse throws on text
            // that is not a whole number.
            int version = args.Length > 1 ? int.Parse(args[1]) : 3;

            LabSatApiCom api = new LabSatApiCom { Version = version, SerialNumberOrIpAddress = args[0] };
            api.GetLabSatType.Command.Run();
            // Each Run is followed by Print, which shows the text the command sent and the reply
            // it got.
            Print(api.GetLabSatType.Command);

            api.Attenuation.Options.AttenuationLevel = 10;
            api.Attenuation.Options.ApplyToGps = YesNoNotSet.Yes;
            api.Attenuation.Command.Run();
            Print(api.Attenuation.Command);
            // After QueryStatus the command's text is the status query, as the tests check with
            // "ATTN:?", so this Print shows the query and the state the device reports.
            api.Attenuation.Command.QueryStatus();
            Print(api.Attenuation.Command);

            // The wideband library has its own LabSatApiCom, so the version and target are set
            // again on it.
            Wideband.LabSatApiCom wideband = new Wideband.LabSatApiCom { Version = version, SerialNumberOrIpAddress = args[0] };
            Wideband.IConfigConstellationCommandComOptions options = wideband.Config.ConfigConstellation.Options;
            options.Quantization = Wideband.Quantization._2;
            options.Bandwidth = Wideband.Bandwith._30;
            options.Frequency1 = 1575420000;
            wideband.Config.ConfigConstellation.Command.Run();
            Print(wideband.Config.ConfigConstellation.Command);
            return 0;
        }

        private static void Print(IComBase command)
        {
            // Write is used rather than WriteLine because CommandText already ends its last line
            // with a newline.
            Console.Write("sent:  " + command.CommandText);
            Console.WriteLine("reply: " + command.OutputText.Trim());
        }
    }
}
