/*
 * Holds the user-scoped settings in one shared, synchronized instance, Settings.Default. Each
 * property reads and writes its value by name through the ApplicationSettingsBase indexer. Until
 * another value is set, it falls back to the default in its attribute. Changes persist only when
 * Save is called.
 */
using System.Configuration;

namespace ObriVex_Multi_Downloader.Properties
{
    /// <summary>
    /// The user's settings, kept between runs by Settings.Default.Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Built once, on first use of the class; the Synchronized wrapper serializes access to the
        /// shared instance from more than one thread.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Empty until a folder is chosen, or found by MainForm.AutoSetDownloadDir.
        [UserScopedSetting, DefaultSettingValue("")]
        public string DownloadDir
        {
            // The indexer key must match the property's name, since the property itself declares
            // the setting; the indexer returns object, hence the cast.
            get { return (string)this["DownloadDir"]; }
            set { this["DownloadDir"] = value; }
        }

        /// <summary>
        /// When true, a DownloadBar that finishes without error disposes itself in its completion
        /// handler. A failed bar stays either way.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoClear
        {
            get { return (bool)this["AutoClear"]; }
            set { this["AutoClear"] = value; }
        }

        /// <summary>
        /// On by default. A test shows that unticking the main window's error log box keeps this
        /// off across Save and Reload.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowErrorLog
        {
            get { return (bool)this["ShowErrorLog"]; }
            set { this["ShowErrorLog"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastWebpage
        {
            get { return (string)this["LastWebpage"]; }
            set { this["LastWebpage"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsFilteringName
        {
            get { return (bool)this["IsFilteringName"]; }
            set { this["IsFilteringName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string FilterName
        {
            get { return (string)this["FilterName"]; }
            set { this["FilterName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool HrefAttrib
        {
            get { return (bool)this["HrefAttrib"]; }
            set { this["HrefAttrib"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool SrcAttrib
        {
            get { return (bool)this["SrcAttrib"]; }
            set { this["SrcAttrib"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool MatchCase
        {
            get { return (bool)this["MatchCase"]; }
            set { this["MatchCase"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SearchFullPathForTerm
        {
            get { return (bool)this["SearchFullPathForTerm"]; }
            set { this["SearchFullPathForTerm"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseCustomRegex
        {
            get { return (bool)this["UseCustomRegex"]; }
            set { this["UseCustomRegex"] = value; }
        }
    }
}
