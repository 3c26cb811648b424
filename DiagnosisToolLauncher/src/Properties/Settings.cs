using System.Configuration;

namespace DiagnosisToolLauncher.Properties
{
    /// <summary>The launcher's last startup and logfile settings, kept per user.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ExecutablePath
        {
            get { return (string)this["ExecutablePath"]; }
            set { this["ExecutablePath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CommandLineArguments
        {
            get { return (string)this["CommandLineArguments"]; }
            set { this["CommandLineArguments"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Exceptions
        {
            get { return (bool)this["Exceptions"]; }
            set { this["Exceptions"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MemoryInformation
        {
            get { return (bool)this["MemoryInformation"]; }
            set { this["MemoryInformation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public decimal DiscardTime
        {
            get { return (decimal)this["DiscardTime"]; }
            set { this["DiscardTime"] = value; }
        }
    }
}
