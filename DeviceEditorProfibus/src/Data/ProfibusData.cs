using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus.Data
{
    /// <summary>Reads the PROFIBUS data of a device's connector.</summary>
    public static class ProfibusData
    {
        /// <summary>
        /// The I/O items of a module from its general identifier byte (PROFIBUS DP): bits 0-3 the
        /// length less one, bits 4-5 the direction (1 input, 2 output, 3 both); 0 is an empty slot.
        /// Null when the connector has no identifier or it is no number.
        /// </summary>
        public static ModuleConfig LoadModuleConfig(IConnector con)
        {
            IParameter parameter = con.HostParameterSet.GetParameter(ModuleParams.CfgIdentifier.Id);
            int nIdentifier;
            if (parameter == null || !TryParse(parameter.Value, out nIdentifier))
            {
                return null;
            }
            ModuleConfig config = new ModuleConfig();
            int nLength = nIdentifier == 0 ? 0 : (nIdentifier & 0x0F) + 1;
            int nDirection = (nIdentifier >> 4) & 0x03;
            if ((nDirection & 1) != 0)
            {
                config.inputCount = nLength;
            }
            if ((nDirection & 2) != 0)
            {
                config.outputCount = nLength;
            }
            return config;
        }

        private static bool TryParse(string stValue, out int nValue)
        {
            nValue = 0;
            string st = (stValue ?? string.Empty).Replace("_", string.Empty);
            if (st.StartsWith("16#"))
            {
                return int.TryParse(st.Substring(3), System.Globalization.NumberStyles.HexNumber, null, out nValue);
            }
            return int.TryParse(st, out nValue);
        }
    }
}
