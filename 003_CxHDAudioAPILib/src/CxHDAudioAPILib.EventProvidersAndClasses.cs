/*
 * Connects the audio driver's COM connection points to managed event handlers, and declares the
 * enums, struct and COM class wrappers that the settings code passes to the driver. Each event
 * provider is built around an object that must implement IConnectionPointContainer, and it looks
 * up its connection point only when the first handler is added. For the two providers that expose
 * events, adding a handler creates a sink helper, registers it with Advise and keeps it, with its
 * cookie, in a list. Removing a handler finds the first helper holding an equal delegate, calls
 * Unadvise with that cookie and, if that helper was the last, releases the connection point. The
 * driver calls the sink helper's method, which forwards the arguments to the stored delegate,
 * while the enums and struct carry no logic: only their numeric values and field order cross into
 * native code.
 */
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Keeps the container, the connection point and the sink-helper list for the karaoke event
    /// interface, using the same lazy lookup in Init as the other providers.
    /// </summary>
    internal sealed class _ICxHDAudioKaraokeEvents_EventProvider : global::CxHDAudioAPILib._ICxHDAudioKaraokeEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// The cast queries the COM object for IConnectionPointContainer and throws
        /// InvalidCastException if the object lacks it. No connection point is looked up here, so
        /// building a provider does not touch the event interface.
        /// </summary>
        public _ICxHDAudioKaraokeEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        /// <summary>
        /// Looks up the connection point for one event interface and starts a fresh, empty helper
        /// list. Both fields are set only after the lookup succeeds, so a non-null connection point
        /// always comes with a list to record helpers in.
        /// </summary>
        private void Init()
        {
            var cp = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // The Guid built from these sixteen bytes is the interface identifier passed to
            // FindConnectionPoint. It must match an event interface the container exposes, or the
            // lookup fails with an exception before either field below is assigned.
            var guid = new global::System.Guid(new byte[] { 0x3f, 0xde, 0x27, 0xf9, 0xe6, 0x81, 0x9d, 0x47, 0xb2, 0x58, 0xaf, 0x29, 0xa9, 0x65, 0x5c, 0x39 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        global::System.Collections.ArrayList m_aEventSinkHelpers;
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        #region IDisposable Members
        /// <summary>
        /// Runs the type's Finalize method through reflection, then calls GC.SuppressFinalize so
        /// the collector does not also queue this object for finalization.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members
    }


    /// <summary>
    /// This object is handed to the driver through Advise, and the driver calls
    /// OnEndPointStateChanged on it, which passes the call on to the one delegate it holds.
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// keeps the type out of type-library browsers.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICxHDAudioEndPointStateChangeEvents_SinkHelper : global::CxHDAudioAPILib._ICxHDAudioEndPointStateChangeEvents
    {
        /// <summary>
        /// Handler for this one subscription. The provider's add accessor sets it right after
        /// Advise, and its remove accessor compares it with Equals to find the helper to drop.
        /// </summary>
        public _ICxHDAudioEndPointStateChangeEvents_OnEndPointStateChangedEventHandler m_OnEndPointStateChangedDelegate;
        /// <summary>
        /// Cookie returned by Advise, which remove later passes to Unadvise to end exactly this
        /// helper's connection. It stays 0 until Advise fills it.
        /// </summary>
        public int m_dwCookie;

        public void OnEndPointStateChanged(string CompositeDeviceId,NewEndPointChange NewEndPoint)
        {
            // Because of this null check, a callback that arrives after Advise but before the
            // delegate is stored does nothing instead of throwing NullReferenceException.
            if (m_OnEndPointStateChangedDelegate != null)
            {
                m_OnEndPointStateChangedDelegate(CompositeDeviceId,NewEndPoint);
                return;
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers. The cookie and delegate start empty
        /// until the provider's add accessor fills them.
        /// </summary>
        internal _ICxHDAudioEndPointStateChangeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnEndPointStateChangedDelegate = null;
        }
    }


    /// <summary>
    /// Exposes OnEndPointStateChanged as a .NET event over the driver's connection point. Each
    /// subscribed delegate gets its own sink helper and its own Advise cookie.
    /// </summary>
    internal sealed class _ICxHDAudioEndPointStateChangeEvents_EventProvider : global::CxHDAudioAPILib._ICxHDAudioEndPointStateChangeEvents_Event, global::System.IDisposable
    {
        public _ICxHDAudioEndPointStateChangeEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        private void Init()
        {
            var cp = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            var guid = new global::System.Guid(new byte[] { 0x2a, 0xeb, 0xfb, 0xa0, 0xfe, 0x57, 0xc3, 0x4d, 0xbb, 0xf7, 0xba, 0xd8, 0x8e, 0xe1, 0xbd, 0x43 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// The custom accessors keep subscriptions in m_aEventSinkHelpers rather than in a delegate
        /// field, and each one is registered separately with the driver, so two handlers mean two
        /// Advise connections.
        /// </summary>
        public event _ICxHDAudioEndPointStateChangeEvents_OnEndPointStateChangedEventHandler OnEndPointStateChanged
        {
            add
            {
                // Locking on the provider instance makes add and remove exclusive of each other,
                // so two subscribers never change Init's results, the list or the connection point
                // at the same time.
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // A null connection point means either that no handler has been added yet or
                    // that the last one was removed and the point released. In both cases Init
                    // rebuilds the point and an empty list.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var o = new global::CxHDAudioAPILib._ICxHDAudioEndPointStateChangeEvents_SinkHelper();
                    var dwCookie = default(int);
                    // Advise runs before the delegate is stored. If it throws, the helper never
                    // reaches the list, and the finally block still releases the lock.
                    m_ConnectionPoint.Advise(o, out dwCookie);
                    o.m_dwCookie = dwCookie;
                    o.m_OnEndPointStateChangedDelegate = value;
                    // Duplicates are allowed: adding the same delegate twice makes two helpers
                    // with two cookies, and each later remove drops only one of them.
                    m_aEventSinkHelpers.Add(o);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // A null list means Init never ran or every handler has been removed, so a
                    // remove in that state changes nothing.
                    if (m_aEventSinkHelpers != null)
                    {
                        // count is read once, before any removal, and is not updated after
                        // RemoveAt. Because the loop stops at the first match, it never indexes
                        // past the shortened list.
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var helper = (global::CxHDAudioAPILib._ICxHDAudioEndPointStateChangeEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // Delegates are equal when they have the same target and method,
                                // so a newly built delegate for the same method removes an earlier
                                // subscription. Only the first matching helper is removed.
                                if ((helper.m_OnEndPointStateChangedDelegate != null) && helper.m_OnEndPointStateChangedDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // This tests the count taken before RemoveAt. With two
                                    // helpers, count is 2, so one helper is removed and the loop
                                    // breaks, leaving one live connection; removing that last one
                                    // sees count 1 and goes on to release the point.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    // Releasing the runtime callable wrapper and clearing both
                                    // fields returns the provider to its starting state, so the
                                    // next add calls Init and looks up the connection point again.
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                // A helper whose delegate does not match is skipped. If no helper
                                // matches, the loop ends with no change.
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime, which lets Init run
        /// again after the connection point has been released.
        /// </summary>
        global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per registered handler. It is null before Init and again after the last
        /// handler is removed.
        /// </summary>
        global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add, and null again once the last handler is gone; add uses that
        /// null to decide whether to call Init.
        /// </summary>
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        #region IDisposable Members
        public void Dispose()
        {
            GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members
    }


    /// <summary>
    /// Sink helper for the channel event interface. It holds only the Advise cookie and no
    /// forwarding delegate.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICxHDAudioChannelEvents_SinkHelper : global::CxHDAudioAPILib._ICxHDAudioChannelEvents
    {
        public int m_dwCookie;

        internal _ICxHDAudioChannelEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }


    /// <summary>
    /// Provider for the channel event interface, with no event accessors: it keeps only the
    /// container, the connection point found by Init and the helper list.
    /// </summary>
    internal sealed class _ICxHDAudioChannelEvents_EventProvider : global::CxHDAudioAPILib._ICxHDAudioChannelEvents_Event, global::System.IDisposable
    {
        public _ICxHDAudioChannelEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        private void Init()
        {
            var cp = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // Identifier of the channel event interface. m_ConnectionPoint stays null until this
            // lookup has succeeded.
            var guid = new global::System.Guid(new byte[] { 0x26, 0x26, 0xbf, 0x41, 0x34, 0x16, 0xe7, 0x48, 0xa5, 0x30, 0x60, 0xe5, 0x52, 0x0d, 0xbd, 0xea });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        global::System.Collections.ArrayList m_aEventSinkHelpers;
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        #region IDisposable Members
        public void Dispose()
        {
            GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members
    }


    /// <summary>
    /// Media-player sink helper, which like the channel one stores only the cookie it would receive
    /// from Advise.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICxHDAudioMediaPlayerEvents_SinkHelper : global::CxHDAudioAPILib._ICxHDAudioMediaPlayerEvents
    {
        public int m_dwCookie;

        internal _ICxHDAudioMediaPlayerEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }


    /// <summary>
    /// Provider for the media-player event interface, following the same Init pattern with its own
    /// interface identifier.
    /// </summary>
    internal sealed class _ICxHDAudioMediaPlayerEvents_EventProvider : global::CxHDAudioAPILib._ICxHDAudioMediaPlayerEvents_Event, global::System.IDisposable
    {
        public _ICxHDAudioMediaPlayerEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        private void Init()
        {
            var cp = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            var guid = new global::System.Guid(new byte[] { 0xff, 0xf9, 0x3f, 0xb9, 0x07, 0x23, 0x6f, 0x4f, 0x84, 0x03, 0x1c, 0x18, 0x1c, 0x7a, 0x90, 0x3d });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        global::System.Collections.ArrayList m_aEventSinkHelpers;
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        #region IDisposable Members
        public void Dispose()
        {
            GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members
    }


    /// <summary>
    /// Sink helper for the features-enumerator event interface, holding only an Advise cookie that
    /// starts at 0.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICxHDAudioFeaturesEnumeratorEvents_SinkHelper : global::CxHDAudioAPILib._ICxHDAudioFeaturesEnumeratorEvents
    {
        public int m_dwCookie;

        internal _ICxHDAudioFeaturesEnumeratorEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }


    /// <summary>
    /// Features-enumerator provider with the same constructor, Init and Dispose shape as the other
    /// providers and no event accessors.
    /// </summary>
    internal sealed class _ICxHDAudioFeaturesEnumeratorEvents_EventProvider : global::CxHDAudioAPILib._ICxHDAudioFeaturesEnumeratorEvents_Event, global::System.IDisposable
    {
        public _ICxHDAudioFeaturesEnumeratorEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        private void Init()
        {
            var cp = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            var guid = new global::System.Guid(new byte[] { 0xcb, 0x4f, 0x86, 0x73, 0x67, 0x99, 0x87, 0x49, 0xae, 0xac, 0x0a, 0x5a, 0x85, 0x21, 0x8e, 0x22 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        global::System.Collections.ArrayList m_aEventSinkHelpers;
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        #region IDisposable Members
        public void Dispose()
        {
            GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members
    }


    /// <summary>
    /// Speaker-device sink helper, storing only its cookie.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICxHDAudioSpeakerDeviceEvents_SinkHelper : global::CxHDAudioAPILib._ICxHDAudioSpeakerDeviceEvents
    {
        public int m_dwCookie;

        internal _ICxHDAudioSpeakerDeviceEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }


    /// <summary>
    /// Provider for the speaker-device event interface. Its Init, like the others, must succeed
    /// before m_ConnectionPoint or m_aEventSinkHelpers holds a value.
    /// </summary>
    internal sealed class _ICxHDAudioSpeakerDeviceEvents_EventProvider : global::CxHDAudioAPILib._ICxHDAudioSpeakerDeviceEvents_Event, global::System.IDisposable
    {
        public _ICxHDAudioSpeakerDeviceEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        private void Init()
        {
            var cp = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            var guid = new global::System.Guid(new byte[] { 0x5c, 0x6b, 0x3d, 0x0f, 0xaa, 0x29, 0xce, 0x42, 0x93, 0x52, 0x7a, 0xa1, 0x4f, 0x36, 0x76, 0x01 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        global::System.Collections.ArrayList m_aEventSinkHelpers;
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        #region IDisposable Members
        public void Dispose()
        {
            GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members
    }


    /// <summary>
    /// The driver calls OnChangeSpeakerConfig on this helper, which forwards the speaker
    /// configuration type and the channel configuration object unchanged to its stored delegate.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICxHDAudioJackConfigEnumeratorEvents_SinkHelper : global::CxHDAudioAPILib._ICxHDAudioJackConfigEnumeratorEvents
    {
        /// <summary>
        /// Set by the jack-config provider after Advise, and matched with Equals when that handler
        /// is removed.
        /// </summary>
        public _ICxHDAudioJackConfigEnumeratorEvents_OnChangeSpeakerConfigEventHandler m_OnChangeSpeakerConfigDelegate;
        public int m_dwCookie;

        public void OnChangeSpeakerConfig(CxSpeakerConfigType aType,object pChanneConfiguration)
        {
            // Forwards the call only when a delegate is stored, so a notification that arrives
            // before add finishes is dropped rather than throwing.
            if (m_OnChangeSpeakerConfigDelegate != null)
            {
                m_OnChangeSpeakerConfigDelegate(aType,pChanneConfiguration);
                return;
            }
        }

        internal _ICxHDAudioJackConfigEnumeratorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnChangeSpeakerConfigDelegate = null;
        }
    }


    /// <summary>
    /// Exposes OnChangeSpeakerConfig as a .NET event. Subscriptions, cookies and the lazily found
    /// connection point are handled exactly as in the endpoint-state provider.
    /// </summary>
    internal sealed class _ICxHDAudioJackConfigEnumeratorEvents_EventProvider : global::CxHDAudioAPILib._ICxHDAudioJackConfigEnumeratorEvents_Event, global::System.IDisposable
    {
        public _ICxHDAudioJackConfigEnumeratorEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        private void Init()
        {
            var cp = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            var guid = new global::System.Guid(new byte[] { 0x98, 0x86, 0xc9, 0xcb, 0xfc, 0x8b, 0x26, 0x41, 0xa4, 0x91, 0x73, 0x24, 0xea, 0xe7, 0x4c, 0xd1 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add creates its own helper and Advise connection, and each remove ends one of them
        /// with Unadvise.
        /// </summary>
        public event _ICxHDAudioJackConfigEnumeratorEvents_OnChangeSpeakerConfigEventHandler OnChangeSpeakerConfig
        {
            add
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    // The first add, or the first one after every handler was removed, runs Init
                    // to find the connection point and make a new list.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    var o = new global::CxHDAudioAPILib._ICxHDAudioJackConfigEnumeratorEvents_SinkHelper();
                    var dwCookie = default(int);
                    // The cookie from Advise is stored on the helper because Unadvise needs it
                    // later. If Advise fails, the exception leaves the list unchanged.
                    m_ConnectionPoint.Advise(o, out dwCookie);
                    o.m_dwCookie = dwCookie;
                    o.m_OnChangeSpeakerConfigDelegate = value;
                    m_aEventSinkHelpers.Add(o);
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                global::System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // Captured before the loop; a matching helper ends the loop, so the stale
                        // count is never used after RemoveAt.
                        int count = m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                var helper = (global::CxHDAudioAPILib._ICxHDAudioJackConfigEnumeratorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if ((helper.m_OnChangeSpeakerConfigDelegate != null) && helper.m_OnChangeSpeakerConfigDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // With three handlers A, B and C, removing B reads count 3,
                                    // removes index 1 and breaks, leaving A and C advised. Once A
                                    // and C are removed in turn, the final removal sees count 1
                                    // and releases the point.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    // After this, both fields are null, so a remove with no
                                    // handlers left does nothing and the next add starts over
                                    // through Init.
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }
        global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        global::System.Collections.ArrayList m_aEventSinkHelpers;
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        #region IDisposable Members
        public void Dispose()
        {
            GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members
    }


    /// <summary>
    /// Its methods are carried out by the COM object with this CLSID. ComSourceInterfaces names its
    /// event interface in a null-separated list ended by a double null, and implementing
    /// IEnumerable lets foreach walk the bands.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("CxHDAudioAPILib._ICCxEQBandEnumeratorEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.GuidAttribute("40F83B96-7CD4-42BE-8DFD-1460E3E5A53C")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CCxEQBandEnumeratorClass : global::CxHDAudioAPILib.ICCxEQBandEnumerator, global::CxHDAudioAPILib.CCxEQBandEnumerator, global::CxHDAudioAPILib._ICCxEQBandEnumeratorEvents_Event, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the native
        /// IEnumVARIANT in a managed IEnumerator, so callers enumerate with foreach.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
    }


    /// <summary>
    /// COM class for channel volume. Its single shown method is reached through dispatch id 1.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("041CC268-AEA1-4FC8-9E2C-6D038E01C8A1")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("CxHDAudioAPILib._ICCxHDAudioChannelVolumeEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CCxHDAudioChannelVolumeClass : global::CxHDAudioAPILib.ICCxHDAudioChannelVolume, global::CxHDAudioAPILib.CCxHDAudioChannelVolume, global::CxHDAudioAPILib._ICCxHDAudioChannelVolumeEvents_Event
    {
        /// <summary>
        /// Both bounds come back from the COM object in one call through the two out parameters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void GetRange(out double minRange,out double maxRange);
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// 0 means compatible, and each non-zero value names the reason the application cannot run.
    /// </summary>
    public enum CxApplicationCompatibility :int
    {
        Compatible=0,
        NoCallarioDevicesFound=1,
        RunningInTerminalSession=2,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Capture is 0, so a default-initialised direction value reads as Capture.
    /// </summary>
    public enum CxAudioDirection :int
    {
        Capture=0,
        Render=1,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Values are multiples of 16, from 16 up to 176, so none is 0, and default(CxAudioEndPoint)
    /// matches no member.
    /// </summary>
    public enum CxAudioEndPoint :int
    {
        SpeakerEndPoint=16,
        SPDIFEndPoint=32,
        MicrophoneEndPoint=48,
        LineINEndPoint=64,
        HeadPhoneEndPoint=80,
        SUMEndPoint=96,
        CDINEndPoint=112,
        BluetoothEndPoint=128,
        HDMIEndPoint=144,
        USBEndPoint=160,
        LINEOUTEndPoint=176,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Consecutive values from 0 to 11, with SSP_DISABLE and SSP_ENABLE first and the setup modes
    /// after them.
    /// </summary>
    public enum CxAudioSmartSSPStatus :int
    {
        SSP_DISABLE=0,
        SSP_ENABLE=1,
        SSP_SETUP_FOR_ONLY_MY_VOICE=2,
        SSP_SETUP_FOR_MULTIPLE_VOICE=3,
        SSP_SETUP_FOR_ASR=4,
        SSP_SETUP_FOR_VOIP=5,
        SSP_SETUP_FOR_EXT_MIC=6,
        SSP_SETUP_FOR_INT_MIC_MONO=7,
        SSP_SETUP_FOR_MONO_NOISE_CANCEL=8,
        SSP_SETUP_FOR_MONO_AEC=9,
        SSP_SETUP_FOR_MONO_NO_NC_OR_AEC=10,
        SSP_NON=11,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Each value equals the sample width in bits, so casting to int gives the bit count directly,
    /// for example BPS_24 gives 24. Dividing by 8 gives whole bytes for 16, 24 and 32 but not for
    /// 20.
    /// </summary>
    public enum CxBitsPerSample :int
    {
        BPS_16=16,
        BPS_20=20,
        BPS_24=24,
        BPS_32=32,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Consecutive values from 0 to 13, with UnknownDevice last. InternalMicrophone is 0 and is
    /// therefore the default value.
    /// </summary>
    public enum CxCaptureDeviceType :int
    {
        InternalMicrophone=0,
        GenericMicrophone=1,
        MicrophoneArray=2,
        DockingMicrophone=3,
        ExternalMicrophone=4,
        StereoMix=5,
        SPDIFInput=6,
        AudioInput=7,
        USBMicrophone=8,
        BluetoothMicrophone=9,
        BluetoothHeadsetMicrophone=10,
        BluetoothHandsetMicrophone=11,
        UnknownDigitalPassthroughMicrophone=12,
        UnknownDevice=13,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Only two channels are named: left is 0 and right is 1.
    /// </summary>
    public enum CxChannelType :int
    {
        LeftSpeaker=0,
        RightSpeaker=1,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// UnknownBus is 0, so an unset bus type reads as unknown.
    /// </summary>
    public enum CxEndPointBusType :int
    {
        UnknownBus=0,
        HDAudioBus=1,
        USBBus=2,
        BluetoothBus=3,
        HDMIBus=4,
        ISSTBus=5,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Nine int-sized enum fields with Pack=4 give 36 bytes with no padding, laid out in
    /// declaration order. Reordering or adding fields changes the layout the native side reads.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct CxEndpointEnumerationFilters
    {
        /// <summary>
        /// Each field holds an OR of CxEnumerationFilterFlags values that applies to one endpoint
        /// kind.
        /// </summary>
        public CxEnumerationFilterFlags SpeakerFilter;
        public CxEnumerationFilterFlags MicrophoneFilter;
        public CxEnumerationFilterFlags HeadphoneFilter;
        public CxEnumerationFilterFlags SPDIFInFilter;
        public CxEnumerationFilterFlags SPDIFOutFilter;
        public CxEnumerationFilterFlags LineInFilter;
        public CxEnumerationFilterFlags LineOutFilter;
        public CxEnumerationFilterFlags StereoMixFilter;
        public CxEnumerationFilterFlags HDMIFilter;
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// Each member from 1 to 536870912 is a distinct power of two, with six per bus in the same
    /// order: Enumerate, MustBeActive, MustBeEnabled, MustBePresent, MustBePlugged, MustBeCallario.
    /// Each bus starts six bits above the previous one, so USB starts at 64 (1&lt;&lt;6) and HDMI
    /// at 4096 (1&lt;&lt;12).
    /// </summary>
    public enum CxEnumerationFilterFlags :int
    {
        EnumerateHDAudioEndpoints=1,
        MustBeActiveHDAudioEndpoints=2,
        MustBeEnabledHDAudioEndpoints=4,
        MustBePresentHDAudioEndpoints=8,
        MustBePluggedHDAudioEndpoints=16,
        MustBeCallarioHDAudioEndpoints=32,
        EnumerateUSBEndpoints=64,
        MustBeActiveUSBEndpoints=128,
        MustBeEnabledUSBEndpoints=256,
        MustBePresentUSBEndpoints=512,
        MustBePluggedUSBEndpoints=1024,
        MustBeCallarioUSBEndpoints=2048,
        EnumerateHDMIEndpoints=4096,
        MustBeActiveHDMIEndpoints=8192,
        MustBeEnabledHDMIEndpoints=16384,
        MustBePresentHDMIEndpoints=32768,
        MustBePluggedHDMIEndpoints=65536,
        MustBeCallarioHDMIEndpoints=131072,
        EnumerateBluetoothEndpoints=262144,
        MustBeActiveBluetoothEndpoints=524288,
        MustBeEnabledBluetoothEndpoints=1048576,
        MustBePresentBluetoothEndpoints=2097152,
        MustBePluggedBluetoothEndpoints=4194304,
        MustBeCallarioBluetoothEndpoints=8388608,
        EnumerateISSTAudioEndpoints=16777216,
        MustBeActiveISSTEndpoints=33554432,
        MustBeEnabledISSTEndpoints=67108864,
        MustBePresentISSTEndpoints=134217728,
        MustBePluggedISSTEndpoints=268435456,
        MustBeCallarioISSTEndpoints=536870912,
        /// <summary>
        /// These last two members are combinations, not single bits, so checking for one needs
        /// (value &amp; mask) == mask rather than equality with a single flag.
        /// </summary>
        SAII_FilterFlags=219436877,
        TorritixGUI_FilterFlags=754974765,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// ThreeDimensionImmersion and ThreeDimensionEmmersion share the value 2, so they compare
    /// equal, and converting 2 back to a name may give either one.
    /// </summary>
    public enum CxHDAudio3DEffects :int
    {
        No3dEffects=0,
        PhantomSpeakers=1,
        ThreeDimensionImmersion=2,
        ThreeDimensionEmmersion=2,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// COM class for automatic gain control, with enable state read and written through dispatch
    /// ids 1 and 2.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("CxHDAudioAPILib._ICxHDAudioAGCEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.GuidAttribute("8C31D7A8-41B5-419A-B988-13B907B80315")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CxHDAudioAGCClass : global::CxHDAudioAPILib.ICxHDAudioAGC, global::CxHDAudioAPILib.CxHDAudioAGC, global::CxHDAudioAPILib._ICxHDAudioAGCEvents_Event
    {
        /// <summary>
        /// Returns the current enable state as reported by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern System.Boolean GetEnabled();

        /// <summary>
        /// The InAttribute marks bEnable as passed to the COM object only; nothing is copied back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetEnabled([global::System.Runtime.InteropServices.InAttribute()] bool bEnable);
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// SingleStream is 0, and the three multi-stream modes follow as 1 to 3.
    /// </summary>
    public enum CxHDAudioAudioDirectorMode :int
    {
        SingleStream=0,
        MultiStream=1,
        MultiStreamPlayback=2,
        MultiStreamCapture=3,
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// COM class for one audio channel. Its event interface is named in the same
    /// double-null-terminated ComSourceInterfaces list form.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("CxHDAudioAPILib._ICxHDAudioChannelEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.GuidAttribute("B21DBC11-B212-45B6-B651-4F5DD127E8B9")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CxHDAudioChannelClass : global::CxHDAudioAPILib.ICxHDAudioChannel, global::CxHDAudioAPILib.CxHDAudioChannel, global::CxHDAudioAPILib._ICxHDAudioChannelEvents_Event
    {
        /// <summary>
        /// Dispatch id 6 returns a CxSpectrumDataState value from the COM object after it refreshes
        /// the peak values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern global::CxHDAudioAPILib.CxSpectrumDataState RefreshPeakValues();
    }
}
namespace CxHDAudioAPILib
{
    /// <summary>
    /// COM class that enumerates channels, and like the EQ band enumerator it can be walked with
    /// foreach.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("CxHDAudioAPILib._ICxHDAudioChannelEnumeratorEvents\0\0")]
    [global::System.Runtime.InteropServices.GuidAttribute("C1576EB0-68E3-4BA9-A114-9DC94D56C0E7")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CxHDAudioChannelEnumeratorClass : global::CxHDAudioAPILib.ICxHDAudioChannelEnumerator, global::CxHDAudioAPILib.CxHDAudioChannelEnumerator, global::CxHDAudioAPILib._ICxHDAudioChannelEnumeratorEvents_Event, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Uses the same DISPID_NEWENUM id and IEnumVARIANT-to-IEnumerator marshaler as the EQ band
        /// enumerator, so enumeration goes through the native enumerator.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
    }
}
