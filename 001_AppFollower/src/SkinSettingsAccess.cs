/*
 * Loads every name/value pair from a compiled resource file into a static string map, then serves
 * lookups by key and derives cached vendor-edition flags from them. ReadSettings must run before
 * any flag is first read: a missing key yields an empty string, so an early read caches false for
 * the rest of the run.
 */
using System.Windows;

using System.Collections.Generic;
using System;
using System.Resources;
using FollowerCore;

namespace AppFollower
{
    class SkinSettingsAccess
    {
        private static Dictionary<string, string> ResourceMap = new Dictionary<string, string>();

        public static void ReadSettings()
        {
            // The file name is relative, so it is resolved against the process's current
            // directory.
            using (ResourceReader rr = new ResourceReader("SkinSettings.resources"))
            {
                foreach (System.Collections.DictionaryEntry entry in rr)
                {
                    string key = entry.Key.ToString();
                    string value = entry.Value.ToString();
                    // Add rejects a key already present, so calling ReadSettings a second time
                    // throws ArgumentException on the first key it reads again.
                    ResourceMap.Add(key, value);
                }
            }
        }

        /// <summary>
        /// A missing key gives String.Empty instead of an exception; a null id is not caught and
        /// still throws.
        /// </summary>
        public static string GetResource(string resourceId)
        {
            try
            {
                return ResourceMap[resourceId];
            }
            catch (KeyNotFoundException)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Null means not yet computed; each flag is read from the map once and then kept.
        /// </summary>
        static bool? _isCallario;
        static bool? _isEvritra;
        static bool? _isTorritix;
        static bool? _isHP;
        static bool? _isHP2016;
        static bool? _isHP2017;

        public static bool IsCallario
        {
            get
            {
                if (_isCallario != null)
                    return (bool)_isCallario;
                // Only the exact, case-sensitive text YES counts; "yes" or an absent key gives
                // false.
                _isCallario = (GetResource("SettingIsCallario") == "YES");

                return (bool)_isCallario;
            }
        }

        public static bool IsEvritra
        {
            get
            {
                if (_isEvritra != null)
                    return (bool)_isEvritra;
                _isEvritra = (GetResource("SettingIsEvritra") == "YES");

                return (bool)_isEvritra;
            }
        }


        public static bool IsTorritix
        {
            get
            {
                if (_isTorritix != null)
                    return (bool)_isTorritix;
                _isTorritix = (GetResource("SettingIsTorritix") == "YES");

                return (bool)_isTorritix;
            }
        }

        public static bool IsHP
        {
            get
            {
                if (_isHP != null)
                    return (bool)_isHP;
                // True when either the 2016 or the 2017 setting is YES, so IsHP holds whenever
                // IsHP2016 or IsHP2017 does.
                _isHP = (GetResource("SettingIsCmit2016") == "YES" || GetResource("SettingIsCmit2017") == "YES");

                return (bool)_isHP;
            }
        }

        public static bool IsHP2016
        {
            get
            {
                if (_isHP2016 != null)
                    return (bool)_isHP2016;
                _isHP2016 = (GetResource("SettingIsCmit2016") == "YES");

                return (bool)_isHP2016;
            }
        }

        public static bool IsHP2017
        {
            get
            {
                if (_isHP2017 != null)
                    return (bool)_isHP2017;
                _isHP2017 = (GetResource("SettingIsCmit2017") == "YES");

                return (bool)_isHP2017;
            }
        }


    }
}
