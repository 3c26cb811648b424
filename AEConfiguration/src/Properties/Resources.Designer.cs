namespace AEConfiguration.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strings of the configurator (Resources.resx) and its tree icons, drawn as plain
    /// 16x16 shapes: a square for alarms and folders, a circle for servers and symbols, with a
    /// green dot when connected.
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        private static Bitmap _limAlarm;
        private static Bitmap _digAlarm;
        private static Bitmap _connect;
        private static Bitmap _disconnect;
        private static Bitmap _folder;
        private static Bitmap _symbol;
        private static Bitmap _folderConnected;
        private static Bitmap _symbolConnected;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("AEConfiguration.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string AEConfigurator => ResourceManager.GetString("AEConfigurator", resourceCulture);

        internal static string AlarmDef => ResourceManager.GetString("AlarmDef", resourceCulture);

        internal static string ColumnDescription => ResourceManager.GetString("ColumnDescription", resourceCulture);

        internal static string ColumnName => ResourceManager.GetString("ColumnName", resourceCulture);

        internal static string ConnectionFailed => ResourceManager.GetString("ConnectionFailed", resourceCulture);

        internal static string DeleteAlarmMsg => ResourceManager.GetString("DeleteAlarmMsg", resourceCulture);

        internal static string DeleteAlarmMsgBoxHeader => ResourceManager.GetString("DeleteAlarmMsgBoxHeader", resourceCulture);

        internal static string DigitalAlarm => ResourceManager.GetString("DigitalAlarm", resourceCulture);

        internal static string Err_Open => ResourceManager.GetString("Err_Open", resourceCulture);

        internal static string Err_Save => ResourceManager.GetString("Err_Save", resourceCulture);

        internal static string ErrorCaption => ResourceManager.GetString("ErrorCaption", resourceCulture);

        internal static string ErrorEnableMessageNotSet => ResourceManager.GetString("ErrorEnableMessageNotSet", resourceCulture);

        internal static string ErrorFileNotValid => ResourceManager.GetString("ErrorFileNotValid", resourceCulture);

        internal static string ErrorHiHiMessageNotSet => ResourceManager.GetString("ErrorHiHiMessageNotSet", resourceCulture);

        internal static string ErrorHiMessageNotSet => ResourceManager.GetString("ErrorHiMessageNotSet", resourceCulture);

        internal static string ErrorLoLoMessageNotSet => ResourceManager.GetString("ErrorLoLoMessageNotSet", resourceCulture);

        internal static string ErrorLoMessageNotSet => ResourceManager.GetString("ErrorLoMessageNotSet", resourceCulture);

        internal static string ErrorMessageErrors => ResourceManager.GetString("ErrorMessageErrors", resourceCulture);

        internal static string ErrorMessageWarnings => ResourceManager.GetString("ErrorMessageWarnings", resourceCulture);

        internal static string ErrorReturnToNormalMessageNotSet => ResourceManager.GetString("ErrorReturnToNormalMessageNotSet", resourceCulture);

        internal static string LanguageAllreadyExist => ResourceManager.GetString("LanguageAllreadyExist", resourceCulture);

        internal static string LimitAlarm => ResourceManager.GetString("LimitAlarm", resourceCulture);

        internal static string LimitsNotValid => ResourceManager.GetString("LimitsNotValid", resourceCulture);

        internal static string Qu_Save => ResourceManager.GetString("Qu_Save", resourceCulture);

        internal static string Save => ResourceManager.GetString("Save", resourceCulture);

        internal static string Unnamed => ResourceManager.GetString("Unnamed", resourceCulture);

        internal static string WarningNotUnicode => ResourceManager.GetString("WarningNotUnicode", resourceCulture);

        internal static string Warning_Save => ResourceManager.GetString("Warning_Save", resourceCulture);

        internal static string ConnectedItem => ResourceManager.GetString("ConnectedItem", resourceCulture);

        internal static string ErrorSymbolNotSet => ResourceManager.GetString("ErrorSymbolNotSet", resourceCulture);

        internal static string ErrorAlarmNotSet => ResourceManager.GetString("ErrorAlarmNotSet", resourceCulture);

        internal static string ErrorAlarmNameEmpty => ResourceManager.GetString("ErrorAlarmNameEmpty", resourceCulture);

        internal static string ErrorAlarmNameDuplicated => ResourceManager.GetString("ErrorAlarmNameDuplicated", resourceCulture);

        internal static string ErrorSymbolDuplicated => ResourceManager.GetString("ErrorSymbolDuplicated", resourceCulture);

        internal static string LanguageLabel => ResourceManager.GetString("LanguageLabel", resourceCulture);

        internal static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);

        internal static string AddLanguage => ResourceManager.GetString("AddLanguage", resourceCulture);

        internal static string ColumnMessage => ResourceManager.GetString("ColumnMessage", resourceCulture);

        internal static string ColumnSeverity => ResourceManager.GetString("ColumnSeverity", resourceCulture);

        internal static string ColumnObject => ResourceManager.GetString("ColumnObject", resourceCulture);

        internal static string ColumnLanguage => ResourceManager.GetString("ColumnLanguage", resourceCulture);

        internal static string ColumnText => ResourceManager.GetString("ColumnText", resourceCulture);

        internal static string Enabled => ResourceManager.GetString("Enabled", resourceCulture);

        internal static string AckRequired => ResourceManager.GetString("AckRequired", resourceCulture);

        internal static string Limit => ResourceManager.GetString("Limit", resourceCulture);

        internal static string Severity => ResourceManager.GetString("Severity", resourceCulture);

        internal static string AlarmValue => ResourceManager.GetString("AlarmValue", resourceCulture);

        internal static string UpdateMs => ResourceManager.GetString("UpdateMs", resourceCulture);

        internal static string OpcServer => ResourceManager.GetString("OpcServer", resourceCulture);

        internal static string ConnectServer => ResourceManager.GetString("ConnectServer", resourceCulture);

        internal static string DisconnectServer => ResourceManager.GetString("DisconnectServer", resourceCulture);

        internal static string ConnectSymbol => ResourceManager.GetString("ConnectSymbol", resourceCulture);

        internal static string RemoveConnection => ResourceManager.GetString("RemoveConnection", resourceCulture);

        internal static Bitmap limAlarm => Icon(ref _limAlarm, Color.DarkOrange, false, false);

        internal static Bitmap digAlarm => Icon(ref _digAlarm, Color.SteelBlue, false, false);

        internal static Bitmap connect => Icon(ref _connect, Color.ForestGreen, true, false);

        internal static Bitmap disconnect => Icon(ref _disconnect, Color.Firebrick, true, false);

        internal static Bitmap folder => Icon(ref _folder, Color.Goldenrod, false, false);

        internal static Bitmap symbol => Icon(ref _symbol, Color.Gray, true, false);

        internal static Bitmap folderConnected => Icon(ref _folderConnected, Color.Goldenrod, false, true);

        internal static Bitmap symbolConnected => Icon(ref _symbolConnected, Color.Gray, true, true);

        private static Bitmap Icon(ref Bitmap cached, Color color, bool bRound, bool bConnected) {
            if (cached != null)
                return cached;
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color)) {
                if (bRound)
                    g.FillEllipse(brush, 2, 2, 12, 12);
                else
                    g.FillRectangle(brush, 2, 3, 12, 10);
                if (bConnected)
                    g.FillEllipse(Brushes.LimeGreen, 9, 9, 6, 6);
            }
            return cached = bitmap;
        }
    }
}
