/*
 * Settings store: SkipVersion is per user, writable and empty by default, while PingUrl and
 * UpdateUrl apply to the whole application and are read-only through their properties.
 */
namespace Updater.Properties
{
    using System;
    using System.Configuration;

    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Single shared instance; Save writes user-scoped values back.
        /// </summary>
        public static readonly Settings Default = new Settings();

        [UserScopedSetting, DefaultSettingValue("")]
        public String SkipVersion
        {
            get { return (String)this["SkipVersion"]; }
            set { this["SkipVersion"] = value; }
        }

        [ApplicationScopedSetting, DefaultSettingValue("google.com")]
        public String PingUrl { get { return (String)this["PingUrl"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("http://updates.example/Update.xml")]
        public String UpdateUrl { get { return (String)this["UpdateUrl"]; } }
    }
}
