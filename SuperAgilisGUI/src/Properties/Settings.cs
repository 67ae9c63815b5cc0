/*
 * Typed user settings built on ApplicationSettingsBase. Each property reads and writes the value
 * stored under its own name. Until a value has been saved, the property gives the value in its
 * DefaultSettingValue attribute. Changes persist only when Save is called. All code reaches the
 * one synchronized instance through Default, so every part of the program sees the same values.
 */
using System.Configuration;

namespace SuperAgilisGUI.Properties
{
    /// <summary>
    /// The user settings of the program, kept across runs by Settings.Default.Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access to the settings is locked when several
        /// threads use them.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// UserScopedSetting makes the value writable at run time and stored per user.
        /// Application-scoped settings, by contrast, are read-only at run time.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogPath
        {
            // The indexer looks the value up by this string, so the key must stay identical to the
            // property name.
            get { return (string)this["LogPath"]; }
            set { this["LogPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("SA_Log.txt")]
        public string LogName
        {
            get { return (string)this["LogName"]; }
            set { this["LogName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LogTypeDebug
        {
            // The stored object is cast directly. The settings system has already converted the
            // default text, such as "False" or "500", to the declared type, so the cast to bool or
            // int holds.
            get { return (bool)this["LogTypeDebug"]; }
            set { this["LogTypeDebug"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool LogTypeInfo
        {
            get { return (bool)this["LogTypeInfo"]; }
            set { this["LogTypeInfo"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool LogTypeError
        {
            get { return (bool)this["LogTypeError"]; }
            set { this["LogTypeError"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ReverseX
        {
            get { return (bool)this["ReverseX"]; }
            set { this["ReverseX"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ReverseY
        {
            get { return (bool)this["ReverseY"]; }
            set { this["ReverseY"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Positions
        {
            get { return (string)this["Positions"]; }
            set { this["Positions"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int PollingInterval
        {
            get { return (int)this["PollingInterval"]; }
            set { this["PollingInterval"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("6")]
        public int DigitsCount
        {
            get { return (int)this["DigitsCount"]; }
            set { this["DigitsCount"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastComX
        {
            get { return (string)this["LastComX"]; }
            set { this["LastComX"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastComY
        {
            get { return (string)this["LastComY"]; }
            set { this["LastComY"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int DiagDelay
        {
            get { return (int)this["DiagDelay"]; }
            set { this["DiagDelay"] = value; }
        }
    }
}
