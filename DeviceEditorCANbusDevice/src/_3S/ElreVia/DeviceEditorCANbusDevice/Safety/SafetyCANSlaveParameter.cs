/*
 * Extends the CAN slave parameters for the safety side of a device. Config for a safety connector
 * goes through the object dictionary and the SafetyIoRangeHelper. Any other connector goes through
 * the base class, and on save the helper's unsafe config is written first. CheckObjectExisting
 * treats an index as taken if either the safety I/O ranges or the base class claims it.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.DeviceObject;
    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
    using PELTELOR.ElreVia.Core.Objects;

    public class SafetyCANSlaveParameter : CANSlaveParameter
    {
        public CANopenSafetySlaveDeviceEditor SafeEditor;
        public SafetyIoRangeHelper SafetyIoRangeMgr;
        MappingFinder _mappingFinder;
        public override bool IsSafety { get => true; }

        public SafetyCANSlaveParameter(CANBusLocalDeviceEditor editor, CANopenSafetySlaveDeviceEditor safeEditor) : base(editor)
        {
            SafeEditor = safeEditor;
            SafetyIoRangeMgr = new SafetyIoRangeHelper(this);
        }

        /// <summary>
        /// Returns the stored finder, or a new MappingFinder over OD when the field is null.
        /// </summary>
        public MappingFinder SRDOMappingFinder { get => _mappingFinder ?? new MappingFinder(OD); }

        protected override void _OD_ODChanged(object sender, DeviceEditorCANbusDevice.ObjectDictionary.ODObjectEventArgs e)
        {
            base._OD_ODChanged(sender, e);
            // Clearing the finder after every dictionary change makes the next SRDOMappingFinder
            // read see the changed dictionary.
            _mappingFinder = null;
        }

        public override void ReadConfig(IConnector con)
        {
            // On a safety connector, the base config reading is skipped; the object dictionary is
            // loaded first and then the safe I/O ranges.
            if (ConfigHelper.IsCANDeviceSafetyConnector(con))
            {
                OD.LoadFromConfig(con);
                SafetyIoRangeMgr.ReadConfig(con);
            }
            else
            {
                base.ReadConfig(con);
            }
        }

        public override void SaveConfig(IConnector contomodify)
        {
            if (ConfigHelper.IsCANDeviceSafetyConnector(contomodify))
            {
                // The safe I/O ranges are saved before the object dictionary is written to the
                // same connector.
                SafetyIoRangeMgr.SaveSafeConfig(contomodify);
                OD.SaveToConfig(this, contomodify);
            }
            else
            {
                SafetyIoRangeMgr.SaveUnsafeConfig();
                base.SaveConfig(contomodify);
            }
        }

        public override bool CheckObjectExisting(uint uiIndex)
        {
            // A null helper counts as not existing, so only the base check decides.
            return (SafetyIoRangeMgr?.CheckObjectExisting(uiIndex) ?? false) || base.CheckObjectExisting(uiIndex);
        }
    }

}
