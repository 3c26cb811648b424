/*
 * Keeps the slave's input and output register counts in step with its host parameters. LoadData
 * reads parameters 10 and 11 into the two properties, and SaveData writes them back. CheckReload
 * asks for a reload only when one of those two changes. GetConfigVersion is a static helper that
 * reads parameter 1 without needing a model instance.
 */
using System;
using System.Globalization;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.Util;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave
{
    /// <summary>
    /// The slave's configuration: how many registers the master writes (inputs, parameter 10) and
    /// reads (outputs, parameter 11), and the version of its configuration (parameter 1).
    /// </summary>
    public class ModbusSerialSlaveModel : AbstractViewModel
    {
        /// <summary>
        /// Identifiers in the connector's host parameter set; CheckReload compares a changed
        /// parameter's Id against the last two.
        /// </summary>
        internal const long ConfigVersionID = 1;
        internal const long InputSizeID = 10;
        internal const long OutputSizeID = 11;

        /// <summary>Config version from which the registers are the channel arrays 1000 and 2000.</summary>
        internal const uint ConfigVersionIoChannel = 0x03050100;

        UInt16 _InputAssemblySize;
        public UInt16 InputAssemblySize
        {
            get { return _InputAssemblySize; }
            set
            {
                // Notifies on every set, also when the value does not change, so a bound view
                // always refreshes.
                _InputAssemblySize = value;
                NotifyPropertyChanged("InputAssemblySize");
            }
        }

        UInt16 _OutputAssemblySize;
        public UInt16 OutputAssemblySize
        {
            get { return _OutputAssemblySize; }
            set
            {
                _OutputAssemblySize = value;
                NotifyPropertyChanged("OutputAssemblySize");
            }
        }

        /// <summary>The version in parameter 1 (16#03050100 for 3.5.1.0); 0 when the device has none.</summary>
        public static uint GetConfigVersion(IConnector con)
        {
            // A missing parameter 1 gives 0, which is below ConfigVersionIoChannel, so such a
            // device counts as older than 3.5.1.0.
            IParameter version = con.HostParameterSet.GetParameter(ConfigVersionID);
            return version == null ? 0 : (uint)StructParameter.ParseInteger(version.Value);
        }

        public override bool CheckReload(object sender, ParameterChangedEventArgs e)
        {
            // Only the size parameters trigger a reload; a change to the config version does not.
            return e.Parameter.Id == InputSizeID || e.Parameter.Id == OutputSizeID;
        }

        public override void LoadData(IConnector con)
        {
            // Both size parameters must exist in the set; GetParameter's result is dereferenced
            // without a check.
            InputAssemblySize = (UInt16)StructParameter.ParseInteger(con.HostParameterSet.GetParameter(InputSizeID).Value);
            OutputAssemblySize = (UInt16)StructParameter.ParseInteger(con.HostParameterSet.GetParameter(OutputSizeID).Value);
        }

        public override void SaveData(IConnector con)
        {
            // Written as invariant-culture decimal text, e.g. 16 becomes "16", which ParseInteger
            // in LoadData reads back.
            con.HostParameterSet.GetParameter(InputSizeID).Value = InputAssemblySize.ToString(CultureInfo.InvariantCulture);
            con.HostParameterSet.GetParameter(OutputSizeID).Value = OutputAssemblySize.ToString(CultureInfo.InvariantCulture);
        }
    }
}
