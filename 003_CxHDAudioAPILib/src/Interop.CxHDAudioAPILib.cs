/*
 * Declares the managed view of a driver's COM objects: dual interfaces that managed code calls,
 * and dispatch-only event interfaces that the COM side calls back into. The enums, struct and
 * delegates here give those calls their parameter types. Outgoing calls run through a runtime
 * callable wrapper, which finds each interface by its Guid and calls its methods through the
 * vtable. Incoming events reach a managed sink through IDispatch::Invoke, which picks the method
 * by DispId. Enum values cross the boundary as plain integers, so their numbering must match the
 * COM side exactly. No state is kept on the managed side; every value is read from or sent to the
 * COM object at call time.
 */
namespace CxHDAudioAPILib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// No InterfaceType attribute means the default, InterfaceIsDual, applies. Early-bound calls
    /// therefore use vtable slots in declaration order, so reordering, inserting or removing
    /// members here sends calls to the wrong COM method.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("12CC4AEA-1EA5-42CD-9154-271470856C12")]
    public interface ICxHDAudioMediaPlayer {
        
        /// <summary>
        /// InternalCall marks the body as supplied by the runtime's COM call stub, not by managed
        /// code. With PreserveSig absent, a failing HRESULT from the COM side surfaces as a thrown
        /// exception, not a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PlayMedia(CxAudioEndPoint EndPointType, [MarshalAs(UnmanagedType.BStr)] string bestPlaySound);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void StopMedia();
        
        /// <summary>
        /// Unlike PlayMedia, the target endpoint here is named by an identifier string, not an enum
        /// value. Both strings are converted to BSTRs for the duration of the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        void PlayMediaFile([MarshalAs(UnmanagedType.BStr)] string EndpointID, [MarshalAs(UnmanagedType.BStr)] string bestPlaySound);
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("760876FF-DF25-45A5-AE0E-B338961707BB")]
    public interface ICxHDAudioPCMFormatEnumerator : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM slot. The custom marshaler wraps the
        /// IEnumVARIANT returned by COM in a managed IEnumerator, so foreach works directly on this
        /// interface. FRestricted hides the member from late-bound browsing, and the new modifier
        /// replaces IEnumerable.GetEnumerator so the COM slot is the one called.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("C37F217D-EF0A-4C59-9C13-111808981313")]
    public interface ICxHDAudioPeakValues {
        
        /// <summary>
        /// The COM method's retval becomes the double returned here. The [In] enum is passed by
        /// value as a 32-bit integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        double GetPeakValue([In] CxHDAudioPeakFrequencies peakFrequency);
        
        /// <summary>
        /// Same as GetPeakValue but narrowed by channel. Passing PeakValueChannel.AllChannels sends
        /// the integer 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        double GetPeakValueEx([In] PeakValueChannel PeakValueChannel, [In] CxHDAudioPeakFrequencies peakFrequency);
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("CCFA7916-0CCC-498D-B473-FE14D10BF657")]
    public interface ICxHDAudioVoiceEffects {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(5)]
        void TurnOFFAllEffects();
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("F9DB0FC8-5C15-4BC9-9B15-D72809CF7C99")]
    public interface ICxHDMasterVolumeControl {
        
        /// <summary>
        /// Both bounds come back through out parameters, which the marshaller maps to pointers the
        /// COM method writes into. The caller must not assume the minimum is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void GetRange(out double minRange, out double maxRange);
        
        /// <summary>
        /// Returns four values at once through out parameters. The two uint outputs are unsigned
        /// 32-bit values and cannot be negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(11)]
        void GetInternalRange(out double minRange, out double maxRange, out uint steps, out uint stepCount);
        
        /// <summary>
        /// The enum result is the COM method's retval, converted from its integer form. A failure
        /// HRESULT is thrown as an exception, not returned as a state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(12)]
        CxSpectrumDataState RefreshPeakValues();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(15)]
        void BoostRange(out double boostMin, out double boostMax, out double boostStep);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(16)]
        void InitializeUSBMICBoost(uint @ulong);
        
        /// <summary>
        /// Reports the minimum, maximum and step size of a boost range through three out doubles,
        /// in the same shape as BoostRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(20)]
        void USBMICBoostRange(out double boostMin, out double boostMax, out double boostStep);
    }

    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("782ADAFC-C77D-45E6-A803-9658D8779A90")]
    public interface ICxHDVolumeControl {
        
        /// <summary>
        /// Carries DispId 1 and the same signature as ICxHDMasterVolumeControl.GetRange, but it
        /// belongs to a separate interface with its own Guid. A wrapper must be cast to the right
        /// interface before calling it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void GetRange(out double minRange, out double maxRange);
    }

    /// <summary>
    /// Members take implicit values from 0 upward in declaration order, 18 in all, ending at
    /// JackSubTypeChanged = 17. For example, DeviceUnplugged is the seventh member and arrives from
    /// COM as 6. Inserting or reordering members shifts every later value and misreads
    /// notifications.
    /// </summary>
    public enum NewEndPointChange {
        
        StateChanged,
        
        DeviceAdded,
        
        DeviceRemoved,
        
        DeviceEnabled,
        
        DeviceDisabled,
        
        PropertyChanged,
        
        DeviceUnplugged,
        
        AssociationChanged,
        
        ControlPanelPageProviderChanged,
        
        DisableSysFxChanged,
        
        FormFactorChanged,
        
        FullRangeSpeakers,
        
        GUIDChanged,
        
        PhysicalSpeakersChanged,
        
        DeviceFormatChanged,
        
        OEMFormatChanged,
        
        EventDrivenModeChanged,
        
        JackSubTypeChanged,
    }

    /// <summary>
    /// Values are explicit where they skip: Channel1PeakValue is 0, Channel2PeakValue is 1,
    /// AllChannels is 3. The value 2 has no member, and a cast integer of 2 would still be accepted
    /// as this enum type.
    /// </summary>
    public enum PeakValueChannel {
        
        Channel1PeakValue,
        
        Channel2PeakValue,
        
        AllChannels = 3,
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SSPStruct {
        
        public uint ulCFgMode;
        
        public uint ulFFPMode;
        
        public uint ulWideMode;
        
        public uint ulAECOn;
        
        public uint ulSSPOn;
    }

    /// <summary>
    /// A dispatch-only interface, so the COM source calls the sink through IDispatch::Invoke by
    /// DispId rather than by vtable slot. The DispIds must stay as they are, while member order
    /// here does not matter.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("E086AB0C-9210-4D9F-9BF3-1C0C51915883")]
    public interface _ICxHDAudioEndPointEnumeratorEvents {
        
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDefaultDeviceChanged([MarshalAs(UnmanagedType.BStr)] string pwstrDeviceId);
        
        /// <summary>
        /// newState arrives as the integer form of NewEndPointChange, decoded by the numbering
        /// declared above.
        /// </summary>
        [DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDeviceStateChanged([MarshalAs(UnmanagedType.BStr)] string pwstrDeviceId, NewEndPointChange newState);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library. Each delegate
    /// repeats the signature of its event method, so a handler can be bound to that event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICxHDAudioEndPointEnumeratorEvents_OnDefaultDeviceChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string pwstrDeviceId);

    [ComVisible(false)]
    public delegate void _ICxHDAudioEndPointEnumeratorEvents_OnDeviceStateChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string pwstrDeviceId, NewEndPointChange newState);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("A0FBEB2A-57FE-4DC3-BBF7-BAD88EE1BD43")]
    public interface _ICxHDAudioEndPointStateChangeEvents {
        
        /// <summary>
        /// Same parameter shape as OnDeviceStateChanged above, but delivered through a separate
        /// event interface with its own Guid.
        /// </summary>
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnEndPointStateChanged([MarshalAs(UnmanagedType.BStr)] string pwstrDeviceId, NewEndPointChange newState);
    }

    [ComVisible(false)]
    public delegate void _ICxHDAudioEndPointStateChangeEvents_OnEndPointStateChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string pwstrDeviceId, NewEndPointChange newState);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("291AD1FA-7CD4-4A55-864F-709B6AF98BE2")]
    public interface _ICxHDAudioFactoryEvents {
        
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDriverUnload(double newValue);
        
        [DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPortChanged(int port, CxJackPluginStatus newStatus);
        
        [DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnHeadphoneStatusChanged(CxJackPluginStatus newStatus);
        
        [DispId(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnUninstallClose();
        
        [DispId(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDeviceChanged(CxWindowsDeviceChange newChange, int line);
        
        [DispId(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPowerManagementStateChanged(CxPowerManagementState newPowerState);
        
        [DispId(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSessionSwitch(CxSessionSwitchOption sessionSwitchOption);
        
        [DispId(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnModeChanged(CxOneKeyMode newMode);
        
        [DispId(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTaskbarCreated();
        
        [DispId(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStartupNextInstance([MarshalAs(UnmanagedType.BStr)] string commandLine);
    }

    /// <summary>
    /// Delegates for the factory events come in alphabetical order, not DispId order. That is
    /// harmless because delegates carry no DispId and bind by signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnDeviceChangedEventHandler(CxWindowsDeviceChange newChange, int line);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnDriverUnloadEventHandler(double newValue);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnHeadphoneStatusChangedEventHandler(CxJackPluginStatus newStatus);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnModeChangedEventHandler(CxOneKeyMode newMode);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnPortChangedEventHandler(int port, CxJackPluginStatus newStatus);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnPowerManagementStateChangedEventHandler(CxPowerManagementState newPowerState);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnSessionSwitchEventHandler(CxSessionSwitchOption sessionSwitchOption);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnStartupNextInstanceEventHandler([MarshalAs(UnmanagedType.BStr)] string commandLine);

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnTaskbarCreatedEventHandler();

    [ComVisible(false)]
    public delegate void _ICxHDAudioFactoryEvents_OnUninstallCloseEventHandler();

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("CBC98698-8BFC-4126-A491-7324EAE74CD1")]
    public interface _ICxHDAudioJackConfigEnumeratorEvents {
        
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnChangeSpeakerConfig(CxSpeakerConfigType newValue, [MarshalAs(UnmanagedType.IDispatch)] object pJack);
    }

    [ComVisible(false)]
    public delegate void _ICxHDAudioJackConfigEnumeratorEvents_OnChangeSpeakerConfigEventHandler(CxSpeakerConfigType newValue, [MarshalAs(UnmanagedType.IDispatch)] object pJack);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E177FB-035C-4728-8394-6497ECE4A8D2")]
    public interface _ICxHDAudioJackConfigEvents {
        
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnJackStatusChanged(CxJackPluginStatus newStatus);
    }

    [ComVisible(false)]
    public delegate void _ICxHDAudioJackConfigEvents_OnJackStatusChangedEventHandler(CxJackPluginStatus newStatus);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("4A256AD9-9841-4A30-A8D8-2E0195C7F353")]
    public interface _ICxHDAudioVolumeEvents {
        
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnVolumeChanged(double newValue, [MarshalAs(UnmanagedType.BStr)] string context);
        
        [DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMuted(int bValue, [MarshalAs(UnmanagedType.BStr)] string context);
        
        [DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnVolumeChangedEx(double lfVolume);
        
        [DispId(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMutedEx(int bMute);
    }

    [ComVisible(false)]
    public delegate void _ICxHDAudioVolumeEvents_OnMutedEventHandler(int bValue, [MarshalAs(UnmanagedType.BStr)] string context);

    [ComVisible(false)]
    public delegate void _ICxHDAudioVolumeEvents_OnMutedExEventHandler(int bMute);

    [ComVisible(false)]
    public delegate void _ICxHDAudioVolumeEvents_OnVolumeChangedEventHandler(double newValue, [MarshalAs(UnmanagedType.BStr)] string context);

    [ComVisible(false)]
    public delegate void _ICxHDAudioVolumeEvents_OnVolumeChangedExEventHandler(double lfVolume);

    /// <summary>
    /// Its two members match DispIds 1 and 2 of _ICxHDAudioVolumeEvents in both name and signature.
    /// One sink class can serve both interfaces, but each must still be connected separately under
    /// its own Guid.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [Guid("F06050C5-13F1-49F6-ABF6-B95D57774238")]
    public interface _ICxHDMasterVolumeControlEvents {
        
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnVolumeChanged(double newValue, [MarshalAs(UnmanagedType.BStr)] string context);
        
        [DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMuted(int bValue, [MarshalAs(UnmanagedType.BStr)] string context);
    }
}
