/*
 * Declares the three user-scoped values that the configuration window reads and writes. Each is
 * stored through the ApplicationSettingsBase indexer under a key that matches its property name.
 */
using System.Configuration;

namespace QuickLaunch_FenleTor.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, so the form's load and its Save both work on the same cached
        /// values.
        /// </summary>
        public static Settings Default { get; } = new Settings();

        [UserScopedSetting, DefaultSettingValue("")]
        public string Username
        {
            get { return (string)this["Username"]; }
            set { this["Username"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UserAgreement
        {
            get { return (bool)this["UserAgreement"]; }
            set { this["UserAgreement"] = value; }
        }
    }
}
