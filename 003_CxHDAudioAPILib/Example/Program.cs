/*
 * Does the host's part for the driver's events:
 *   endpoint deviceId state     (state: a NewEndPointChange name)
 *   speaker configType          (configType: an integer)
 * The provider is created as the runtime creates it, from the _Event interface's
 * ComEventInterface attribute, with the driver stand-in as the connection point container. Two
 * handlers are added, the event is raised, one handler is removed and the event raised again.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using CxHDAudioAPILib;
using Driver = CxHDAudioDriver.CxHDAudioDriver;

class Program
{
    static object CreateProvider(Type eventInterface, object container)
    {
        var attribute = eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>();
        return Activator.CreateInstance(attribute.EventProvider, container);
    }

    static int Main(string[] args)
    {
        var driver = new Driver(typeof(_ICxHDAudioEndPointStateChangeEvents), typeof(_ICxHDAudioJackConfigEnumeratorEvents));
        if (args.Length == 3 && args[0] == "endpoint" && Enum.TryParse(args[2], out NewEndPointChange state) && Enum.IsDefined(state))
        {
            var events = (_ICxHDAudioEndPointStateChangeEvents_Event)CreateProvider(typeof(_ICxHDAudioEndPointStateChangeEvents_Event), driver);
            _ICxHDAudioEndPointStateChangeEvents_OnEndPointStateChangedEventHandler first = (id, s) => Console.WriteLine("handler 1: " + id + " " + s);
            _ICxHDAudioEndPointStateChangeEvents_OnEndPointStateChangedEventHandler second = (id, s) => Console.WriteLine("handler 2: " + id + " " + s);
            events.OnEndPointStateChanged += first;
            events.OnEndPointStateChanged += second;
            driver.RaiseEndPointStateChanged(args[1], state);
            events.OnEndPointStateChanged -= first;
            Console.WriteLine("handler 1 removed");
            driver.RaiseEndPointStateChanged(args[1], state);
            return 0;
        }
        if (args.Length == 2 && args[0] == "speaker" && int.TryParse(args[1], out int configType))
        {
            var events = (_ICxHDAudioJackConfigEnumeratorEvents_Event)CreateProvider(typeof(_ICxHDAudioJackConfigEnumeratorEvents_Event), driver);
            _ICxHDAudioJackConfigEnumeratorEvents_OnChangeSpeakerConfigEventHandler first = (t, jack) => Console.WriteLine("handler 1: " + (int)t);
            _ICxHDAudioJackConfigEnumeratorEvents_OnChangeSpeakerConfigEventHandler second = (t, jack) => Console.WriteLine("handler 2: " + (int)t);
            events.OnChangeSpeakerConfig += first;
            events.OnChangeSpeakerConfig += second;
            driver.RaiseChangeSpeakerConfig((CxSpeakerConfigType)configType, null);
            events.OnChangeSpeakerConfig -= first;
            Console.WriteLine("handler 1 removed");
            driver.RaiseChangeSpeakerConfig((CxSpeakerConfigType)configType, null);
            return 0;
        }
        Console.Error.WriteLine("usage: CxHDAudioExample endpoint deviceId state | speaker configType");
        return 2;
    }
}
