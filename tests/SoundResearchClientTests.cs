/*
 * Exercises SoundResearchClient against the SoundResearchLib calls it wraps, checking which APO
 * handle each endpoint selects, the IO configuration and content type written for it, and how
 * enhancement and operating-mode flags follow the library's user parameter. Every test first
 * resets process-wide settings in the constructor, then starts a first client through
 * NewSingleton. Trace output is captured into a list so tests can assert on logged errors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Flow.Core;
using Flow.Core.Client;
using Flow.Enhancements.SoundResearch;
using SoundResearchLibrary;
using Xunit;
using Endpoint = Flow.Core.GlobalDefinitions.RenderEndpointType;

// The client and its configuration are process-wide, so these tests share one class and run in turn.
public class SoundResearchClientTests : IDisposable
{
    readonly List<string> _log = new List<string>();
    readonly TraceListener _listener;

    /// <summary>
    /// Each Write and WriteLine call is stored as its own entry, so assertions can match lines by
    /// prefix.
    /// </summary>
    class LogListener : TraceListener
    {
        readonly List<string> _lines;
        public LogListener(List<string> lines) { _lines = lines; }
        public override void Write(string message) { _lines.Add(message); }
        public override void WriteLine(string message) { _lines.Add(message); }
    }

    public SoundResearchClientTests()
    {
        _listener = new LogListener(_log);
        // The listener is added here and removed in Dispose; xUnit builds a new class instance per
        // test, so each test reads only its own log.
        Trace.Listeners.Add(_listener);
        // These globals outlive a test, so they are returned to defaults here and each test sets
        // only what it needs afterwards.
        SmartAudioConfiguration.Instance.IsISST = false;
        SmartAudioConfiguration.Instance.DisabledHardwareAcceleration = false;
        AudioEndpointEnumeration.SpeakerId = string.Empty;
        GlobalDefinitions.SrUsbId = string.Empty;
        GlobalDefinitions.IsClassicMode = false;
    }

    public void Dispose()
    {
        Trace.Listeners.Remove(_listener);
    }

    // The client initializes once per process; each test starts a first instance of its own.
    static SoundResearchClient NewSingleton(Endpoint endpoint)
    {
        // Clearing the private static field lets the constructor act as a first instance again; if
        // the field were renamed, GetField would return null and this line would throw.
        typeof(SoundResearchClient).GetField("_singleton", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        var client = new SoundResearchClient(endpoint);
        // Confirms the constructor registered itself as the shared Singleton.
        Assert.Same(client, SoundResearchClient.Singleton);
        return client;
    }

    static string IoConfig(IntPtr handle)
    {
        string config = null;
        // Asserting on the call's result makes a failed read fail the test instead of returning
        // null.
        Assert.True(SoundResearchLib.GetIOConfig(handle, ref config));
        return config;
    }

    [Fact]
    public void CreateWithIsstMakesHandlesForSpeakerExternalAndUsb()
    {
        SmartAudioConfiguration.Instance.IsISST = true;
        AudioEndpointEnumeration.SpeakerId = "HDAUDIO.FUNC_01.SPK";
        GlobalDefinitions.SrUsbId = "USB1";
        var client = NewSingleton(Endpoint.UsbDevice);

        Assert.Equal("Headphones", IoConfig(client.CurrentApoComHandle));
        // The test expects the other ISST handles, at offsets -2 and -1 from the current one, to
        // report the same IO configuration.
        Assert.Equal("Headphones", IoConfig(client.CurrentApoComHandle - 2));
        Assert.Equal("Headphones", IoConfig(client.CurrentApoComHandle - 1));
        Assert.False(client.IsEnhancementsEnabled);
    }

    [Fact]
    public void IsstHandlesKeepTheirPositions()
    {
        SmartAudioConfiguration.Instance.IsISST = true;
        var client = NewSingleton(Endpoint.DigitalLine);
        Assert.Equal("LineOut", IoConfig(client.CurrentApoComHandle));

        AudioEndpointEnumeration.SpeakerId = "HDAUDIO.FUNC_01.SPK";
        GlobalDefinitions.SrUsbId = "USB1";
        // A second first instance is built once the speaker and USB IDs exist, so the switch to
        // UsbDevice must find a handle and log no Error line.
        client = NewSingleton(Endpoint.InternalSpeakers);
        client.ChangeCurrentEndpoint(Endpoint.UsbDevice);
        Assert.Equal("Headphones", IoConfig(client.CurrentApoComHandle));
        Assert.DoesNotContain(_log, line => line.StartsWith("Error"));
    }

    [Fact]
    public void SetupAdoptsTheLibraryContentMode()
    {
        var client = NewSingleton(Endpoint.InternalSpeakers);
        Assert.False(client.IsMovieMode);
        // Content type and user parameter are written straight to the library, so the client can
        // only learn them by reading library state when the endpoint is set up again.
        SoundResearchLib.SetContentType(client.CurrentApoComHandle, SoundResearchValues.OpModeMovie);
        SoundResearchLib.SetUserParameter(client.CurrentApoComHandle, 0, 1.0f);

        client.ChangeCurrentEndpoint(Endpoint.InternalSpeakers);

        Assert.True(client.IsMovieMode);
        Assert.True(client.IsEnhancementsEnabled);
    }

    [Fact]
    public void ChangeCurrentEndpointPicksHandleAndIoConfig()
    {
        var client = NewSingleton(Endpoint.InternalSpeakers);
        IntPtr internalHandle = client.CurrentApoComHandle;
        Assert.Equal("AnyOutput", IoConfig(internalHandle));

        client.ChangeCurrentEndpoint(Endpoint.DigitalLine);
        // DigitalLine selects the handle one above the internal-speaker handle, yet the LineOut
        // configuration is read back through the internal handle.
        Assert.Equal(internalHandle + 1, client.CurrentApoComHandle);
        Assert.Equal("LineOut", IoConfig(internalHandle));

        GlobalDefinitions.IsClassicMode = true;
        // In classic mode the same request stays on the internal-speaker handle.
        client.ChangeCurrentEndpoint(Endpoint.DigitalLine);
        Assert.Equal(internalHandle, client.CurrentApoComHandle);
    }

    [Fact]
    public void UsbEndpointWithoutUsbHandleIsLoggedFailure()
    {
        var client = NewSingleton(Endpoint.InternalSpeakers);
        client.ChangeCurrentEndpoint(Endpoint.UsbDevice);
        Assert.Contains(_log, line => line.StartsWith("Error SoundResearchClient::SetIoConfiguration(): Failed to set SoundResearch endpoint type"));
        // After the failed switch, reading the user parameter gives -1.0.
        Assert.Equal(-1.0f, client.GetUserParameter());
    }

    [Fact]
    public void ToggleWritesOnlyWhenValueDiffers()
    {
        var client = NewSingleton(Endpoint.InternalSpeakers);
        client.ToggleEnhancements(true);
        Assert.True(client.IsEnhancementsEnabled);
        Assert.Equal(1.0f, client.GetUserParameter());

        // Clearing the log isolates the repeated toggle, which must not write the parameter again
        // because the value already matches.
        _log.Clear();
        client.ToggleEnhancements(true);
        Assert.DoesNotContain(_log, line => line.Contains("SEAPOCOMAPI_SetUserParameter"));

        client.ToggleEnhancements(false);
        Assert.False(client.IsEnhancementsEnabled);
        Assert.Equal(0.0f, client.GetUserParameter());
    }

    [Fact]
    public void ChangeOperatingModeStoresCe2VoiceAsVoice()
    {
        var client = NewSingleton(Endpoint.InternalSpeakers);
        // Ce2Voice is stored as Voice, and that stored mode is what the call returns.
        Assert.Equal(OpModes.Voice, client.ChangeOperatingMode(OpModes.Ce2Voice));
        Assert.True(client.IsVoiceMode);
        string content = null;
        Assert.True(SoundResearchLib.GetContentType(client.CurrentApoComHandle, ref content));
        Assert.Equal(SoundResearchValues.OpModeVoice, content);

        client.ChangeOperatingMode(OpModes.Music);
        Assert.True(client.IsMusicMode);
        Assert.False(client.IsVoiceMode);
    }

    [Fact]
    public void GetCurrentOpModeIsDefaultWhileParameterIsZero()
    {
        var client = NewSingleton(Endpoint.InternalSpeakers);
        client.ChangeOperatingMode(OpModes.Movie);
        // The mode is Movie, but with the user parameter at 0 the reported mode is Default;
        // setting it to 1.0 exposes Movie.
        Assert.Equal(OpModes.Default, client.GetCurrentOpMode());

        client.SetUserParameter(0, 1.0f);
        Assert.Equal(OpModes.Movie, client.GetCurrentOpMode());
    }

    [Fact]
    public void UserParameterIsSetAndRead()
    {
        var client = NewSingleton(Endpoint.InternalSpeakers);
        Assert.True(client.SetUserParameter(0, 1.0f));
        Assert.Equal(1.0f, client.GetUserParameter());
    }

    [Fact]
    public void InstalledWhenTheLibraryFileExists()
    {
        // Installation is judged by the library file's presence in the system folder, so an empty
        // file is enough.
        string path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\" + SoundResearchLib.AudioAPIDLLName;
        Assert.False(SoundResearchClient.IsSoundResearchInstalled());
        File.WriteAllText(path, string.Empty);
        try
        {
            Assert.True(SoundResearchClient.IsSoundResearchInstalled());
        }
        finally
        {
            // Deleting in finally restores the absent state that the first assertion relies on in
            // later runs.
            File.Delete(path);
        }
    }
}
