namespace PELTELOR.ElreVia.Trace.Configuration.Common
{
    /// <summary>
    /// A device parameter as a trace names it: DEVICE.ID, the device object's name and the
    /// parameter's id (a number, which no IEC name is).
    /// </summary>
    public class ParamLoc
    {
        private ParamLoc(string stDevice, uint uiParameterId)
        {
            Device = stDevice;
            ParameterId = uiParameterId;
        }

        public string Device { get; }

        public uint ParameterId { get; }

        /// <summary>The location that the expression names; null when it names none.</summary>
        public static ParamLoc Parse(string stExpression)
        {
            if (stExpression == null)
                return null;
            string st = stExpression.Trim();
            int i = st.LastIndexOf('.');
            uint uiId;
            if (i <= 0 || !uint.TryParse(st.Substring(i + 1), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out uiId))
                return null;
            return new ParamLoc(st.Substring(0, i), uiId);
        }
    }
}
