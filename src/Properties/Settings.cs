/*
 * Exposes four user settings through one shared, synchronized Settings object: two driver-install
 * flags that default to false, the selected language that defaults to 0, and the last used COM
 * ports, which has no default value.
 */
namespace Server.Properties
{
    // The application's user settings, kept by ApplicationSettingsBase in the user's config file
    // and written there by Save().
    public sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its settings can be read and written from
        /// several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("False")]
        public bool Com0com_driver_install
        {
            // Each getter casts the stored object to the property's type.
            get { return (bool)this["Com0com_driver_install"]; }
            set { this["Com0com_driver_install"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("False")]
        public bool Ble_dongle_driver_install
        {
            get { return (bool)this["Ble_dongle_driver_install"]; }
            set { this["Ble_dongle_driver_install"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0")]
        public int Selected_language
        {
            get { return (int)this["Selected_language"]; }
            set { this["Selected_language"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        public System.Collections.Specialized.StringCollection Last_used_com_ports
        {
            get { return (System.Collections.Specialized.StringCollection)this["Last_used_com_ports"]; }
            set { this["Last_used_com_ports"] = value; }
        }
    }
}
