/*
 * Drives SoundResearchClient from the command line:
 *   endpoint endpoint2 mode on|off [isstSpeakerId] [usbId]
 * An ISST speaker id turns on the ISST configuration and becomes the speaker the endpoint
 * enumeration reports; a USB id becomes GlobalDefinitions.SrUsbId.
 */
using System;
using System.Diagnostics;
using Flow.Core;
using Flow.Core.Client;
using Flow.Enhancements.SoundResearch;

class Program
{
    static int Main(string[] args)
    {
        GlobalDefinitions.RenderEndpointType endpoint, endpoint2;
        OpModes mode;
        // Enum.TryParse also accepts numeric strings, so "9" would parse as a mode; the IsDefined
        // checks turn such values into a usage error. The on/off switch is compared
        // case-sensitively.
        if (args.Length < 4
            || !Enum.TryParse(args[0], out endpoint) || !Enum.IsDefined(endpoint)
            || !Enum.TryParse(args[1], out endpoint2) || !Enum.IsDefined(endpoint2)
            || !Enum.TryParse(args[2], out mode) || !Enum.IsDefined(mode)
            || (args[3] != "on" && args[3] != "off"))
        {
            Console.Error.WriteLine("usage: SoundResearchExample endpoint endpoint2 mode on|off [isstSpeakerId] [usbId]");
            Console.Error.WriteLine("  endpoint: " + string.Join(", ", Enum.GetNames<GlobalDefinitions.RenderEndpointType>()));
            Console.Error.WriteLine("  mode: " + string.Join(", ", Enum.GetNames<OpModes>()));
            // Exit code 2 marks bad arguments; a full run returns 0.
            return 2;
        }

        // The optional ids go into shared static state before the client is created, and the ISST
        // flag is set only when a speaker id is given.
        if (args.Length > 4)
        {
            SmartAudioConfiguration.Instance.IsISST = true;
            AudioEndpointEnumeration.SpeakerId = args[4];
        }
        if (args.Length > 5)
            GlobalDefinitions.SrUsbId = args[5];
        // FlowLog writes through Trace, so from here on its lines reach the console; usage errors
        // above go only to standard error.
        Trace.Listeners.Add(new ConsoleTraceListener());

        // The client starts on the first endpoint and ends on the second, so the state printed
        // below is the state after that switch.
        var client = new SoundResearchClient(endpoint);
        client.ToggleEnhancements(args[3] == "on");
        client.ChangeOperatingMode(mode);
        client.ChangeCurrentEndpoint(endpoint2);

        Console.WriteLine("IsEnhancementsEnabled=" + client.IsEnhancementsEnabled);
        Console.WriteLine("IsMusicMode=" + client.IsMusicMode + " IsVoiceMode=" + client.IsVoiceMode + " IsMovieMode=" + client.IsMovieMode);
        Console.WriteLine("GetCurrentOpMode=" + client.GetCurrentOpMode());
        Console.WriteLine("IsSoundResearchInstalled=" + SoundResearchClient.IsSoundResearchInstalled());
        return 0;
    }
}
