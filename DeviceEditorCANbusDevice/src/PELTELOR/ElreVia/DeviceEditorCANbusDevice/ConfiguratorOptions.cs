using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The options that the device description sets for the configurator, read from the struct
    /// parameter CAN_DEVICE_CONFIGURATOROPTIONS of the connector (Struct_ConfiguratorOptions; its
    /// member names are the property names). A missing parameter or member keeps the default:
    /// nothing read-only, the own stack, variable mapping supported and the data types of
    /// CANSlaveParameter's default namespace.
    /// </summary>
    public class ConfiguratorOptions
    {
        public ConfiguratorOptions(IConnector con)
        {
            SupportVariableMapping = true;
            ConfigTypesNamespace = "_3SCSS";
            IParameter par = con != null && con.HostParameterSet.Contains(CANConstants.CAN_DEVICE_CONFIGURATOROPTIONS)
                ? con.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_CONFIGURATOROPTIONS) : null;
            if (par == null)
                return;
            VendorNumberReadOnly = GetBool(par, nameof(VendorNumberReadOnly), VendorNumberReadOnly);
            ProductNumberReadOnly = GetBool(par, nameof(ProductNumberReadOnly), ProductNumberReadOnly);
            RevisionNumberReadOnly = GetBool(par, nameof(RevisionNumberReadOnly), RevisionNumberReadOnly);
            ThirdPartyStack = GetBool(par, nameof(ThirdPartyStack), ThirdPartyStack);
            SupportVariableMapping = GetBool(par, nameof(SupportVariableMapping), SupportVariableMapping);
            if (par.SubElements.Contains(nameof(ConfigTypesNamespace)))
            {
                string st = CANSlaveParameter.conFromIEC.GetSingleByteString(par.SubElements[nameof(ConfigTypesNamespace)].Value);
                if (!string.IsNullOrEmpty(st))
                    ConfigTypesNamespace = st;
            }
        }

        public bool VendorNumberReadOnly { get; }

        public bool ProductNumberReadOnly { get; }

        public bool RevisionNumberReadOnly { get; }

        /// <summary>The device runs another maker's CANopen stack.</summary>
        public bool ThirdPartyStack { get; }

        public bool SupportVariableMapping { get; }

        public string ConfigTypesNamespace { get; }

        private static bool GetBool(IParameter par, string stMember, bool bDefault)
        {
            if (!par.SubElements.Contains(stMember))
                return bDefault;
            return CANSlaveParameter.conFromIEC.GetBoolean(par.SubElements[stMember].Value);
        }
    }
}
