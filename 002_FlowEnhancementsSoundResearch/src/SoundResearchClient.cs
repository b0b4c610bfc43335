/*
 * Wraps a native audio-effects library behind the AudioEnhancement base class, keeping a list of
 * native handles indexed by endpoint and an index that selects the current one. The first instance
 * becomes the static singleton, creates the handles, then runs SetIoConfiguration.
 * SetIoConfiguration picks the index, pushes APO type, IO config and profile through the current
 * handle, copies the content type and IO config to the other handles and reads the on/off
 * parameter. Mode changes go through the private CurrentSrOpMode setter, which keeps an OpModes
 * value and its matching library string in step. Native calls sit in try/catch blocks, so failures
 * are logged and not thrown to callers.
 */
namespace Flow.Enhancements.SoundResearch
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Flow.Core;
    using Flow.Core.Client;
    using SoundResearchLibrary;

    #endregion

    /// <summary>
    /// Main driver for the SoundResearch/DSP Group SmartAudio 4 APO
    /// </summary>
    public class SoundResearchClient : AudioEnhancement
    {
        #region Controls

        public class SRControl
        {
            /// <summary>
            /// Gets or sets value.
            /// </summary>
            public int Value { get; set; }
        }

        #endregion

        #region Members

        /// <summary>
        /// Index into _apoComHandleList chosen by SetIoConfiguration: 0 for internal speakers or
        /// classic mode, 2 for a USB device, 1 for any other output; CurrentApoComHandle and every
        /// method using it read through this index.
        /// </summary>
        private int _currentEndpoint;

        private bool _isEnhancementsEnabled;

        /// <summary>
        /// Filled in the constructor by successive Add calls and read by position, so the order of
        /// those calls decides which handle each endpoint index reaches.
        /// </summary>
        private List<IntPtr> _apoComHandleList = new List<IntPtr>();

        /// <summary>
        /// Library content-type string matching _currentSrOpMode, written only by the
        /// CurrentSrOpMode setter; until a Music, Voice or Movie mode is set it stays empty, and
        /// SetIoConfiguration passes it to SetContentType as it is.
        /// </summary>
        private string _currentEnhMode = string.Empty;
        /// <summary>
        /// IO config string read back from the current handle in SetIoConfiguration and then
        /// written onto handles 0, 1 and, for USB, 2.
        /// </summary>
        private string _currentIoConfig = string.Empty;
        /// <summary>
        /// Set by the first constructor call only; any later instance skips every initialization
        /// step.
        /// </summary>
        private static SoundResearchClient _singleton;

        private OpModes _currentSrOpMode;

        #endregion
        #region Properties

        /// <summary>
        /// The setter stores the value locally and forwards it to the base class, so both hold the
        /// same flag.
        /// </summary>
        public override bool IsEnhancementsEnabled
        {
            get
            {
                return _isEnhancementsEnabled;
            }

            set
            {
                _isEnhancementsEnabled = value;
                base.IsEnhancementsEnabled = value;
            }
        }

        /// <summary>
        ///  Returns an instance of soundresearch class.
        /// </summary>
        public static SoundResearchClient Singleton
        {
            get
            {
                // Null until the first instance has been constructed.
                return _singleton;
            }
        }

        /// <summary>
        /// Returns the endpoint apo com handle from the list.
        /// </summary>
        public IntPtr CurrentApoComHandle
        {
            get
            {
                // If the list has no entry at _currentEndpoint, the List indexer throws
                // ArgumentOutOfRangeException, which the calling methods catch and log.
                return _apoComHandleList[_currentEndpoint];
            }
        }
        #endregion

        #region Construction

        /// <summary>
        /// Only the first instance initializes anything. With hardware acceleration not disabled
        /// and IsISST set, handles come from InitializeEx; otherwise they come from Initialize(0)
        /// and Initialize(1).
        /// </summary>
        public SoundResearchClient(GlobalDefinitions.RenderEndpointType epType)
        {
            /* Singleton */
            if (_singleton == null)
            {
                // Assigned before the try block, so the instance is registered as the singleton
                // even if handle creation fails.
                _singleton = this;

                try
                {
                    if (!SmartAudioConfiguration.Instance.DisabledHardwareAcceleration && SmartAudioConfiguration.Instance.IsISST)
                    {
                        // Runs for ids 0 and 1 in order, so each handle lands at the list position
                        // equal to its epTypeID when both Adds happen.
                        for (int epTypeID = 0; epTypeID < 2; epTypeID++)
                        {
                            if (epTypeID == 0)
                            {
                                //DTSProcessing -  specify PnP ID for internal endpoint
                                string id = new AudioEndpointEnumeration().GetSpeakerId();
                                // With an empty speaker id, IntPtr.Zero holds the internal
                                // position, so the external handle still lands at index 1.
                                if (id != string.Empty)
                                {
                                    // Keeps the text after the last '.', e.g. "a.b.XYZ" gives
                                    // "XYZ"; with no '.', LastIndexOf returns -1 and the whole id
                                    // is kept.
                                    string pnpID =  id.Substring(id.LastIndexOf('.') + 1);
                                    _apoComHandleList.Add(SoundResearchLib.InitializeEx(epTypeID.ToString(), pnpID, true));
                                }
                                else
                                    _apoComHandleList.Add(IntPtr.Zero);
                                FlowLog.Log(
                                  "SoundResearchClient::SoundResearchClient()",
                                  Severity.Info,
                                  "InitializeEx _apoComHandleList[" + epTypeID + "] = " + this._apoComHandleList[epTypeID] + ", Device ID =" + id);
                            }
                            else
                            {
                                // The external handle is created with no PnP id and false as the
                                // third argument, unlike the internal one.
                                _apoComHandleList.Add(SoundResearchLib.InitializeEx(epTypeID.ToString(), null, false));
                                FlowLog.Log(
                                  "SoundResearchClient::SoundResearchClient()",
                                  Severity.Info,
                                  "InitializeEx _apoComHandleList[" + epTypeID + "] = " + this._apoComHandleList[epTypeID]);
                            }
                        }

                        //DTSProcessing USB
                        // A USB handle is added whenever SrUsbId is not empty, whatever endpoint
                        // the constructor is given, so a later switch to UsbDevice finds it; it is
                        // the third Add, so it takes index 2 only if both earlier Adds happened.
                        if (GlobalDefinitions.SrUsbId != string.Empty)
                            _apoComHandleList.Add(SoundResearchLib.InitializeEx(GlobalDefinitions.SrUsbId, null, false));
                    }
                    else
                    {
                        // Fallback path: handles from Initialize, which yields IntPtr.Zero on
                        // failure, so both positions are still filled.
                        _apoComHandleList.Add(Initialize(0)); // internal end point
                        _apoComHandleList.Add(Initialize(1)); // external end point
                    }
                }
                catch (Exception exception)
                {
                    // An exception here stops the remaining Add calls, so the list may hold fewer
                    // handles than endpoints.
                    FlowLog.Log("SoundResearchClient::SoundResearchClient()", Severity.Error, "Failed to initialize SoundResearch APO support", exception);
                }

                // Called outside the try, whether or not initialization failed; SetIoConfiguration
                // catches and logs its own errors.
                SetIoConfiguration(epType);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize the APOCOM.
        /// </summary>
        /// <returns> ApoCom handle.</returns>
        public IntPtr Initialize(int endpointId)
        {
            // Stays IntPtr.Zero when the library call throws, and that zero is what the caller
            // adds to the handle list.
            IntPtr retVal = IntPtr.Zero;

            try
            {
                FlowLog.Log("SoundResearchClient::Initialize()", Severity.Info, "SEAPOCOMAPI_Initialize -> endpointId=" + endpointId);
                retVal = SoundResearchLib.Initialize(endpointId);
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::Initialize()", Severity.Error, "Failed initialize SoundResearch", exception);
            }

            return retVal;
        }

        /// <summary>
        /// Checks if SoundResearch is installed
        /// </summary>
        /// <returns>True if installed</returns>
        public static bool IsSoundResearchInstalled()
        {
            // Builds the path by joining the system folder, a backslash and the library's DLL
            // name, and checks only that the file exists.
            bool result = System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\" + SoundResearchLib.AudioAPIDLLName);

            FlowLog.Log("SoundResearchClient::IsSoundResearchInstalled()", Severity.Info, result ? "SoundResearch OK" : "SoundResearch Fail");

            return result;
        }

        /// <summary>
        ///  get user parameter for SRS 4.0
        /// </summary>
        /// <returns>On Off parameter( 1 value is ON )</returns>
        public float GetUserParameter()
        {
            // -1 is the failure sentinel; ReadSeapoPresets compares against exactly -1.0f to
            // decide whether to log error codes, while 1 and 0 mean on and off.
            float value = -1.0f;

            try
            {
                FlowLog.Log("SoundResearchClient::GetUserParameter()", Severity.Info, "SEAPOCOMAPI_GetUserParameter -> apoComHandle=" +
                      this.CurrentApoComHandle + " paramId=" + 0);
                value = SoundResearchLib.GetUserParameter(this.CurrentApoComHandle, 0);
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::GetUserParameter()", Severity.Error, "Failed to get SoundResearch user parameter", exception);
            }

            return value;
        }

        /// <summary>
        ///  set user parameter for SRS 4.0.
        /// </summary>
        /// <param name="paramId">parameter id(-1 represent content type)</param>
        /// <param name="value">value to set</param>
        /// <returns> Tf operation was succesful or not. </returns>
        public bool SetUserParameter(int paramId, float value)
        {
            // False when the call throws; otherwise whatever the library returns.
            bool retVal = false;

            try
            {
                FlowLog.Log("SoundResearchClient::SetUserParameter()", Severity.Info, "SEAPOCOMAPI_SetUserParameter -> apoComHandle=" +
                   this.CurrentApoComHandle + " paramId=" + paramId + " value=" + value);
                retVal = SoundResearchLib.SetUserParameter(this.CurrentApoComHandle, paramId, value);
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::SetUserParameter()", Severity.Error, "Failed to set SoundResearch user parameter", exception);
            }

            return retVal;
        }

        /// <summary>
        ///set content type for SR
        /// </summary>
        /// <param name="apoType"> param 'EFX' or 'GFX'</param>
        private void SetApoType(string apoType)
        {
            try
            {
                FlowLog.Log("SoundResearchClient::SetApoType()", Severity.Info, "SEAPOCOMAPI_SetAPOType -> apoComHandle=" +
                       this.CurrentApoComHandle + " apoType=" + apoType);
                // SetIoConfiguration passes "GFX" on Windows 7 and "EFX" otherwise.
                SoundResearchLib.SetAPOType(this.CurrentApoComHandle, apoType);
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::SetApoType()", Severity.Error, "Failed to set SoundResearch APO type", exception);
            }
        }

        /// <summary>
        /// set SR profile
        /// </summary>
        private void SetApoProfile()
        {
            try
            {
                FlowLog.Log("SoundResearchClient::SetApoProfile()", Severity.Info, "SEAPOCOMAPI_SetUserProfile -> apoComHandle=" + this.CurrentApoComHandle);
                // The profile name is fixed, so every endpoint handle gets the same profile.
                SoundResearchLib.SetUserProfile(this.CurrentApoComHandle, "GlobalProfile");
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::SetApoProfile()", Severity.Error, "Failed to set SoundResearch profile", exception);
            }
        }

        /// <summary>
        /// Gets the content/mode type - which can be
        ///    SoundResearchValues.OpModeMusic,
        ///    SoundResearchValues.OpModeVoice, or
        ///    SoundResearchValues.OpModeMovie
        /// </summary>
        /// <returns>String representing content/mode type</returns>
        private string GetContentType()
        {
            // Stays empty on failure or exception, so the callers' switches match no mode and
            // leave the mode unchanged.
            string content = string.Empty;

            try
            {
                string strContent = string.Empty;
                // The library fills strContent through the ref argument; it is only used when the
                // call reports success.
                if (SoundResearchLib.GetContentType(this.CurrentApoComHandle, ref strContent))
                {
                    content = strContent;

                    FlowLog.Log("SoundResearchClient::GetContentType()", Severity.Info,
                              "SEAPOCOMAPI_GetContentType -> apoComHandle=" + this.CurrentApoComHandle + " Type=" + content);
                }
                else
                {
                    FlowLog.Log("SoundResearchClient::GetContentType()", Severity.Info, "SEAPOCOMAPI_GetContentType -> Failed!");
                }
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::GetContentType()", Severity.Error, "Failed to get SoundResearch content type", exception);
            }

            return content;
        }

        /// <summary>
        /// Sets the content/mode type - which can be
        ///    SoundResearchValues.OpModeMusic,
        ///    SoundResearchValues.OpModeVoice, or
        ///    SoundResearchValues.OpModeMovie
        /// </summary>
        /// <returns>Flag indicating successful operation</returns>
        private bool SetContentType(IntPtr apoComHandle, string mode)
        {
            // Takes the handle as an argument so SetIoConfiguration can write to every handle, not
            // just the current one.
            bool retVal = false;

            try
            {
                if (SoundResearchLib.SetContentType(apoComHandle, mode))
                {
                    FlowLog.Log("SoundResearchClient::SetContentType()", Severity.Info,
                              "SEAPOCOMAPI_SetContentType -> apoComHandle=" + apoComHandle + " Type=" + mode);
                    retVal = true;
                }
                else
                {
                    FlowLog.Log("SoundResearchClient::SetContentType()", Severity.Info, "SEAPOCOMAPI_SetContentType -> Failed!");
                }
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::SetContentType()", Severity.Error, "Failed to set SoundResearch content type", exception);
            }

            return retVal;
        }

        /// <summary>
        /// Gets the input/output configuration - which can be
        ///    SoundResearchValues.IoTypeInternal,
        ///    SoundResearchValues.IoTypeExternal, or
        /// </summary>
        /// <returns>String representing io configuration</returns>
        private string GetIOConfig()
        {
            // Empty when the call fails or throws.
            string config = string.Empty;

            try
            {
                string strConfig = string.Empty;
                if (SoundResearchLib.GetIOConfig(CurrentApoComHandle, ref strConfig))
                {
                    config = strConfig;
                    FlowLog.Log("SoundResearchClient::GetIOConfig()", Severity.Info,
                              "SEAPOCOMAPI_GetIOConfig -> apoComHandle=" + this.CurrentApoComHandle + " Config=" + config);
                }
                else
                {
                    FlowLog.Log("SoundResearchClient::GetIOConfig()", Severity.Info, "SEAPOCOMAPI_GetIOConfig -> Failed!");
                }
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::GetIOConfig()", Severity.Error, "Failed to set SoundResearch IO config", exception);
            }

            return config;
        }

        /// <summary>
        /// Sets the input/output configuration - which can be
        ///    SoundResearchValues.IoTypeInternal,
        ///    SoundResearchValues.IoTypeExternal, or
        /// </summary>
        /// <returns>Flag indicating successful operation</returns>
        private bool SetIOConfig(IntPtr apoComHandle, string configName)
        {
            // Takes the handle explicitly, like SetContentType, so one config can be copied across
            // all handles.
            bool retVal = false;

            try
            {
                if (SoundResearchLib.SetIOConfig(apoComHandle, configName))
                {
                    FlowLog.Log("SoundResearchClient::SetIOConfig()", Severity.Info,
                              "SEAPOCOMAPI_SetIOConfig -> apoComHandle=" + apoComHandle + " Config=" + configName);
                    retVal = true;
                }
                else
                {
                    FlowLog.Log("SoundResearchClient::SetIOConfig()", Severity.Info, "SEAPOCOMAPI_SetIOConfig -> Failed!");
                }
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::SetIOConfig()", Severity.Error, "Failed to set SoundResearch IO config", exception);
            }

            return retVal;
        }

        /// <summary>
        /// Switching endpoint reruns the whole setup sequence, including re-reading mode and
        /// enabled state.
        /// </summary>
        public override void ChangeCurrentEndpoint(GlobalDefinitions.RenderEndpointType epType)
        {
            SetIoConfiguration(epType);
        }

        private void SetIoConfiguration(GlobalDefinitions.RenderEndpointType epType)
        {
            try
            {
                // Example: UsbDevice gives 2; InternalSpeakers gives 0; DigitalLine gives 0 when
                // IsClassicMode is true, else 1.
                _currentEndpoint = epType == GlobalDefinitions.RenderEndpointType.UsbDevice ? 2 : (epType == GlobalDefinitions.RenderEndpointType.InternalSpeakers || GlobalDefinitions.IsClassicMode) ? 0 : 1;

                // Set config
                SetApoType(IsWindows7 ? "GFX" : "EFX");
                // DigitalLine maps to LineOut, InternalSpeakers to the internal type, and every
                // other type, USB included, to the external type.
                if (epType == GlobalDefinitions.RenderEndpointType.DigitalLine)
                    SetIOConfig(CurrentApoComHandle, SoundResearchValues.IoTypeLineOut);
                else
                    SetIOConfig(CurrentApoComHandle, epType == GlobalDefinitions.RenderEndpointType.InternalSpeakers ? SoundResearchValues.IoTypeInternal : SoundResearchValues.IoTypeExternal);
                FlowLog.Log("SoundResearchClient::SetIoConfiguration()", Severity.Info, "SetApoType=" + (IsWindows7 ? "GFX" : "EFX"));
                // This log reports only internal or external, even when "LineOut" was sent.
                FlowLog.Log("SoundResearchClient::SetIoConfiguration()", Severity.Info, "SetIOConfig=" + (epType == GlobalDefinitions.RenderEndpointType.InternalSpeakers ? "internal" : "external"));

                // The profile is set after the APO type and IO config on the same current handle.
                SetApoProfile();
                FlowLog.Log("SoundResearchClient::SetIoConfiguration()", Severity.Info, "SetApoProfile=GlobalProfile");

                // Get operating mode settings and change the mode based on current settings
                if (CurrentSrOpMode == OpModes.Default)
                {
                    // When no mode has been chosen yet, the mode is adopted from the library's
                    // content type; an unknown or empty string leaves the mode at Default.
                    var contentType = this.GetContentType();

                    switch (contentType)
                    {
                        case SoundResearchValues.OpModeMusic:
                            this.CurrentSrOpMode = OpModes.Music;
                            break;

                        case SoundResearchValues.OpModeVoice:
                            this.CurrentSrOpMode = OpModes.Voice;
                            break;

                        case SoundResearchValues.OpModeMovie:
                            this.CurrentSrOpMode = OpModes.Movie;
                            break;
                        
                        default:
                            break;
                    }
                }

                // Change the content type based on the current contentType 
                this._currentIoConfig = this.GetIOConfig();
                // The config just set on the current handle is read back and, with the
                // content-type string, written to handles 0 and 1, so both stay aligned whichever
                // is current; handle 2 is written only when the endpoint is USB.
                this.SetContentType(this._apoComHandleList[0], this._currentEnhMode);
                this.SetIOConfig(this._apoComHandleList[0], this._currentIoConfig);
                this.SetContentType(this._apoComHandleList[1], this._currentEnhMode);
                this.SetIOConfig(this._apoComHandleList[1], this._currentIoConfig);
                if (epType == GlobalDefinitions.RenderEndpointType.UsbDevice)
                {
                    this.SetContentType(this._apoComHandleList[2], this._currentEnhMode);
                    this.SetIOConfig(this._apoComHandleList[2], this._currentIoConfig);
                }

                // Runs last so the enabled flag reflects the handle after all the writes above.
                ReadSeapoPresets(_currentEnhMode);
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::SetIoConfiguration()", Severity.Error, "Failed to set SoundResearch endpoint type", exception);
            }
        }

        /// <summary>
        ///  Read the current slider values.
        /// </summary>
        private void ReadSeapoPresets(string content)
        {
            // Resends the content type on the current handle, then reads parameter 0 to decide
            // whether enhancements are on.
            try
            {
                // Set Music or Voice or Movie Type
                SetContentType(CurrentApoComHandle, _currentEnhMode);
                float value = GetUserParameter();

                if (value == -1.0f)
                {
                    // On the -1 sentinel, logs both the library's own last error for this handle
                    // and the Win32 last error.
                    int lastError = SoundResearchLib.GetLastError(this.CurrentApoComHandle);
                    FlowLog.Log("SoundResearchClient::ReadSeapoPresets()", Severity.Error, "SEAPO_GetUserParameter failed: SEAPOCOMAPI_GetLastError=  " + lastError);
                    lastError = Marshal.GetLastWin32Error();
                    FlowLog.Log("SoundResearchClient::ReadSeapoPresets()", Severity.Error, "SEAPO_GetUserParameter failed: Marshal.GetLastWin32Error= " + lastError);
                }

                // Only exactly 1 counts as enabled, so both 0 and the failure value -1 give false;
                // the float compares exactly with 1.0d.
                IsEnhancementsEnabled = (value == 1.0d);
            }
            catch (Exception exception)
            {
                FlowLog.Log("SoundResearchClient::ReadSeapoPresets", Severity.Error, "Get Sound Research slider values failed", exception);
            }
        }

        #endregion

        #region Properties

        private OpModes CurrentSrOpMode
        {
            get
            {
                return _currentSrOpMode;
            }

            set
            {
                try
                {
                    // Values other than Music, Ce2Voice, Voice and Movie match no case and leave
                    // both fields unchanged.
                    switch (value)
                    {
                        case OpModes.Music:
                            _currentSrOpMode = OpModes.Music;
                            _currentEnhMode = SoundResearchValues.OpModeMusic;
                            break;
                        // Ce2Voice is stored as Voice, so IsVoiceMode is true for either and the
                        // library receives the Voice string.
                        case OpModes.Ce2Voice:
                        case OpModes.Voice:
                            _currentSrOpMode = OpModes.Voice;
                            _currentEnhMode = SoundResearchValues.OpModeVoice;
                            break;

                        case OpModes.Movie:
                            _currentSrOpMode = OpModes.Movie;
                            _currentEnhMode = SoundResearchValues.OpModeMovie;
                            break;
                    }
                }
                catch (Exception exception)
                {
                    FlowLog.Log("SoundResearchClient::CurrentSrOpMode", Severity.Error, "Get Sound Research operating mode failed", exception);
                }
            }
        }

        public override bool IsMusicMode
        {
            get
            {
                return CurrentSrOpMode == OpModes.Music;
            }
        }

        public override bool IsVoiceMode
        {
            get
            {
                return CurrentSrOpMode == OpModes.Voice;
            }
        }

        public override bool IsMovieMode
        {
            get
            {
                return CurrentSrOpMode == OpModes.Movie;
            }
        }

        #endregion

        #region AudioEnhancement abstract methods

        public override OpModes GetCurrentOpMode()
        {
            try
            {
                // Parameter 0 equal to 0 means enhancements are off, so Default is returned
                // without querying content; a failed read gives -1, which goes on to the content
                // query.
                if (GetUserParameter() == 0)
                {
                    return OpModes.Default;
                }

                // Each matched case also updates the stored mode, so IsMusicMode and its siblings
                // follow the library's reported content.
                var res = GetContentType();
                switch (res)
                {
                    case SoundResearchValues.OpModeMusic:
                        CurrentSrOpMode = OpModes.Music;
                        return OpModes.Music;

                    case SoundResearchValues.OpModeVoice:
                        CurrentSrOpMode = OpModes.Voice;
                        return OpModes.Voice;

                    case SoundResearchValues.OpModeMovie:
                        CurrentSrOpMode = OpModes.Movie;
                        return OpModes.Movie;                    
                }
            }
            catch (Exception eX)
            {
                FlowLog.Log("SoundResearchClient::GetCurrentOpMode()", Severity.Error, eX);
            }

            // Reached when the content string matches no known mode or a call threw.
            CurrentSrOpMode = OpModes.Default;
            return OpModes.Default;
        }

        public override void ToggleEnhancements(bool isEnabled)
        {
            try
            {
                // Returns early when the parameter already holds the target, avoiding a write; a
                // failed read (-1) matches neither 0 nor 1, so the write goes ahead.
                float value = GetUserParameter();

                if (value == (isEnabled ? 1.0f : 0.0f))
                {
                    return;
                }

                IsEnhancementsEnabled = isEnabled;

                // The value is written and read back; a mismatch is only logged, and
                // IsEnhancementsEnabled is still set to the requested state.
                SetUserParameter(0, (isEnabled) ? 1.0f : 0.0f);
                float verify = GetUserParameter();
                if (verify != (isEnabled ? 1.0f : 0.0f))
                {
                    FlowLog.Log("SoundResearchClient::ToggleEnhancements()", Severity.Error, "SRSAPO DTS status verification failed");
                }

                IsEnhancementsEnabled = isEnabled;
            }
            catch (Exception eX)
            {
                FlowLog.Log("SoundResearchClient::ToggleEnhancements()", Severity.Error, "ToggleEnhancements failed", eX);
            }
        }

        public override OpModes ChangeOperatingMode(OpModes newMode)
        {
            try
            {
                // The setter maps the mode to its library string, then ReadSeapoPresets sends that
                // string to the current handle only and refreshes the enabled flag.
                CurrentSrOpMode = newMode;
                ReadSeapoPresets(_currentEnhMode);
            }
            catch (Exception eX)
            {
                FlowLog.Log("SoundResearchClient::ChangeOperatingMode()", Severity.Error, "Change DTS operating mode failed", eX);
            }

            // Returns the stored mode, which stays at its previous value when newMode matches no
            // case in the setter.
            return CurrentSrOpMode;
        }

        #endregion
    }

    #region Flow SoundResearch definition

    /// <summary>
    /// String constants compared against, and sent to, the native library; the music mode is sent
    /// as "AnyContent", and the IO type strings are the ones SetIoConfiguration passes.
    /// </summary>
    public class SoundResearchValues
    {
        public const string OpModeMusic = "AnyContent";
        public const string OpModeVoice = "Voice";
        public const string OpModeMovie = "Movie";

        public const string IoTypeInternal = "AnyOutput";
        public const string IoTypeExternal = "Headphones";
        public const string IoTypeLineOut = "LineOut";
    }

    #endregion
}
