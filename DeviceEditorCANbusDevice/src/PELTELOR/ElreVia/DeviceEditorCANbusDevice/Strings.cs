/*
 * Exposes the assembly's localized text as static string properties. Each property looks up its
 * own key through one shared ResourceManager, which is created on first use and reads the
 * "PELTELOR.ElreVia.DeviceEditorCANbusDevice.Strings" resources embedded in this assembly.
 * GetString is called without a culture, so every lookup uses the current UI culture of the
 * calling thread.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The part's resource strings (Strings.resx).
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Cached manager, null until ResourceManager is first read; every property goes through
        /// that getter, never through this field directly.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Creates the manager once and then returns the same instance for every lookup.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The null check takes no lock, so two threads reading this at the same moment for
                // the first time may each build a manager, and the one assigned last is kept.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.DeviceEditorCANbusDevice.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property calls GetString on every read and keeps no copy, so a change of the
        /// thread's UI culture shows up on the next read. GetString returns null for a name the
        /// resources do not contain, so the key text must match the resource entry exactly as
        /// written.
        /// </summary>
        internal static string COBID1Tooltip => ResourceManager.GetString("COBID1Tooltip");

        internal static string COBID2Tooltip => ResourceManager.GetString("COBID2Tooltip");

        internal static string CategoryAccess => ResourceManager.GetString("CategoryAccess");

        internal static string CategoryAddress => ResourceManager.GetString("CategoryAddress");

        internal static string CategoryGeneral => ResourceManager.GetString("CategoryGeneral");

        internal static string CategoryType => ResourceManager.GetString("CategoryType");

        internal static string CategoryValue => ResourceManager.GetString("CategoryValue");

        internal static string CompileInvalidDatatype => ResourceManager.GetString("CompileInvalidDatatype");

        internal static string CompileInvalidMapping => ResourceManager.GetString("CompileInvalidMapping");

        internal static string CompileObjectHead => ResourceManager.GetString("CompileObjectHead");

        internal static string CompilePDOHead => ResourceManager.GetString("CompilePDOHead");

        internal static string CompilePDOUnkownMappingObject => ResourceManager.GetString("CompilePDOUnkownMappingObject");

        internal static string CompilePDOWrongLength => ResourceManager.GetString("CompilePDOWrongLength");

        internal static string CompilePDOWrongMappingGranularity => ResourceManager.GetString("CompilePDOWrongMappingGranularity");

        internal static string CompileSubObjectHead => ResourceManager.GetString("CompileSubObjectHead");

        internal static string ConfigConversionError => ResourceManager.GetString("ConfigConversionError");

        internal static string ConfigDowngrade => ResourceManager.GetString("ConfigDowngrade");

        internal static string ConfigurationOK => ResourceManager.GetString("ConfigurationOK");

        internal static string DataObjectNotSet => ResourceManager.GetString("DataObjectNotSet");

        internal static string DeleteData => ResourceManager.GetString("DeleteData");

        internal static string EDSImportObjectSkipped => ResourceManager.GetString("EDSImportObjectSkipped");

        internal static string ErrorNameAlreadyDefined => ResourceManager.GetString("ErrorNameAlreadyDefined");

        internal static string ErrorNotIdentfier => ResourceManager.GetString("ErrorNotIdentfier");

        internal static string GeneralConfigPage => ResourceManager.GetString("GeneralConfigPage");

        internal static string IndexAlreadyInUse => ResourceManager.GetString("IndexAlreadyInUse");

        internal static string InvalidValue => ResourceManager.GetString("InvalidValue");

        /// <summary>
        /// Read by SRDOMappingLabelNode.GetValue as the column 0 label when the node stands for the
        /// inverse side of an SRDO mapping.
        /// </summary>
        internal static string InvertedDataObject => ResourceManager.GetString("InvertedDataObject");

        internal static string IoRangeInputsDefault => ResourceManager.GetString("IoRangeInputsDefault");

        internal static string IoRangeOutputsDefault => ResourceManager.GetString("IoRangeOutputsDefault");

        internal static string NoInverseDataObject => ResourceManager.GetString("NoInverseDataObject");

        internal static string NoMappingObjectSet => ResourceManager.GetString("NoMappingObjectSet");

        internal static string NoMappingOnComObjects => ResourceManager.GetString("NoMappingOnComObjects");

        internal static string NoMappingPossible => ResourceManager.GetString("NoMappingPossible");

        internal static string NoPlainDataObject => ResourceManager.GetString("NoPlainDataObject");

        internal static string NoSafetyDatatypes => ResourceManager.GetString("NoSafetyDatatypes");

        internal static string ODAccessType => ResourceManager.GetString("ODAccessType");

        internal static string ODDatatype => ResourceManager.GetString("ODDatatype");

        internal static string ODDefaultValue => ResourceManager.GetString("ODDefaultValue");

        internal static string ODIndex => ResourceManager.GetString("ODIndex");

        internal static string ODName => ResourceManager.GetString("ODName");

        internal static string ODObjectType => ResourceManager.GetString("ODObjectType");

        internal static string ODRefuseRead => ResourceManager.GetString("ODRefuseRead");

        internal static string ODRefuseWrite => ResourceManager.GetString("ODRefuseWrite");

        internal static string ODSubIndex => ResourceManager.GetString("ODSubIndex");

        internal static string OD_HighLimit => ResourceManager.GetString("OD_HighLimit");

        internal static string OD_LowLimit => ResourceManager.GetString("OD_LowLimit");

        internal static string OD_Mappable => ResourceManager.GetString("OD_Mappable");

        internal static string ObjectAlreadyExists => ResourceManager.GetString("ObjectAlreadyExists");

        internal static string ObjectDictionaryPage => ResourceManager.GetString("ObjectDictionaryPage");

        internal static string PDOPageName => ResourceManager.GetString("PDOPageName");

        internal static string PDOToolTip => ResourceManager.GetString("PDOToolTip");

        internal static string PDO_ColumnBitLength => ResourceManager.GetString("PDO_ColumnBitLength");

        internal static string PDO_ColumnName => ResourceManager.GetString("PDO_ColumnName");

        internal static string PDO_ColumnObject => ResourceManager.GetString("PDO_ColumnObject");

        /// <summary>
        /// Read by SRDOMappingLabelNode.GetValue as the column 0 label when the node stands for the
        /// plain side of an SRDO mapping.
        /// </summary>
        internal static string PlainDataObject => ResourceManager.GetString("PlainDataObject");

        internal static string ReallyDeleteQuestion => ResourceManager.GetString("ReallyDeleteQuestion");

        internal static string RxSRDOToolTip => ResourceManager.GetString("RxSRDOToolTip");

        internal static string SRDOMappingDatatypeMismatch => ResourceManager.GetString("SRDOMappingDatatypeMismatch");

        internal static string SRDOMappingLengthMismatch => ResourceManager.GetString("SRDOMappingLengthMismatch");

        internal static string SRDOMappingSameObjects => ResourceManager.GetString("SRDOMappingSameObjects");

        internal static string SRDOMappingTooLarge => ResourceManager.GetString("SRDOMappingTooLarge");

        internal static string SRDOPageName => ResourceManager.GetString("SRDOPageName");

        internal static string SRDO_ColumnBitLength => ResourceManager.GetString("SRDO_ColumnBitLength");

        internal static string SRDO_ColumnInverseObject => ResourceManager.GetString("SRDO_ColumnInverseObject");

        internal static string SRDO_ColumnName => ResourceManager.GetString("SRDO_ColumnName");

        internal static string SRDO_ColumnObject => ResourceManager.GetString("SRDO_ColumnObject");

        internal static string SRDO_ColumnType => ResourceManager.GetString("SRDO_ColumnType");

        internal static string SdoRangeDefault => ResourceManager.GetString("SdoRangeDefault");

        internal static string SelectSRDOMappingDialogName => ResourceManager.GetString("SelectSRDOMappingDialogName");

        internal static string SubIndexCount => ResourceManager.GetString("SubIndexCount");

        internal static string TransmissionType0 => ResourceManager.GetString("TransmissionType0");

        internal static string TransmissionType1_240 => ResourceManager.GetString("TransmissionType1_240");

        internal static string TransmissionType252 => ResourceManager.GetString("TransmissionType252");

        internal static string TransmissionType253 => ResourceManager.GetString("TransmissionType253");

        internal static string TransmissionType254 => ResourceManager.GetString("TransmissionType254");

        internal static string TransmissionType255 => ResourceManager.GetString("TransmissionType255");

        internal static string TransmissionType_CyclicSynchronous => ResourceManager.GetString("TransmissionType_CyclicSynchronous");

        internal static string TreetableColumnCount => ResourceManager.GetString("TreetableColumnCount");

        internal static string TreetableColumnDatatype => ResourceManager.GetString("TreetableColumnDatatype");

        internal static string TreetableColumnForceNewPdo => ResourceManager.GetString("TreetableColumnForceNewPdo");

        internal static string TreetableColumnForceNewSRDO => ResourceManager.GetString("TreetableColumnForceNewSRDO");

        internal static string TreetableColumnIndex => ResourceManager.GetString("TreetableColumnIndex");

        internal static string TreetableColumnRangeName => ResourceManager.GetString("TreetableColumnRangeName");

        internal static string TxSRDOToolTip => ResourceManager.GetString("TxSRDOToolTip");

        internal static string UnknownDevice => ResourceManager.GetString("UnknownDevice");

        internal static string VariableMapping => ResourceManager.GetString("VariableMapping");

        internal static string WarningCobIDOutsideRange => ResourceManager.GetString("WarningCobIDOutsideRange");

        /// <summary>
        /// The key is passed as a string literal, so renaming this property does not rename the
        /// resource entry it reads.
        /// </summary>
        internal static string WarningImportEDSFile => ResourceManager.GetString("WarningImportEDSFile");
    }
}
