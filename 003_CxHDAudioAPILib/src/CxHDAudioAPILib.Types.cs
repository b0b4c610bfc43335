/*
 * The rest of the managed view of the driver's type library that the COM classes and event
 * providers in CxHDAudioAPILib.EventProvidersAndClasses.cs name: the dispatch-only source
 * interfaces, the _Event interfaces that tie each source interface to its provider, the COM
 * classes' interfaces and coclass interfaces, and the enums used only as parameter and return
 * types. Source interface Guids are the ones the
 * providers build from their sixteen bytes. The class and coclass interface ids are not in the
 * code: the Guids given to them here are new.
 */
namespace CxHDAudioAPILib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interfaces are dispatch-only, so a sink's methods are reached through
    /// IDispatch::Invoke by dispatch id, not through a vtable. This one and the next four declare
    /// no members.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("F927DE3F-81E6-479D-B258-AF29A9655C39")]
    public interface _ICxHDAudioKaraokeEvents {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("41BF2626-1634-48E7-A530-60E5520DBDEA")]
    public interface _ICxHDAudioChannelEvents {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("B93FF9FF-2307-4F6F-8403-1C181C7A903D")]
    public interface _ICxHDAudioMediaPlayerEvents {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("73864FCB-9967-4987-AEAC-0A5A85218E22")]
    public interface _ICxHDAudioFeaturesEnumeratorEvents {
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("0F3D6B5C-29AA-42CE-9352-7AA14F367601")]
    public interface _ICxHDAudioSpeakerDeviceEvents {
    }

    /// <summary>
    /// The ComEventInterface attribute pairs the source interface with its provider type. When code
    /// casts the driver object to this _Event interface, the runtime creates that provider with the
    /// object as its connection point container, which is what the tests do by hand.
    /// ComVisible(false) keeps the interface out of anything exported to COM.
    /// </summary>
    [ComEventInterface(typeof(_ICxHDAudioKaraokeEvents), typeof(_ICxHDAudioKaraokeEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioKaraokeEvents_Event {
    }

    [ComEventInterface(typeof(_ICxHDAudioEndPointStateChangeEvents), typeof(_ICxHDAudioEndPointStateChangeEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioEndPointStateChangeEvents_Event {
        /// <summary>
        /// Each += advises one sink on the driver's connection point and gets its own cookie. A -=
        /// unadvises only that handler's cookie, and removing a handler that was never added leaves
        /// the sinks as they were.
        /// </summary>
        event _ICxHDAudioEndPointStateChangeEvents_OnEndPointStateChangedEventHandler OnEndPointStateChanged;
    }

    [ComEventInterface(typeof(_ICxHDAudioChannelEvents), typeof(_ICxHDAudioChannelEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioChannelEvents_Event {
    }

    [ComEventInterface(typeof(_ICxHDAudioMediaPlayerEvents), typeof(_ICxHDAudioMediaPlayerEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioMediaPlayerEvents_Event {
    }

    [ComEventInterface(typeof(_ICxHDAudioFeaturesEnumeratorEvents), typeof(_ICxHDAudioFeaturesEnumeratorEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioFeaturesEnumeratorEvents_Event {
    }

    [ComEventInterface(typeof(_ICxHDAudioSpeakerDeviceEvents), typeof(_ICxHDAudioSpeakerDeviceEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioSpeakerDeviceEvents_Event {
    }

    /// <summary>
    /// The provider looks up its source interface by Guid among the driver's connection points. If
    /// the driver was created without that interface, += throws a COMException.
    /// </summary>
    [ComEventInterface(typeof(_ICxHDAudioJackConfigEnumeratorEvents), typeof(_ICxHDAudioJackConfigEnumeratorEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioJackConfigEnumeratorEvents_Event {
        /// <summary>
        /// Adding the same delegate twice gives two sinks. One -= removes only one of them, so the
        /// delegate still runs once for each raised event.
        /// </summary>
        event _ICxHDAudioJackConfigEnumeratorEvents_OnChangeSpeakerConfigEventHandler OnChangeSpeakerConfig;
    }

    /// <summary>
    /// The next four _Event interfaces have neither a ComEventInterface attribute nor events. Here
    /// they serve only as base interfaces of the coclass interfaces below, so nothing can be
    /// subscribed through them.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICCxEQBandEnumeratorEvents_Event {
    }

    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICCxHDAudioChannelVolumeEvents_Event {
    }

    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioAGCEvents_Event {
    }

    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICxHDAudioChannelEnumeratorEvents_Event {
    }

    /// <summary>
    /// No InterfaceType attribute means the runtime treats this interface as dual. Calls go through
    /// vtable slots after IDispatch's, in declaration order, so reordering or inserting members
    /// changes which native method runs.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("58CD7CD1-F76E-492F-AA5F-0ACD1CBE62F8")]
    public interface ICCxEQBandEnumerator : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as an
        /// IEnumerator, so foreach over the object works, and new puts this COM slot in place of
        /// IEnumerable's method. InternalCall has the runtime supply the call for these bodiless
        /// methods.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// This interface shares ICCxEQBandEnumerator's Guid and names CCxEQBandEnumeratorClass in
    /// CoClass. That lets new CCxEQBandEnumerator() compile to creating that class and handing back
    /// this interface.
    /// </summary>
    [ComImport]
    [CoClass(typeof(CCxEQBandEnumeratorClass))]
    [Guid("58CD7CD1-F76E-492F-AA5F-0ACD1CBE62F8")]
    public interface CCxEQBandEnumerator : ICCxEQBandEnumerator, _ICCxEQBandEnumeratorEvents_Event {
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("73F93A90-12BC-4488-918D-5C1C845631CA")]
    public interface ICCxHDAudioChannelVolume {
        
        /// <summary>
        /// Both limits come back through out parameters. Without PreserveSig, a failing HRESULT
        /// surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void GetRange(out double minRange, out double maxRange);
    }

    [ComImport]
    [CoClass(typeof(CCxHDAudioChannelVolumeClass))]
    [Guid("73F93A90-12BC-4488-918D-5C1C845631CA")]
    public interface CCxHDAudioChannelVolume : ICCxHDAudioChannelVolume, _ICCxHDAudioChannelVolumeEvents_Event {
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("C2207BF6-51E5-415D-A489-DF01AF2FF1F8")]
    public interface ICxHDAudioAGC {
        
        /// <summary>
        /// GetEnabled must stay before SetEnabled because vtable order follows declaration order.
        /// The bool crosses COM as VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool GetEnabled();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetEnabled([In] bool bEnable);
    }

    [ComImport]
    [CoClass(typeof(CxHDAudioAGCClass))]
    [Guid("C2207BF6-51E5-415D-A489-DF01AF2FF1F8")]
    public interface CxHDAudioAGC : ICxHDAudioAGC, _ICxHDAudioAGCEvents_Event {
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("C26DB289-1961-4522-B488-38865DA09D41")]
    public interface ICxHDAudioChannel {
        
        /// <summary>
        /// CxSpectrumDataState has no named members, so callers get the result only as a number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(6)]
        CxSpectrumDataState RefreshPeakValues();
    }

    [ComImport]
    [CoClass(typeof(CxHDAudioChannelClass))]
    [Guid("C26DB289-1961-4522-B488-38865DA09D41")]
    public interface CxHDAudioChannel : ICxHDAudioChannel, _ICxHDAudioChannelEvents_Event {
    }

    /// <summary>
    /// This has the same enumerable layout as ICCxEQBandEnumerator: foreach over a channel
    /// enumerator goes through the DISPID_NEWENUM method below.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("01EB979D-B080-4A6A-8744-C0C7E717B483")]
    public interface ICxHDAudioChannelEnumerator : System.Collections.IEnumerable {
        
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport]
    [CoClass(typeof(CxHDAudioChannelEnumeratorClass))]
    [Guid("01EB979D-B080-4A6A-8744-C0C7E717B483")]
    public interface CxHDAudioChannelEnumerator : ICxHDAudioChannelEnumerator, _ICxHDAudioChannelEnumeratorEvents_Event {
    }

    /// <summary>
    /// These enums have no members but fix their size at 32 bits. Values pass to and from COM as
    /// plain ints, and any number can be cast in and prints as its number.
    /// </summary>
    public enum CxHDAudioPeakFrequencies :int {
    }

    public enum CxSpectrumDataState :int {
    }

    public enum CxJackPluginStatus :int {
    }

    public enum CxWindowsDeviceChange :int {
    }

    public enum CxPowerManagementState :int {
    }

    public enum CxSessionSwitchOption :int {
    }

    public enum CxOneKeyMode :int {
    }

    /// <summary>
    /// Program casts its parsed integer to this type, and the tests send 3 and read it back with
    /// (int).
    /// </summary>
    public enum CxSpeakerConfigType :int {
    }
}
