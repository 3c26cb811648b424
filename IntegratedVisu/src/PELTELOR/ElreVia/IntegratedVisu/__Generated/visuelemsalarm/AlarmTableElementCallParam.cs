/*
 * Bundles what one alarm table element call carries: call and data type codes, the alarm data
 * block and meta stub, display options, storage counters, a row window and row id, pending read
 * and write state, row spans, a string measurer and the call's error record. It implements four
 * versions of the call parameter interface, so one object serves callers of any of them. The
 * constructor runs Reset, which runs __init, and __getDeepCopy pairs a default object with __MOVE.
 * Get_ and Set_ methods reach only some fields; the rest are read and written through the public
 * fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    public class AlarmTableElementCallParam : PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmTableElementCallParam6, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmTableElementCallParam5, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmTableElementCallParam4, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmTableElementCallParam3 {
        public short CallType;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2 AlarmDataBlock;
        public short DataType;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 AlarmMetaObjectStub;
        /// <summary>
        /// __init does not assign PstData, so it is null on a new object and survives Reset
        /// unchanged.
        /// </summary>
        public char[] PstData;
        public AlarmDisplayOptions DisplayOptions;
        public int AlarmStateTransitionCounter;
        public int AlarmStorageCounter;
        public int CountRowsInAlarmStorage;
        public bool HistoryMode;
        public int RowId;
        public bool RowIdValid;
        public short RowsToSkip;
        public int RowCount;
        public short MaxRowsToRead;
        public bool IsMarked;
        public int Index;
        public bool IsPendingRead;
        public bool IsPendingWrite;
        /// <summary>
        /// RowSpans and CountRowSpans have separate setters, and neither compares the count with
        /// the array's length.
        /// </summary>
        public short[] RowSpans;
        public short CountRowSpans;
        public PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer StringApproxMeasurer;
        /// <summary>
        /// __init always creates a fresh AlarmElementCallError here, so after a Reset any reference
        /// obtained earlier from Get_error points to the old record, not this object's current one.
        /// </summary>
        public AlarmElementCallError CallError;
        public short StorageOnPlcDetermination;
        public bool ExistsAlarmStorageOnPlc;
        public bool IsFlagA;
        public short FlagValue;
        public bool IsFlagB;
        public long Timestamp;
        public short FlagShortA;
        public short FlagShortB;
        public bool IsFlagC;
        // Methods
        public AlarmTableElementCallParam(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Here the cast matters, because the defaults for CallType and DataType are read from
            // GCont.Visuelemsalarm.AlarmTableCallCodes; a context of another type throws
            // InvalidCastException.
            __GlobalContext GCont = (__GlobalContext)GlobalContext;
            this.CallType = GCont.Visuelemsalarm.AlarmTableCallCodes.njp;
            // Reset drops the links to the data block, meta stub, display options, row spans and
            // measurer by setting them to null; only the setters or the public fields restore
            // them.
            this.AlarmDataBlock = null;
            this.DataType = GCont.Visuelemsalarm.AlarmTableCallCodes.uzy;
            this.AlarmMetaObjectStub = null;
            this.DisplayOptions = null;
            this.AlarmStateTransitionCounter = 0;
            this.AlarmStorageCounter = 0;
            this.CountRowsInAlarmStorage = 0;
            this.HistoryMode = false;
            this.RowId = 0;
            this.RowIdValid = false;
            this.RowsToSkip = 0;
            this.RowCount = 0;
            this.MaxRowsToRead = 0;
            this.IsMarked = false;
            this.Index = 0;
            this.IsPendingRead = false;
            this.IsPendingWrite = false;
            this.RowSpans = null;
            this.CountRowSpans = 0;
            this.StringApproxMeasurer = null;
            this.CallError = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError(GlobalContext);
            this.StorageOnPlcDetermination = 0;
            this.ExistsAlarmStorageOnPlc = false;
            this.IsFlagA = false;
            this.FlagValue = 0;
            this.IsFlagB = false;
            this.Timestamp = 0;
            this.FlagShortA = 0;
            this.FlagShortB = 0;
            this.IsFlagC = false;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext GCont = (__GlobalContext)GlobalContext;
            // The constructor creates a CallError that __MOVE then replaces with a copy of the
            // source's, so the first one is discarded.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam localObj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam(GlobalContext);
            localObj.__MOVE(this, GlobalContext);
            return localObj;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A null obj throws NullReferenceException on the first field read, and an object of
            // another type throws InvalidCastException.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam orgObj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam)(obj));
            this.CallType = orgObj.CallType;
            // Apart from CallError, reference fields are copied as references: the copy shares the
            // data block, meta stub, PstData, display options, RowSpans and measurer with the
            // source, so setting DisplayOptions.FontHeight through one is seen by the other.
            this.AlarmDataBlock = orgObj.AlarmDataBlock;
            this.DataType = orgObj.DataType;
            this.AlarmMetaObjectStub = orgObj.AlarmMetaObjectStub;
            this.PstData = orgObj.PstData;
            this.DisplayOptions = orgObj.DisplayOptions;
            this.AlarmStateTransitionCounter = orgObj.AlarmStateTransitionCounter;
            this.AlarmStorageCounter = orgObj.AlarmStorageCounter;
            this.CountRowsInAlarmStorage = orgObj.CountRowsInAlarmStorage;
            this.HistoryMode = orgObj.HistoryMode;
            this.RowId = orgObj.RowId;
            this.RowIdValid = orgObj.RowIdValid;
            this.RowsToSkip = orgObj.RowsToSkip;
            this.RowCount = orgObj.RowCount;
            this.MaxRowsToRead = orgObj.MaxRowsToRead;
            this.IsMarked = orgObj.IsMarked;
            this.Index = orgObj.Index;
            this.IsPendingRead = orgObj.IsPendingRead;
            this.IsPendingWrite = orgObj.IsPendingWrite;
            this.RowSpans = orgObj.RowSpans;
            this.CountRowSpans = orgObj.CountRowSpans;
            this.StringApproxMeasurer = orgObj.StringApproxMeasurer;
            // Only the error record is duplicated, which needs orgObj.CallError to be non-null;
            // __init ensures that, but a null written to the public field makes this line throw
            // NullReferenceException.
            this.CallError = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError)(orgObj.CallError.__getDeepCopy(GlobalContext)));
            this.StorageOnPlcDetermination = orgObj.StorageOnPlcDetermination;
            this.ExistsAlarmStorageOnPlc = orgObj.ExistsAlarmStorageOnPlc;
            this.IsFlagA = orgObj.IsFlagA;
            this.FlagValue = orgObj.FlagValue;
            this.IsFlagB = orgObj.IsFlagB;
            this.Timestamp = orgObj.Timestamp;
            this.FlagShortA = orgObj.FlagShortA;
            this.FlagShortB = orgObj.FlagShortB;
            this.IsFlagC = orgObj.IsFlagC;
        }
        /// <summary>
        /// CallType, DataType, AlarmMetaObjectStub, HistoryMode, RowsToSkip and MaxRowsToRead have
        /// getters but no setters here; they change only through __init, __MOVE or their public
        /// fields.
        /// </summary>
        public short Get_icalltype() {
            return this.CallType;
        }
        public void Set_alarmdatablock(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2 alarmdatablock) {
            this.AlarmDataBlock = alarmdatablock;
        }
        public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2 Get_alarmdatablock() {
            return this.AlarmDataBlock;
        }
        public short Get_itypeofdata() {
            return this.DataType;
        }
        public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 Get_alarmmetaobjectstub() {
            return this.AlarmMetaObjectStub;
        }
        public void Set_pstdata(char[] pstdata) {
            this.PstData = pstdata;
        }
        public char[] Get_pstdata() {
            return this.PstData;
        }
        public void Set_pdisplayoptions(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmDisplayOptions pdisplayoptions) {
            // Accepts the interface but stores the concrete class: any other implementation throws
            // InvalidCastException, while null is stored as null.
            this.DisplayOptions = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDisplayOptions)(pdisplayoptions));
        }
        public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmDisplayOptions Get_pdisplayoptions() {
            // Returns the stored object itself, so changes made through the returned interface
            // alter this call's options.
            return this.DisplayOptions;
        }
        /// <summary>
        /// The three counters have setters but no getters here; readers use the public fields.
        /// </summary>
        public void Set_dialarmstatetransitioncounter(int dialarmstatetransitioncounter) {
            this.AlarmStateTransitionCounter = dialarmstatetransitioncounter;
        }
        public void Set_dialarmstoragecounter(int dialarmstoragecounter) {
            this.AlarmStorageCounter = dialarmstoragecounter;
        }
        public void Set_dicountrowsinalarmstorage(int dicountrowsinalarmstorage) {
            this.CountRowsInAlarmStorage = dicountrowsinalarmstorage;
        }
        public bool Get_binhistorymode() {
            return this.HistoryMode;
        }
        public void Set_dirowid(int dirowid) {
            this.RowId = dirowid;
        }
        public int Get_dirowid() {
            return this.RowId;
        }
        /// <summary>
        /// RowId and RowIdValid are set independently, and nothing here clears RowIdValid when
        /// RowId changes.
        /// </summary>
        public void Set_browidvalid(bool browidvalid) {
            this.RowIdValid = browidvalid;
        }
        public bool Get_browidvalid() {
            return this.RowIdValid;
        }
        public short Get_irowstoskip() {
            return this.RowsToSkip;
        }
        public short Get_imaxrowstoread() {
            return this.MaxRowsToRead;
        }
        /// <summary>
        /// Stores the caller's array itself, so later changes the caller makes to it show up here.
        /// </summary>
        public void Set_pausirowspans(short[] pausirowspans) {
            this.RowSpans = pausirowspans;
        }
        public void Set_icountrowspans(short icountrowspans) {
            this.CountRowSpans = icountrowspans;
        }
        public void Set_itfstringapproxmeasurer(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer itfstringapproxmeasurer) {
            this.StringApproxMeasurer = itfstringapproxmeasurer;
        }
        public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmElementCallError Get_error() {
            // Returns the live error record, not a copy; filling it through its Set_ methods
            // updates this call's error until the next Reset replaces it.
            return this.CallError;
        }
        public void Set_ecandeterminealarmstorageonplc(short ecandeterminealarmstorageonplc) {
            this.StorageOnPlcDetermination = ecandeterminealarmstorageonplc;
        }
        public void Set_xexistsalarmstorageonplc(bool xexistsalarmstorageonplc) {
            this.ExistsAlarmStorageOnPlc = xexistsalarmstorageonplc;
        }
        public virtual bool Reset(bool optionA, bool optionB, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Reset always returns false and ignores both flags; calling it replaces CallError and
            // clears the reference fields but leaves PstData as it was.
            this.__init(GlobalContext);
            bool rc = default(bool);
            return rc;
        }
    }
}
