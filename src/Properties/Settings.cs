using System.Configuration;

namespace password_generator_win.Properties
{
    /// <summary>
    /// User settings, kept between runs by Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// 0: ch_TW texts, 1: ch_CN texts.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int default_language
        {
            get { return (int)this["default_language"]; }
            set { this["default_language"] = value; }
        }
    }
}
