/*
 * Checks the event providers against the in-memory driver. Each test builds a provider the way the
 * runtime would, subscribes delegates, raises events on the driver and compares the strings the
 * handlers append to _received. Subscription state is also read straight from the driver's sink
 * cookies. xUnit creates a fresh instance for each test, so _driver and _received start empty
 * every time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using CxHDAudioAPILib;
using Xunit;
using Driver = CxHDAudioDriver.CxHDAudioDriver;

public class EventProviderTests
{
    /// <summary>
    /// Only the two source interfaces that have events get connection points; the last test builds
    /// a driver with none.
    /// </summary>
    readonly Driver _driver = new Driver(typeof(_ICxHDAudioEndPointStateChangeEvents), typeof(_ICxHDAudioJackConfigEnumeratorEvents));
    readonly List<string> _received = new List<string>();

    // Created as the runtime creates it: the provider named by the _Event interface's attribute.
    T Provider<T>()
    {
        var attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
        return (T)Activator.CreateInstance(attribute.EventProvider, _driver);
    }

    _ICxHDAudioEndPointStateChangeEvents_OnEndPointStateChangedEventHandler Handler(string name)
    {
        // Each call makes a new delegate, so removing a fresh Handler(name) never matches one
        // already added.
        return (id, state) => _received.Add(name + " " + id + " " + state);
    }

    [Fact]
    public void EndPointStateHandlerReceivesDriverCall()
    {
        var events = Provider<_ICxHDAudioEndPointStateChangeEvents_Event>();
        events.OnEndPointStateChanged += Handler("a");
        _driver.RaiseEndPointStateChanged("SPK", NewEndPointChange.DeviceUnplugged);
        Assert.Equal(new[] { "a SPK DeviceUnplugged" }, _received);
    }

    [Fact]
    public void SpeakerConfigHandlerReceivesDriverCall()
    {
        var events = Provider<_ICxHDAudioJackConfigEnumeratorEvents_Event>();
        var jack = new object();
        events.OnChangeSpeakerConfig += (type, j) => _received.Add((int)type + " " + (j == jack));
        _driver.RaiseChangeSpeakerConfig((CxSpeakerConfigType)3, jack);
        Assert.Equal(new[] { "3 True" }, _received);
    }

    [Fact]
    public void RemovingOneHandlerUnadvisesOnlyItsOwnCookie()
    {
        var events = Provider<_ICxHDAudioEndPointStateChangeEvents_Event>();
        var first = Handler("a");
        events.OnEndPointStateChanged += first;
        events.OnEndPointStateChanged += Handler("b");
        // Two distinct cookies show that each += advised its own sink.
        var cookies = _driver.Cookies(typeof(_ICxHDAudioEndPointStateChangeEvents));
        Assert.Equal(2, new HashSet<int>(cookies).Count);

        events.OnEndPointStateChanged -= first;
        // Removing a delegate that was never added must not unadvise anything, so the count stays
        // at one.
        events.OnEndPointStateChanged -= Handler("never added");
        Assert.Single(_driver.Cookies(typeof(_ICxHDAudioEndPointStateChangeEvents)));
        _driver.RaiseEndPointStateChanged("HP", NewEndPointChange.DeviceAdded);
        Assert.Equal(new[] { "b HP DeviceAdded" }, _received);
    }

    [Fact]
    public void SameDelegateAddedTwiceIsRemovedOneAtATime()
    {
        var events = Provider<_ICxHDAudioJackConfigEnumeratorEvents_Event>();
        _ICxHDAudioJackConfigEnumeratorEvents_OnChangeSpeakerConfigEventHandler handler = (type, j) => _received.Add("x");
        events.OnChangeSpeakerConfig += handler;
        events.OnChangeSpeakerConfig += handler;
        events.OnChangeSpeakerConfig -= handler;
        // default gives config type 0. The value does not matter here, only how many times the
        // handler runs.
        _driver.RaiseChangeSpeakerConfig(default, null);
        Assert.Equal(new[] { "x" }, _received);
    }

    [Fact]
    public void AddFailsWhenDriverLacksTheConnectionPoint()
    {
        // Creating the provider on a driver built with no source interfaces succeeds; the failure
        // comes only when += looks for the missing connection point.
        var events = (_ICxHDAudioJackConfigEnumeratorEvents_Event)Activator.CreateInstance(
            typeof(_ICxHDAudioJackConfigEnumeratorEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, new Driver());
        Assert.Throws<COMException>(() => events.OnChangeSpeakerConfig += (type, j) => { });
    }
}
