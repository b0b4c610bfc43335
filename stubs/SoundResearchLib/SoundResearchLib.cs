/*
 * Stand-in for the native audio-effects library, which these machines lack. It keeps each
 * handle's state in memory: APO type, profile, IO config, content type and user parameters.
 * Only the members SoundResearchClient calls are here.
 */
namespace SoundResearchLibrary
{
    using System;
    using System.Collections.Generic;

    public static class SoundResearchLib
    {
        public const string AudioAPIDLLName = "SEAPOCOMAPI.dll";

        /// <summary>Error code of a call given a handle that no Initialize returned.</summary>
        public const int ErrorInvalidHandle = 1;

        /// <summary>Error code of a call given an unknown content type or IO config.</summary>
        public const int ErrorInvalidValue = 2;

        private class HandleState
        {
            public string ApoType;
            public string Profile;
            public string IoConfig;
            public string ContentType;
            public Dictionary<int, float> Parameters = new Dictionary<int, float>();
        }

        private static readonly object Sync = new object();
        private static readonly Dictionary<IntPtr, HandleState> Handles = new Dictionary<IntPtr, HandleState>();
        private static long _lastHandle;
        private static int _lastError;

        public static IntPtr Initialize(int endpointId)
        {
            return NewHandle();
        }

        public static IntPtr InitializeEx(string endpointId, string pnpId, bool isInternal)
        {
            return NewHandle();
        }

        public static bool SetAPOType(IntPtr handle, string apoType)
        {
            return Update(handle, true, state => state.ApoType = apoType);
        }

        public static bool SetUserProfile(IntPtr handle, string profile)
        {
            return Update(handle, true, state => state.Profile = profile);
        }

        public static bool SetIOConfig(IntPtr handle, string config)
        {
            bool known = config == "AnyOutput" || config == "Headphones" || config == "LineOut";
            return Update(handle, known, state => state.IoConfig = config);
        }

        public static bool GetIOConfig(IntPtr handle, ref string config)
        {
            return Read(handle, state => state.IoConfig, ref config);
        }

        public static bool SetContentType(IntPtr handle, string content)
        {
            bool known = content == "AnyContent" || content == "Voice" || content == "Movie";
            return Update(handle, known, state => state.ContentType = content);
        }

        public static bool GetContentType(IntPtr handle, ref string content)
        {
            return Read(handle, state => state.ContentType, ref content);
        }

        public static bool SetUserParameter(IntPtr handle, int paramId, float value)
        {
            return Update(handle, true, state => state.Parameters[paramId] = value);
        }

        /// <summary>
        /// A parameter never set reads 0; an unknown handle gives -1.
        /// </summary>
        public static float GetUserParameter(IntPtr handle, int paramId)
        {
            float value = -1.0f;
            Update(handle, true, state => value = state.Parameters.TryGetValue(paramId, out float set) ? set : 0.0f);
            return value;
        }

        /// <summary>
        /// The error code of the library's last failed call, 0 while none failed.
        /// </summary>
        public static int GetLastError(IntPtr handle)
        {
            lock (Sync)
                return _lastError;
        }

        private static IntPtr NewHandle()
        {
            lock (Sync)
            {
                IntPtr handle = new IntPtr(++_lastHandle);
                Handles.Add(handle, new HandleState());
                return handle;
            }
        }

        /// <summary>
        /// Reads a setting of the handle's state; fails, leaving the result as it was, while the
        /// setting was never set.
        /// </summary>
        private static bool Read(IntPtr handle, Func<HandleState, string> setting, ref string result)
        {
            string value = null;
            if (!Update(handle, true, state => value = setting(state)) || value == null)
                return false;
            result = value;
            return true;
        }

        /// <summary>
        /// Runs the change on the handle's state when the handle is known and the value valid;
        /// otherwise records the error and returns false.
        /// </summary>
        private static bool Update(IntPtr handle, bool valid, Action<HandleState> change)
        {
            lock (Sync)
            {
                if (!Handles.TryGetValue(handle, out HandleState state))
                {
                    _lastError = ErrorInvalidHandle;
                    return false;
                }
                if (!valid)
                {
                    _lastError = ErrorInvalidValue;
                    return false;
                }
                change(state);
                return true;
            }
        }
    }
}
