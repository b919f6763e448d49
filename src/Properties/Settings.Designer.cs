using System.Configuration;

namespace FillBlank.Properties
{
    /// <summary>
    /// The user settings that SettingsModel reads and saves.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Caption
        {
            get { return (string)this["Caption"]; }
            set { this["Caption"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Place
        {
            get { return (string)this["Place"]; }
            set { this["Place"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DTop
        {
            get { return (int)this["DTop"]; }
            set { this["DTop"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DLeft
        {
            get { return (int)this["DLeft"]; }
            set { this["DLeft"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FTop
        {
            get { return (int)this["FTop"]; }
            set { this["FTop"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FLeft
        {
            get { return (int)this["FLeft"]; }
            set { this["FLeft"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int BTop
        {
            get { return (int)this["BTop"]; }
            set { this["BTop"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int BLeft
        {
            get { return (int)this["BLeft"]; }
            set { this["BLeft"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Times New Roman")]
        public string FntTitle
        {
            get { return (string)this["FntTitle"]; }
            set { this["FntTitle"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Times New Roman")]
        public string FntText
        {
            get { return (string)this["FntText"]; }
            set { this["FntText"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Times New Roman")]
        public string FntData
        {
            get { return (string)this["FntData"]; }
            set { this["FntData"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("14")]
        public double FntTitleSize
        {
            get { return (double)this["FntTitleSize"]; }
            set { this["FntTitleSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("12")]
        public double FntTextSize
        {
            get { return (double)this["FntTextSize"]; }
            set { this["FntTextSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("12")]
        public double FntDataSize
        {
            get { return (double)this["FntDataSize"]; }
            set { this["FntDataSize"] = value; }
        }
    }
}
