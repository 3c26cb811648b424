/*
 * Holds a device's CANopen object dictionary as objects sorted by index, raises change events for
 * them, and moves the dictionary to and from a connector's host parameter set. LoadFromConfig and
 * SaveToConfig branch on the connector's module type. The unsafe path rebuilds objects from
 * IEC-encoded object and sub-object arrays and writes them back, together with IO-channel and
 * object-data parameters. The safe path reads and writes SRDO directions, SRDO configuration
 * parameters and safety IO channels. Edits inside BeginUpdate and EndUpdate collapse into one
 * ODChanged event, and a change to a PDO mapping index re-derives IO channels and PDO mapping
 * flags before listeners hear of it. Export writes the dictionary as an EDS-style INI file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    #region event handling

    /// <summary>
    /// All six delegates share one signature; the event argument carries the affected object, which
    /// is null for the combined change event raised by EndUpdate.
    /// </summary>
    public delegate void ODObjectAddedHandler(object sender, ODObjectEventArgs e);
    public delegate void ODObjectRemovedHandler(object sender, ODObjectEventArgs e);
    public delegate void ODObjectAddressChangedHandler(object sender, ODObjectEventArgs e);
    public delegate void ODObjectReplacedHandler(object sender, ODObjectEventArgs e);
    public delegate void ODObjectChangedHandler(object sender, ODObjectEventArgs e);
    public delegate void ODChangedHandler(object sender, ODObjectEventArgs e);

    #endregion

    #region CANObjectDictionary

    /// <summary>
    /// Implements both IEnumerable and IEnumerator, but foreach goes through GetEnumerator, which
    /// hands out an enumerator over the sorted values, so objects come in ascending index order.
    /// </summary>
    public class CANObjectDictionary : IEnumerable<IODObject>, IEnumerator<IODObject>
    {
        #region Fields

        /// <summary>
        /// Nesting depth of BeginUpdate calls; InUpdate is true while it is above zero.
        /// </summary>
        private int _nUpdateCount = 0;
        /// <summary>
        /// Set when a change event names an object in a PDO mapping range; it is consumed in
        /// OnODChanged once no update block is open, and that triggers UpdatePDOObjects.
        /// </summary>
        private bool _bPDOChanged = false;
        /// <summary>
        /// Records that OnODChanged was called while an update block was open, so the outermost
        /// EndUpdate knows to raise one deferred ODChanged.
        /// </summary>
        private bool _bODChangedInUpdate = false;
        /// <summary>
        /// Re-entrancy guard for OnODChanged: changes made while ODChanged handlers or
        /// UpdatePDOObjects run are dropped instead of raising nested events.
        /// </summary>
        private bool _bInODChanged = false;
        /// <summary>
        /// Re-entrancy guard for UpdateSRDOObjects, reset in its finally block.
        /// </summary>
        private bool _bInUpdateSRDOObjects = false;

        /// <summary>
        /// Top-level objects keyed by index; sub-objects live in their parent's SubObjectList, not
        /// here. SortedList keeps enumeration and export in ascending index order and rejects a
        /// second object with the same index.
        /// </summary>
        private SortedList<UInt32, IODObject> _lIODObjects = new SortedList<UInt32, IODObject>();
        /// <summary>
        /// Unsafe object-related parameter IDs (IO channel and object data) mapped to the object
        /// they describe. Filled while loading and rebuilt by UpdateAllObjectRelatedParameters;
        /// UpdatePDOObjects reads its IO-channel entries to find candidates for clearing.
        /// </summary>
        private Dictionary<long, ISimpleObject> _dtObjectRelatedParameters = new Dictionary<long, ISimpleObject>();
        /// <summary>
        /// Safety parameter IDs mapped to the object they describe; a null value marks an ID
        /// reserved while loading whose object could not be resolved.
        /// </summary>
        private Dictionary<long, ISimpleObject> _dtObjectRelatedSafetyParameters = new Dictionary<long, ISimpleObject>();

        /// <summary>
        /// SRDO direction per SRDO index, rebuilt by LoadFromSafeConfig from the direction
        /// parameter and updated by UpdateSRDOObjects when an SRDO reports a concrete direction.
        /// </summary>
        public  Dictionary<UInt32, PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.InformationDirection> dtSRDODirection = new Dictionary<uint, InformationDirection>();

        #endregion

        #region Events

        /// <summary>
        /// Subscribers to ODChanged get one event per change outside an update block, and one event
        /// with a null object at the end of each outermost block that saw a change.
        /// </summary>
        public event ODObjectAddedHandler ODObjectAdded;
        public event ODObjectRemovedHandler ODObjectRemoved;
        public event ODObjectAddressChangedHandler ODObjectAddressChanged;
        public event ODObjectReplacedHandler ODObjectReplaced;
        public event ODObjectChangedHandler ODObjectChanged;
        public event ODChangedHandler ODChanged;
        
        /// <summary>
        /// Opens an update block. Calls nest, and only the EndUpdate that brings the count back to
        /// zero can release the deferred ODChanged.
        /// </summary>
        public void BeginUpdate()
        {
            _nUpdateCount++;
        }

        public bool InUpdate
        {
            get
            {
                return (_nUpdateCount > 0);
            }
        }

        /// <summary>
        /// When the objects were changed inside a BeginUpdate - Endupdate block,
        /// a single ODChanged Event can be fired.
        /// </summary>
        /// <remarks>This event is only fired, when some objects were really been changed.</remarks>
        public void EndUpdate()
        {
            // The count is not clamped, so calls must pair. At depth 2 only the second EndUpdate
            // reaches zero and may fire the event.
            _nUpdateCount--;

            if ((_nUpdateCount == 0) && _bODChangedInUpdate)
            {
                _bODChangedInUpdate = false;
                // Passes a null object, so this call cannot set the PDO flag itself; a flag raised
                // by changes inside the block is still pending and is handled in OnODChanged
                // before listeners are notified.
                OnODChanged(new ODObjectEventArgs(null));
            }
        }

        /// <summary>
        /// Central change sink for all object events. It decides whether a PDO refresh is due, then
        /// either notifies ODChanged now or leaves a mark for EndUpdate.
        /// </summary>
        internal void OnODChanged(ODObjectEventArgs e)
        {
            // A nested call, for example from an object touched by UpdatePDOObjects or by an
            // ODChanged handler, returns here without setting any flag, so it neither raises an
            // event nor marks the open block as changed.
            if (_bInODChanged)
            {
                return;
            }

            try
            {
                _bInODChanged = true;

                if (e != null && e.Object != null)
                {
                    // Indexes 0x1600-0x17FF and 0x1A00-0x1BFF are the CANopen receive and transmit
                    // PDO mapping ranges; a change to 0x1A01 sets the flag, while one to 0x1800
                    // does not.
                    if ((e.Object.Index >= 0x1600 && e.Object.Index <= 0x17FF) ||
                        (e.Object.Index >= 0x1A00 && e.Object.Index <= 0x1BFF))
                    {
                        _bPDOChanged = true;
                    }
                }

                if (!InUpdate)
                {
                    // The flag is cleared before UpdatePDOObjects runs; because _bInODChanged is
                    // still set, the changes that update makes don't recurse back into this
                    // method.
                    if (_bPDOChanged == true)
                    {
                        _bPDOChanged = false;
                        UpdatePDOObjects();
                    }
                    // Listeners run only after the PDO-derived IO channels and mapping flags are
                    // current.
                    if (ODChanged != null)
                        ODChanged(this, e);
                }
                else
                {
                    // Inside a block only this mark is kept and the PDO flag stays set, so both
                    // are handled together when the outermost EndUpdate calls back here.
                    _bODChangedInUpdate = true;
                }
                
            }
            finally
            {
                // Reset in finally so that an exception from a handler or from UpdatePDOObjects
                // doesn't leave every later change ignored by the guard.
                _bInODChanged = false;
            }
        }

        /// <summary>
        /// Added and removed events fire even inside an update block; the object is then passed on
        /// to OnODChanged so that a PDO mapping object can mark a pending refresh.
        /// </summary>
        internal void OnODObjectAdded(ODObjectEventArgs e)
        {
            if (ODObjectAdded != null)
                ODObjectAdded(this, e);

            OnODChanged(e);
        }

        /// <summary>
        /// Like OnODObjectAdded, ODObjectRemoved is raised regardless of InUpdate.
        /// </summary>
        internal void OnODObjectRemoved(ODObjectEventArgs e)
        {
            if (ODObjectRemoved != null)
                ODObjectRemoved(this, e);

            OnODChanged(e);
        }

        /// <summary>
        /// Address-changed, replaced and changed events are raised only outside an update block;
        /// inside one they are dropped, while OnODChanged still records the change.
        /// </summary>
        internal void OnODObjectAddressChanged(ODObjectEventArgs e)
        {
            if (ODObjectAddressChanged != null && !InUpdate)
                ODObjectAddressChanged(this, e);

            OnODChanged(e);
        }

        internal void OnODObjectReplaced(ODObjectEventArgs e)
        {
            if (ODObjectReplaced != null && !InUpdate)
                ODObjectReplaced(this, e);

            OnODChanged(e);
        }
        
        internal void OnODObjectChanged(ODObjectEventArgs e)
        {
            if (ODObjectChanged != null && !InUpdate)
                ODObjectChanged(this, e);

            OnODChanged(e);
        }

        #endregion

        
        #region SRDO

        /// <summary>
        /// An unknown index yields default(InformationDirection), because TryGetValue overwrites
        /// the NONE initializer with the type's default when the key is missing.
        /// </summary>
        public InformationDirection GetSRDODirection(uint uiSRDOIndex)
        {
            InformationDirection eDirection = InformationDirection.NONE;
            dtSRDODirection.TryGetValue(uiSRDOIndex, out eDirection);
            return eDirection;
        }
        /// <summary>
        /// Inserts or overwrites the direction for the SRDO index without raising any event.
        /// </summary>
        public void SetSRDODirection(uint uiSRDOIndex, InformationDirection eDirection)
        {
            if (dtSRDODirection.ContainsKey(uiSRDOIndex))
            {
                dtSRDODirection[uiSRDOIndex] = eDirection;
            }
            else
            {
                dtSRDODirection.Add(uiSRDOIndex, eDirection);
            }
        }
        #endregion
        #region IODObject
        /// <summary>
        /// Prefers an object built from the CODB database. When no database is given or it yields
        /// nothing, it falls back to SimpleObject.GetDefaultObject, passing the object currently
        /// stored at uiIndex, or null if there is none. The result is not added to the dictionary.
        /// </summary>
        public IODObject CreateObject(UInt32 uiIndex, int iSubIndex, CODB.CODB_Database database, ObjectOwner owner)
        {
            IODObject objNew = null;
            
            if (database != null)
                objNew = database.CreateCODBObject(uiIndex, iSubIndex, owner, true);

            if (objNew == null)
            {
                objNew = SimpleObject.GetDefaultObject(uiIndex, iSubIndex, owner, GetObject(uiIndex));
            }

            return objNew;
        }

        /// <summary>
        /// Creates the structured object and adds it at top level through AddObject, which raises
        /// ODObjectAdded and throws if the index is already used.
        /// </summary>
        public IStructuredObject AddStructuredObject(string stParameterName, UInt32 uiIndex, ObjectTypes eObjectType, ObjectOwner owner)
        {
            StructuredObject obj = new StructuredObject(stParameterName, uiIndex, eObjectType, owner);
            AddObject(obj);
            return obj;
        }

        /// <summary>
        /// Same as AddStructuredObject but for a single simple object placed at top level.
        /// </summary>
        public ISimpleObject AddSimpleObject(string stParameterName, UInt32 uiIndex, ObjectTypes eObjectType, DataTypes eDataType, AccessTypes eAccessType, ObjectOwner owner)
        {
            SimpleObject objNew = new SimpleObject(uiIndex, stParameterName, eObjectType, eDataType, eAccessType, owner);
            AddObject(objNew);
            return objNew;
        }

        /// <summary>
        /// Top-level objects are stored and announced here. Sub-objects (SubIndex &gt;= 0) are
        /// handed to the parent's SubObjectList, and this method itself sets no OD reference and
        /// raises no event for them.
        /// </summary>
        public void AddObject(IODObject obj)
        {
            // An object may belong to only one container, so one already attached to a parent list
            // or to a dictionary is rejected.
            if (obj is ISimpleObject && (obj as ISimpleObject).ParentObject != null)
            {
                throw new Exception("Object is already in a SubObjectList!");
            }

            if (obj.OD != null)
            {
                throw new Exception("This object is already part of an Object Dictionary!");
            }

            if (obj.SubIndex >= 0)        //sub object
            {
                // The parent must already be present at the same index and be structured;
                // otherwise objStruct is null and the next line throws.
                IStructuredObject objStruct = GetObject(obj.Index) as IStructuredObject;

                objStruct.SubObjectList.AddSubObject((UInt32)obj.SubIndex, obj as ISimpleObject);
            }
            else
            {
                obj.OD = this;
                // SortedList.Add throws ArgumentException when the index is already taken, and no
                // added event is raised in that case.
                _lIODObjects.Add(obj.Index, obj);
                OnODObjectAdded(new ODObjectEventArgs(obj));
            }
        }

        /// <summary>
        /// Unknown indexes are ignored. The object's OD link is cleared before removal, and the
        /// removed object is carried in the event.
        /// </summary>
        public void RemoveObject(UInt32 uiIndex)
        {
            int iIndex = _lIODObjects.IndexOfKey(uiIndex);

            if (iIndex >= 0)
            {
                IODObject obj = _lIODObjects.Values[iIndex];
                obj.OD = null;
                _lIODObjects.RemoveAt(iIndex);

                OnODObjectRemoved(new ODObjectEventArgs(obj as IODObject));
            }
        }

        public void RemoveObject(UInt32 uiIndex, int iSubIndex)
        {
            // If the subindex is negative we are in fact dealing with a whole object
            if (iSubIndex < 0)
            {
                RemoveObject(uiIndex);
                return;
            }

            // Only an existing top-level object is looked up; it must be structured, otherwise the
            // cast yields null and the call throws. A missing index does nothing.
            int iObjectIndex = _lIODObjects.IndexOfKey(uiIndex);

            if (iObjectIndex >= 0)
            {
                IStructuredObject obj = _lIODObjects.Values[iObjectIndex] as IStructuredObject;
                obj.SubObjectList.RemoveSubObject((UInt32)iSubIndex);
            }
        }

        public int ObjectCount
        {
            get
            {
                return (_lIODObjects.Count);
            }
        }

        /// <summary>
        /// Re-keys the object without touching its Index property or raising an event. It expects
        /// obj.Index to still hold the old index, since Remove uses it; Add throws if uiNewIndex is
        /// already used.
        /// </summary>
        internal void ChangeObjectIndex(IODObject obj, UInt32 uiNewIndex)
        {
            _lIODObjects.Remove(obj.Index);
            _lIODObjects.Add(uiNewIndex, obj);
        }

        /// <summary>
        /// The replacement takes the original's index key and the OD link moves to it; the event
        /// carries the original object, not the replacement.
        /// </summary>
        internal void ReplaceObject(IODObject original, IODObject replace)
        {
            _lIODObjects.Remove(original.Index);
            original.OD = null;
            _lIODObjects.Add(original.Index, replace);
            replace.OD = this;

            OnODObjectReplaced(new ODObjectEventArgs(original));
        }

        /// <summary>
        /// Returns null when no top-level object has that index; sub-objects are not found here.
        /// </summary>
        public IODObject GetObject(UInt32 uiIndex)
        {
            IODObject objOD = null;
            _lIODObjects.TryGetValue(uiIndex, out objOD);
            return objOD;
        }

        /// <summary>
        /// Only -1 selects the top-level object itself. Any other subindex is looked up in a
        /// structured object's SubObjectList and yields null when the object is missing or simple,
        /// so (0x1018, 1) returns sub-object 1 of 0x1018 while (0x1018, -1) returns 0x1018 itself.
        /// RemoveObject, by contrast, treats every negative subindex as the whole object.
        /// </summary>
        public virtual IODObject GetObject(UInt32 uiIndex, int iSubIndex)
        {
            IODObject obj = GetObject(uiIndex);

            IODObject objSub = null;
            if (iSubIndex != -1)
            {
                if (obj != null && obj is IStructuredObject)
                {
                    objSub = (obj as IStructuredObject).SubObjectList.GetSubObject((UInt32)iSubIndex);
                }
            }
            else
            {
                objSub = obj;
            }

            return objSub;
        }

        #endregion

        #region Enumeration
        public IODObject Current
        {
            get { return (_lIODObjects.Values as IEnumerator<IODObject>).Current; }
        }

        public void Dispose()
        {
            (_lIODObjects.Values as IEnumerator<IODObject>).Dispose();
        }

        object IEnumerator.Current
        {
            get { return (_lIODObjects.Values as IEnumerator<IODObject>).Current; }
        }

        public bool MoveNext()
        {
            return (_lIODObjects.Values as IEnumerator<IODObject>).MoveNext();
        }

        public void Reset()
        {
            (_lIODObjects.Values as IEnumerator<IODObject>).Reset();
        }

        #endregion

        #region IEnumerator
        /// <summary>
        /// Enumerates the sorted values in ascending index order. SortedList enumerators throw when
        /// the list changes during iteration, so objects must not be added or removed inside a
        /// foreach over the dictionary.
        /// </summary>
        public IEnumerator<IODObject> GetEnumerator()
        {
            return (_lIODObjects.Values.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (_lIODObjects.Values as IEnumerable<IODObject>).GetEnumerator();
        }
        #endregion

        #region Config Access

        /// <summary>
        /// Connector passed to the most recent LoadFromConfig; it is set even when the load then
        /// fails.
        /// </summary>
        public PELTELOR.ElreVia.DeviceObject.IConnector Connector { get; private set; }

        /// <summary>
        /// The module type selects the path: the local-device module type uses the unsafe loader,
        /// and every other connector uses the safety loader. Any exception during loading is
        /// discarded, leaving whatever was built up to that point.
        /// </summary>
        public void LoadFromConfig(PELTELOR.ElreVia.DeviceObject.IConnector con)
        {
            try
            {
                this.Connector = con;
                if (con.ModuleType == CANConstants.CAN_LOCALDEVICE_MODULETYPE)// unsafe connector
                    LoadFromUnsafeConfig(con);
                else
                    LoadFromSafeConfig(con);
            }
            catch
            { }
        }

        
        /// <summary>
        /// Load the unsafe parameters from the unsafe connector
        /// </summary>
        /// <param name="UnsafeCon">The unsafe connector</param>
        private void LoadFromUnsafeConfig(PELTELOR.ElreVia.DeviceObject.IConnector UnsafeCon)
        {
            Core.LanguageModel.IConverterFromIEC ICFromIEC;
            PELTELOR.ElreVia.DeviceObject.IParameter ParamArrayObjects;
            PELTELOR.ElreVia.DeviceObject.IParameter ParamArraySubObjects;

            try
            {
                // Bracketing the load defers notifications until the EndUpdate in the finally, so
                // the rebuild raises at most one ODChanged instead of one per object.
                BeginUpdate();

                ICFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();

                ODOfflineInfo OfflineInfo = new ODOfflineInfo(UnsafeCon);
                // Fresh collections replace the previous objects and the unsafe parameter map, so
                // each load rebuilds from scratch.
                _lIODObjects = new SortedList<UInt32, IODObject>();
                _dtObjectRelatedParameters = new Dictionary<long, ISimpleObject>();

                ParamArrayObjects = UnsafeCon.HostParameterSet.GetParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_ARRAY);
                ParamArraySubObjects = UnsafeCon.HostParameterSet.GetParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_ARRAY);

                // Both arrays must be present and have elements; otherwise the dictionary stays
                // empty.
                if (ParamArrayObjects != null && ParamArrayObjects.HasSubElements && ParamArraySubObjects != null && ParamArraySubObjects.HasSubElements)
                {
                    // Sub-objects of all objects are stored back to back in one array, and this is
                    // where the current object's block begins.
                    UInt32 uiSubObjectStartIndex = 0;

                    foreach (PELTELOR.ElreVia.DeviceObject.IDataElement eleObject in ParamArrayObjects.SubElements)
                    {
                        // Wrapping the element's IEC value as a variable initializer lets the
                        // language model's parser return it as a structure initialization, whose
                        // components are read below.
                        string CreateDummyHelper = "dummy:dummytype :=" + eleObject.Value + ";";

                        // Create a scanner for the current object parameter
                        Core.LanguageModel.IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(CreateDummyHelper, false, false, false, false);
                        // Create a Parser for the scanner and let the parser create a structure initialization expression of the dummy varible initial value which in fact does contain the object data we need
                        Core.LanguageModel.TypeClass valueTypeClass = default(Core.LanguageModel.TypeClass);
                        object value = null;
                        Core.LanguageModel.IStructureInitialization structinit = (((APEnvironment.LanguageModelMgr.CreateParser(scanner) as Core.LanguageModel.IParser3).ParseVariableDeclarationList() as Core.LanguageModel.ISequenceStatement).Statements[0] as Core.LanguageModel.IVariableDeclarationStatement).InitializationExpression as Core.LanguageModel.IStructureInitialization;

                        // Read data needed for retrieving object offline info
                        UInt32 uiObjectIndex = 0;
                        UInt32 uiSubObjectCount = 0;
                        // Only the index and the sub-object count are taken, matched
                        // case-insensitively by component name; other components are ignored, and
                        // a missing one leaves 0.
                        foreach (Core.LanguageModel.IAssignmentExpression iSE in structinit.CompoInits)   
                        {
                            switch (iSE.LValue.ToString().ToLowerInvariant())
                            {
                                case "windex":
                                    ICFromIEC.GetInteger(iSE.RValue.ToString(), ref value, ref valueTypeClass);
                                    uiObjectIndex = Convert.ToUInt32(value);
                                    break;

                                case "bysubcnt":
                                    ICFromIEC.GetInteger(iSE.RValue.ToString(), ref value, ref valueTypeClass);
                                    uiSubObjectCount = Convert.ToUInt32(value);
                                    break;
                            }
                        }

                        // Create blocks for the object and all its subobjects
                        ObjectOfflineInfo oOfflineObject = OfflineInfo.GetObjectOfflineInfo(uiObjectIndex);
                        IStructuredObject oStructObject = null;

                        // Without offline info for the index no structured object is created, and
                        // each sub-object below is added as a top-level simple object instead.
                        if (oOfflineObject != null)
                        {
                            oStructObject = AddStructuredObject(oOfflineObject.stParameterName, oOfflineObject.uiIndex, oOfflineObject.eObjectType, oOfflineObject.eObjectOwner);
                            oStructObject.ObjFlags = oOfflineObject.eObjectFlags;
                        }

                        // Walks the next uiSubObjectCount elements of the sub-object array. With
                        // counts 3 then 2, the first object reads elements 0-2 and the second
                        // reads 3-4; a count of 0 reads none.
                        for (uint uiSubObjectIndex = uiSubObjectStartIndex; uiSubObjectIndex - uiSubObjectStartIndex < uiSubObjectCount; uiSubObjectIndex++)
                        {
                            // The counts must not sum past the sub-object array's length, since
                            // elements are indexed directly.
                            PELTELOR.ElreVia.DeviceObject.IDataElement eleSubObject = ParamArraySubObjects.SubElements[(int)uiSubObjectIndex];

                            string CreateDummyHelper_sub = "dummy:dummytype :=" + eleSubObject.Value + ";";
                            Core.LanguageModel.IScanner scanner_sub = APEnvironment.LanguageModelMgr.CreateScanner(CreateDummyHelper_sub, false, false, false, false);
                            Core.LanguageModel.TypeClass valueTypeClass_sub = default(Core.LanguageModel.TypeClass);
                            object value_sub = null;
                            Core.LanguageModel.IStructureInitialization structinit_sub = (((APEnvironment.LanguageModelMgr.CreateParser(scanner_sub) as Core.LanguageModel.IParser3).ParseVariableDeclarationList() as Core.LanguageModel.ISequenceStatement).Statements[0] as Core.LanguageModel.IVariableDeclarationStatement).InitializationExpression as Core.LanguageModel.IStructureInitialization;

                            // Read data needed for retrieving object offline info
                            DataTypes eDataType = DataTypes.BOOLEAN;
                            // Defaults used when the element has no data type or sub-index
                            // component.
                            UInt32 uiSubIndex = 0;
                            foreach (Core.LanguageModel.IAssignmentExpression iSE in structinit_sub.CompoInits)
                            {
                                switch (iSE.LValue.ToString().ToLowerInvariant())
                                {
                                    case "edatatype":
                                        ICFromIEC.GetInteger(iSE.RValue.ToString(), ref value_sub, ref valueTypeClass_sub);
                                        eDataType = (DataTypes)Convert.ToUInt32(value_sub);
                                        break;

                                    case "bysubidx":
                                        ICFromIEC.GetInteger(iSE.RValue.ToString(), ref value_sub, ref valueTypeClass_sub);
                                        uiSubIndex = Convert.ToUInt32(value_sub);
                                        break;
                                }
                            }

                            ISimpleObject oSubObject = null;
                            ObjectLimits oLimits;
                            // The sub-index is narrowed to a byte for the offline lookup and for
                            // parameter IDs. A sub-object without offline info is skipped but
                            // still counts toward the block offset.
                            SubObjectOfflineInfo oOfflineSubObject = OfflineInfo.GetSubObjectOfflineInfo(uiObjectIndex, (byte)uiSubIndex);

                            if (oOfflineSubObject != null)
                            {
                                if (oStructObject != null)
                                {
                                    oSubObject = oStructObject.SubObjectList.AddSubObject((UInt32)oOfflineSubObject.bySubIndex, oOfflineSubObject.stParameterName, oOfflineSubObject.eObjectType, eDataType, oOfflineSubObject.eAccessType, oOfflineSubObject.eObjectOwner);
                                }
                                else
                                {
                                    oSubObject = AddSimpleObject(oOfflineSubObject.stParameterName, oOfflineSubObject.uiIndex, oOfflineSubObject.eObjectType, eDataType, oOfflineSubObject.eAccessType, oOfflineSubObject.eObjectOwner);
                                }

                                // A range is attached only when at least one bound is non-blank.
                                if (!string.IsNullOrWhiteSpace(oOfflineSubObject.stMinValue) ||
                                    !string.IsNullOrWhiteSpace(oOfflineSubObject.stMaxValue))
                                {
                                    oLimits = new ObjectLimits(oOfflineSubObject.stMinValue, oOfflineSubObject.stMaxValue);
                                    oSubObject.ObjectRange = oLimits;
                                }
                                oSubObject.IECVariable = oOfflineSubObject.stIECVariable;
                                oSubObject.DefaultValue = oOfflineSubObject.stDefaultValue;
                                oSubObject.PDOMapping = oOfflineSubObject.bPDOMapping;
                                oSubObject.ObjFlags = oOfflineSubObject.eObjectFlags;

                                //Correspondig Parameter existing?
                                Int64 lParamID = ParameterHelper.EncodeObjectRelatedParamId(ObjectRelatedParamType.UNSAFE_IO_CHANNEL, uiObjectIndex, (byte)uiSubIndex);
                                // An unsafe IO-channel parameter for this index and sub-index
                                // restores the channel description and is remembered in
                                // _dtObjectRelatedParameters; Dictionary.Add throws if the same ID
                                // was already recorded.
                                if (UnsafeCon.HostParameterSet.Contains(lParamID))
                                {
                                    IIoChannelDescription oChannelDescription = ParameterHelper.ReadChannelDescription(UnsafeCon.HostParameterSet.GetParameter(lParamID) as DeviceObject.IParameter8);
                                    if (oChannelDescription != null)
                                    {
                                        oSubObject.IoChannelDescription = oChannelDescription;
                                    }
                                    //New Parameter ID
                                    _dtObjectRelatedParameters.Add(lParamID, oSubObject);
                                }
                                else
                                {
                                    // Without such a parameter the channel type is set to None,
                                    // which makes UpdateIOChannel skip the object on the next save
                                    // unless a PDO mapping gives it a channel again.
                                    oSubObject.IoChannelDescription.IOChannelType = DeviceObject.ChannelType.None;
                                }

                                // Object Parameter existing?
                                lParamID = ParameterHelper.EncodeObjectRelatedParamId(ObjectRelatedParamType.OBJECT_DATA, uiObjectIndex, (byte)uiSubIndex);
                                // Existing object-data parameters are remembered too, so
                                // UpdateAllObjectRelatedParameters can remove them on save if they
                                // are no longer produced.
                                if (UnsafeCon.HostParameterSet.Contains(lParamID))
                                {
                                    _dtObjectRelatedParameters.Add(lParamID, oSubObject);
                                }

                            }
                        }

                        // Advances past this object's whole block, including any sub-objects
                        // skipped for lack of offline info.
                        uiSubObjectStartIndex = uiSubObjectStartIndex + uiSubObjectCount;
                    }
                }
            }
            finally
            {
                // Closing the block here may raise the deferred ODChanged and, if PDO mapping
                // objects were added, run UpdatePDOObjects on the freshly loaded dictionary.
                EndUpdate();
            }
        }

        /// <summary>
        /// Load SRDO related Parameters.
        /// </summary>
        /// <param name="SafeCon">The safety connector</param>
        private void LoadFromSafeConfig(PELTELOR.ElreVia.DeviceObject.IConnector SafeCon)
        {
            Core.LanguageModel.IConverterFromIEC ICFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            // Directions are rebuilt from scratch; without the direction parameter the map stays
            // empty.
            dtSRDODirection = new Dictionary<uint, InformationDirection>();
            PELTELOR.ElreVia.DeviceObject.IParameter pParameter = SafeCon.HostParameterSet.GetParameter((long)CANopenSafetyConstants.SRDO_DIRECTION_ID);
            if (pParameter != null)
            {
                // The stored value is parsed as the initializer of a two-element DWORD array, and
                // each element carries one direction bit per SRDO.
                string DummyHelperString = "dummy : ARRAY [0..1] OF DWORD := " + pParameter.Value + ";";
                Core.LanguageModel.IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(DummyHelperString, false, false, false, false);
                Core.LanguageModel.IArrayInitialization arinit = (((APEnvironment.LanguageModelMgr.CreateParser(scanner) as Core.LanguageModel.IParser3).ParseVariableDeclarationList() as Core.LanguageModel.ISequenceStatement).Statements[0] as Core.LanguageModel.IVariableDeclarationStatement).InitializationExpression as Core.LanguageModel.IArrayInitialization;

                // Element 0 covers SRDOs 0x1301-0x1320 and element 1 covers 0x1321-0x1340, so the
                // parsed array must have both elements.
                for (uint uiIndex = 0; uiIndex < 2; uiIndex++)
                {
                    Core.LanguageModel.ILiteralExpression liexp = arinit.InitValues[(int)uiIndex] as Core.LanguageModel.ILiteralExpression;
                    // The literal's bytes become a bit array with bit 0 first; only its lowest 32
                    // bits are read below.
                    System.Collections.BitArray bitarray = new System.Collections.BitArray(BitConverter.GetBytes(liexp.LongValue));

                    for (int BitArrayIndex = 0; BitArrayIndex < 32; BitArrayIndex++)
                    {
                        // SRDO-Index Range:  0x1301(4865) to 0x1340(4928)
                        UInt32 objIndex = 4865 + uiIndex * 32 + ((uint)BitArrayIndex);
                        // A set bit means RX and a clear bit means TX, so every SRDO in the range
                        // gets an entry. Element 1, bit 3 maps to 4865 + 32 + 3 = 4900, which is
                        // 0x1324.
                        InformationDirection eDirection = (bitarray[BitArrayIndex]) ? InformationDirection.RX : InformationDirection.TX;
                        dtSRDODirection.Add(objIndex, eDirection);
                    }
                }
            }

            // Load SRDOInfo from object dictionary
            // There is now a 2nd load. the first load is related to the direction
            new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary.SRDOInfo(this);

            // Safety parameter tracking is rebuilt from the connector's current parameters.
            _dtObjectRelatedSafetyParameters.Clear();
            foreach (DeviceObject.IParameter oParameter in SafeCon.HostParameterSet)
            {
                // Only parameters with a channel type are treated as object-related here.
                if (oParameter.ChannelType != PELTELOR.ElreVia.DeviceObject.ChannelType.None)
                {
                    // A parameter that fails to decode or resolve is skipped while the loop goes
                    // on; once its ID has been added, it stays reserved with a null value.
                    try
                    {
                        _dtObjectRelatedSafetyParameters.Add(oParameter.Id, null);  // Reserve missing parameters. May be removed later. See UpdateAllObjectRelatedParameters.

                        IIoChannelDescription oChannelDescription = ParameterHelper.ReadChannelDescription(oParameter as PELTELOR.ElreVia.DeviceObject.IParameter8);
                        if (oChannelDescription != null)
                        {
                            ISimpleObject oSubObject = null;

                            // Safety io-channels
                            UInt32 uiIndex;
                            Int32 iSubIndex;
                            // Decoded with the flag set to true here, whereas UpdatePDOObjects
                            // decodes unsafe IDs with false.
                            ParameterHelper.DecodeObjectRelatedParamId(oParameter.Id, true, out uiIndex, out iSubIndex);

                            // Safety IO channel IDs are built by UpdateIOChannel from the SRDO
                            // mapping entry's position. The sub-object found there is read as a
                            // mapping entry to reach the object it points at.
                            oSubObject = GetObject(uiIndex, iSubIndex) as ISimpleObject;

                            if (oSubObject == null)
                                continue;   // try the next parameter

                            PDOMappingEntry entry = new PDOMappingEntry();
                            entry.ReadFromOD(this, oSubObject);
                            // The reserved slot is overwritten with the object the entry points
                            // to, which may be null if it resolves to nothing.
                            _dtObjectRelatedSafetyParameters[oParameter.Id] = entry.MappedObj;

                            if (entry.MappedObj != null)
                            {
                                // Restores the stored channel description onto that mapped object.
                                entry.MappedObj.IoChannelDescription = oChannelDescription;
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Opens an update block on the dictionary and, when supported, on the connector's
        /// parameter set, then saves by module type, the same way LoadFromConfig loads. Exceptions
        /// are discarded, and the finally closes both blocks in reverse order, so the deferred
        /// ODChanged fires after the parameter set's update ends.
        /// </summary>
        public void SaveToConfig(CANSlaveParameter slaveparams, PELTELOR.ElreVia.DeviceObject.IConnector ConToModify)
        {
            try
            {
                this.BeginUpdate();
                if (ConToModify.HostParameterSet is PELTELOR.ElreVia.DeviceObject.IParameterSet5)
                    (ConToModify.HostParameterSet as PELTELOR.ElreVia.DeviceObject.IParameterSet5).BeginUpdate();

                if (ConToModify.ModuleType == CANConstants.CAN_LOCALDEVICE_MODULETYPE)
                    SaveToUnsafeConfig(slaveparams, ConToModify);
                else
                    SaveToSafeConfig(slaveparams, ConToModify);
            }
            catch
            {
            }
            finally
            {
                // The null check covers a null connector, which throws after this.BeginUpdate has
                // already run, so the EndUpdate below still balances it.
                if (ConToModify != null && ConToModify.HostParameterSet is PELTELOR.ElreVia.DeviceObject.IParameterSet5)
                    (ConToModify.HostParameterSet as PELTELOR.ElreVia.DeviceObject.IParameterSet5).EndUpdate();

                this.EndUpdate();
            }
        }

        /// <summary>
        /// Save all unsafe parameters to the unsafe connector
        /// </summary>
        /// <param name="slaveParams">The slave parameter</param>
        /// <param name="UnsafeConToModify">The unsafe connector</param>
        private void SaveToUnsafeConfig(CANSlaveParameter slaveParams, PELTELOR.ElreVia.DeviceObject.IConnector UnsafeConToModify)
        {
            try
            {
                ConfiguratorOptions oOptions = new ConfiguratorOptions(UnsafeConToModify);

                // PDO mapping flags and IO channel descriptions are refreshed first, so that the
                // IEC definition and the channels written below match the current PDO mappings.
                UpdatePDOObjects();

                // Clearing IEC variables must also come before the IEC conversion that reads them.
                UpdateVariableMappings(oOptions);

                PELTELOR.ElreVia.DeviceObject.IParameter eParameter = null;

                PELTELOR.ElreVia.DeviceObject.IStringTable stringTable = ((PELTELOR.ElreVia.DeviceObject.IParameterSet2)UnsafeConToModify.HostParameterSet).StringTable;
                Core.LanguageModel.IConverterToIEC CT = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, Core.LanguageModel.DisplayMode.HexWithPrefix);
                // The converter turns the dictionary into IEC array types and element values; a
                // null definition leads to an object count of 0 and no arrays.
                OD_IEC_Converter MyODConverter = new OD_IEC_Converter(slaveParams, this);
                OD_IEC_Definition MyODDefinition = MyODConverter.GetIECDefinition();

                // The object-count parameter is created once and then updated in place.
                eParameter = UnsafeConToModify.HostParameterSet.GetParameter((long)CANConstants.CAN_DEVICE_OD_NUMBER_OBJECTS);
                if (eParameter == null)
                {
                    eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_NUMBER_OBJECTS, "OD_ObjectCount", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, "std:UINT");
                }
                if (MyODDefinition != null)
                    eParameter.Value = CT.GetInteger(MyODDefinition.lObjectArray_Values.Count, Core.LanguageModel.TypeClass.UInt);
                else
                    eParameter.Value = CT.GetInteger(0, Core.LanguageModel.TypeClass.UInt);

                // Every generated array is removed up front and only the arrays the new definition
                // needs are added back, so arrays from an earlier save don't linger.
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_FB_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_FB_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_LWORDOBJECTDATA_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_LWORDOBJECTDEFAULTDATA_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_RPDO_CTX_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_TPDO_CTX_ARRAY);
                UnsafeConToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_HEARTBEATCONSUMING_CTX_ARRAY);
                
                if (MyODDefinition != null)
                {
                    eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_ARRAY, "Objects", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stObjectArray_Type);
                    // Element values are assigned by position, one per element of the added array
                    // type, so the definition's value list must be at least that long.
                    if (eParameter.HasSubElements)
                    {
                        for (int i = 0; i < eParameter.SubElements.Count; i++)
                        {
                            eParameter.SubElements[i].Value = MyODDefinition.lObjectArray_Values[i];
                        }
                    }

                    eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_ARRAY, "SubObjects", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stSubObjectArray_Type);
                    if (eParameter.HasSubElements)
                    {
                        for (int i = 0; i < eParameter.SubElements.Count; i++)
                        {
                            eParameter.SubElements[i].Value = MyODDefinition.lSubObjectArray_Values[i];
                        }
                    }

                    // The function-block arrays are added only for the built-in stack. They get no
                    // values, only the NO_BLOB_INIT custom item.
                    if (oOptions.ThirdPartyStack == false)
                    {
                        eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_FB_ARRAY, "ObjectFBs", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stObjectFBArray_Type);
                        (eParameter.CustomItems as PELTELOR.ElreVia.DeviceObject.ICustomItemList2).Add("<NO_BLOB_INIT />", -1);
                        
                        eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_FB_ARRAY, "SubObjectFBs", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stSubObjectFBArray_Type);
                        (eParameter.CustomItems as PELTELOR.ElreVia.DeviceObject.ICustomItemList2).Add("<NO_BLOB_INIT />", -1);
                    }

                    // The LWORD data array is added only when the definition names a type for it,
                    // and it gets no value here.
                    if (!string.IsNullOrEmpty(MyODDefinition.stLWORDObjectDataImage_Type))
                        eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_LWORDOBJECTDATA_ARRAY, "LargeObjectDataArray", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stLWORDObjectDataImage_Type);

                    if (!string.IsNullOrEmpty(MyODDefinition.stLWORDObjectDefaultDataImage_Type))
                    {
                        eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_LWORDOBJECTDEFAULTDATA_ARRAY, "LargeObjectDefaultDataArray", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stLWORDObjectDefaultDataImage_Type);
                        if (eParameter != null)
                        {
                            // Builds an IEC array literal by hand: values 1, 2 and 3 yield
                            // [1,2,3], and an empty list yields [].
                            eParameter.Value = "[";

                            for (int i = 0; i < MyODDefinition.lLWORDObjectDefaultDataImage_Values.Count; i++)
                            {
                                eParameter.Value += MyODDefinition.lLWORDObjectDefaultDataImage_Values[i];
                                if (i < (MyODDefinition.lLWORDObjectDefaultDataImage_Values.Count - 1))
                                {
                                    eParameter.Value += ",";
                                }
                            }

                            eParameter.Value += "]";
                        }
                    }

                    // Context arrays for RPDOs, TPDOs and heartbeat consumers are, like the
                    // function-block arrays, written only for the built-in stack and only when a
                    // type was produced.
                    if (oOptions.ThirdPartyStack == false)
                    {
                        if (!string.IsNullOrEmpty(MyODDefinition.stRPDOCtx_Type))
                            eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_RPDO_CTX_ARRAY, "RPDOCtx_Array", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stRPDOCtx_Type);
                        
                        if (!string.IsNullOrEmpty(MyODDefinition.stTPDOCtx_Type))
                            eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_TPDO_CTX_ARRAY, "TPDOCtx_Array", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stTPDOCtx_Type);
                        
                        if (!string.IsNullOrEmpty(MyODDefinition.stHeartbeatConsumerCtx_Type))
                            eParameter = UnsafeConToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_HEARTBEATCONSUMING_CTX_ARRAY, "HeartbeatConsumer_Array", PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.AccessRight.Read, PELTELOR.ElreVia.DeviceObject.ChannelType.None, MyODDefinition.stHeartbeatConsumerCtx_Type);
                    }
                }

                // Offline info is gathered from the dictionary as it is now and stored on the
                // connector; LoadFromUnsafeConfig reads names, types, owners, limits and defaults
                // back from it.
                ODOfflineInfo OfflineInfo = new ODOfflineInfo();
                OfflineInfo.LoadInfoFromOD(this);
                OfflineInfo.SaveToConfig(UnsafeConToModify);
                // IO channel and object-data parameters are written last, after the arrays and the
                // offline info.
                UpdateIOChannels(UnsafeConToModify);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Define the IEC Variable according to current Variable MAPPING settings
        /// </summary>
        /// <param name="options">given options</param>
        private void UpdateVariableMappings(ConfiguratorOptions options)
        {
            // When the connector does not support variable mapping, every IEC variable in the
            // dictionary is blanked; with support nothing changes. An object that is neither
            // structured nor simple throws.
            if (!options.SupportVariableMapping)
            {
                foreach (IODObject oObject in this)
                {
                    if (oObject is IStructuredObject)
                    {
                        foreach (ISimpleObject oSubObject in (oObject as IStructuredObject).SubObjectList)
                        {
                            oSubObject.IECVariable = String.Empty;
                        }
                    }
                    else if (oObject is ISimpleObject)
                    {
                        (oObject as ISimpleObject).IECVariable = String.Empty;
                    }
                    else
                        throw new Exception("Unknown OD Object Type!");
                }
            }
        }

        /// <summary>
        /// Save all safety related parameters to the safety connector
        /// </summary>
        /// <param name="slaveparams"></param>
        /// <param name="SafeConToModify"></param>
        private void SaveToSafeConfig(CANSlaveParameter slaveparams, PELTELOR.ElreVia.DeviceObject.IConnector SafeConToModify)
        {
            try
            {
                // 64 bits, one per SRDO index 0x1301-0x1340, each set for RX. SRDOs without a
                // config parameter stay clear and therefore read back as TX on the next load.
                BitArray bitdata = new BitArray(64);
                Core.LanguageModel.IConverterToIEC CT = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, Core.LanguageModel.DisplayMode.HexWithPrefix);

                // SRDO information is derived from the dictionary's current content.
                SRDOInfo SRDO_Info = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary.SRDOInfo(this);
                if (SRDO_Info != null)
                    UpdateSRDOObjects(SRDO_Info);

                // Channel directions are settled by UpdateSRDOObjects before the safety IO channel
                // parameters are rewritten from them.
                UpdateAllObjectRelatedParameters(SafeConToModify, SRDO_Info);

                // SRDO-Index Range:  0x1301(4865) to 0x1340(4928)
                for (UInt32 uiIndex = 0x1301; uiIndex <= 0x1340; uiIndex++)
                {
                    DeviceObject.IParameter paramSRDOConfig = null;
                    // Each SRDO's config parameter ID is its index shifted left by 12 bits, so
                    // 0x1301 becomes 0x1301000.
                    UInt32 base_id = uiIndex << 12;
                    bool inSRDOParameterList = SRDO_Info.lSRDOList.ContainsKey(uiIndex);
                    
                    // The config parameter follows the SRDO list: it is removed when the SRDO is
                    // gone, fetched when both exist, and created when only the SRDO exists.
                    if ( SafeConToModify.HostParameterSet.Contains((base_id)) == true )
                    {
                        if (inSRDOParameterList == false)
                        {
                            SafeConToModify.HostParameterSet.RemoveParameter((base_id));
                        }
                        else
                        {
                            paramSRDOConfig = SafeConToModify.HostParameterSet.GetParameter((base_id));
                        }
                    }
                    else
                    {
                        if (inSRDOParameterList == true)
                        {
                            // New parameters are named SRDO followed by the index formatted as a
                            // hex word.
                            paramSRDOConfig = SafeConToModify.HostParameterSet.AddParameter(base_id, "SRDO " + CT.GetInteger(uiIndex, Core.LanguageModel.TypeClass.Word), DeviceObject.AccessRight.Read, DeviceObject.AccessRight.Read, DeviceObject.ChannelType.None, CANopenSafetyConstants.SRDO_CONFIG_TYPE);
                        }
                    }

                    if (paramSRDOConfig != null)
                    {
                        SRDOObject oSRDO = SRDO_Info.lSRDOList[uiIndex];
                        // The bit position is the offset from 0x1301. For 0x1322 this sets bit 33,
                        // which lands in the second DWORD as its bit 1.
                        bitdata[(int)(uiIndex - 0x1301)] = (oSRDO.AllowedInformationDirection == InformationDirection.RX);

                        if (oSRDO.lMappings.Count > 0)
                        {
                            // The data length comes from the last mapping entry: its start bit
                            // plus the plain object's bit size, rounded up to whole bytes. Start
                            // 16 and size 9 give (16 + 9 + 7) / 8 = 4.
                            SRDOMapping lastEntry = oSRDO.lMappings[oSRDO.lMappings.Count - 1];
                            UInt32 uiByteSize = ((UInt32)lastEntry.uiStartBit + (UInt32)lastEntry.MappingPlainObject.byBitSize + 7) / 8;
                            if (paramSRDOConfig.SubElements.Contains(CANopenSafetyConstants.SRDO_CONFIG_LENGTH))
                                paramSRDOConfig[CANopenSafetyConstants.SRDO_CONFIG_LENGTH].Value = CT.GetInteger(uiByteSize, Core.LanguageModel.TypeClass.Byte);
                            // The CRC sub-index is the SRDO's offset from 0x1300, for example 1
                            // for 0x1301. Both fields are written only if the config type has them
                            // and only when the SRDO maps anything.
                            if (paramSRDOConfig.SubElements.Contains(CANopenSafetyConstants.SRDO_CONFIG_CRCSUBINDEX))
                                paramSRDOConfig[CANopenSafetyConstants.SRDO_CONFIG_CRCSUBINDEX].Value = CT.GetInteger(uiIndex - 0x1300, Core.LanguageModel.TypeClass.Byte);
                        }

                    }
                }

                // write the bits to the parameter
                byte[] bytearray = new byte[8];
                // BitArray.CopyTo packs bit 0 into the lowest bit of byte 0. Bytes 0-3 therefore
                // hold SRDOs 0x1301-0x1320 and bytes 4-7 hold 0x1321-0x1340, the same split
                // LoadFromSafeConfig reads back with BitConverter.
                bitdata.CopyTo(bytearray, 0);

                UInt32 value1 = BitConverter.ToUInt32(bytearray, 0);
                UInt32 value2 = BitConverter.ToUInt32(bytearray, 4);

                // The direction parameter is always recreated and written as a two-element DWORD
                // literal.
                SafeConToModify.HostParameterSet.RemoveParameter((long)(CANopenSafetyConstants.SRDO_DIRECTION_ID));
                PELTELOR.ElreVia.DeviceObject.IParameter paramSRDODirection = SafeConToModify.HostParameterSet.AddParameter((long)(CANopenSafetyConstants.SRDO_DIRECTION_ID), "SRDO Direction", DeviceObject.AccessRight.Read, DeviceObject.AccessRight.Read, DeviceObject.ChannelType.None, CANopenSafetyConstants.SRDO_DIRECTION_TYPE);
                paramSRDODirection.Value = "[" + CT.GetInteger(value1, Core.LanguageModel.TypeClass.DWord) + ", " + CT.GetInteger(value2, Core.LanguageModel.TypeClass.DWord) + "]";
            }
            catch
            { }
        }

        /// <summary>
        /// Unsafe-side entry point. It passes no SRDO info, so it must not be used on a safety
        /// device connector, because the safe branch of UpdateIOChannel looks up SRDO mappings.
        /// </summary>
        public void UpdateIOChannels(PELTELOR.ElreVia.DeviceObject.IConnector conToModify)
        {
            UpdateAllObjectRelatedParameters(conToModify, null);
        }

        /// <summary>
        /// Rewrites the IO-channel parameters, and for unsafe connectors the object-data
        /// parameters, for every simple object and sub-object. Afterwards it removes from the
        /// connector any parameter recorded earlier that was not written this time. With IDs A and
        /// B recorded before and only A written now, B is removed.
        /// </summary>
        public void UpdateAllObjectRelatedParameters(DeviceObject.IConnector conToModify, SRDOInfo SRDO_Info)
        {
            bool safety = false;
            // Which Connector?
            if (conToModify.ModuleType == CANopenSafetyConstants.CANOPENSAFETYDEVICE_MODULETYPE)
            {
                safety = true;
            }

            Dictionary<long, ISimpleObject> tempOrigNewParameters = null;
            Dictionary<long, ISimpleObject> tempObjectRelatedParameters = new Dictionary<long, ISimpleObject>();
            // The matching tracking dictionary is swapped for an empty one that the update methods
            // fill; the previous one is kept to find stale IDs.
            if (safety)
            {
                tempOrigNewParameters = _dtObjectRelatedSafetyParameters;
                _dtObjectRelatedSafetyParameters = tempObjectRelatedParameters;
            }
            else
            {
                tempOrigNewParameters = _dtObjectRelatedParameters;
                _dtObjectRelatedParameters = tempObjectRelatedParameters;
            }

            foreach (IODObject obj in _lIODObjects.Values)
            {
                if (obj is IStructuredObject)
                {
                    foreach (ISimpleObject objSub in (obj as IStructuredObject).SubObjectList)
                    {
                        UpdateIOChannel(conToModify, objSub, SRDO_Info, tempObjectRelatedParameters);
                        // Object-data parameters exist only on the unsafe side.
                        if (!safety)
                        {
                            UpdateObjectParameters(conToModify, objSub, tempObjectRelatedParameters);
                        }
                    }
                }
                else
                {
                    UpdateIOChannel(conToModify, obj as ISimpleObject, SRDO_Info, tempObjectRelatedParameters);
                    if (!safety)
                    {
                        UpdateObjectParameters(conToModify, obj as ISimpleObject, tempObjectRelatedParameters);
                    }
                }
            }

            // Reserved null entries from LoadFromSafeConfig are keys here too, so a reserved ID
            // that was not written again is removed from the connector.
            foreach (long lParamId in tempOrigNewParameters.Keys)
            {
                if (!tempObjectRelatedParameters.ContainsKey(lParamId))
                {
                    // erase/remove parameter
                    conToModify.HostParameterSet.RemoveParameter(lParamId);
                }
            }
        }
        /// <summary>
        /// Sets channel directions for objects mapped in SRDOs, and clears the channels of
        /// previously tracked safety objects that no SRDO maps any more.
        /// </summary>
        private void UpdateSRDOObjects(SRDOInfo SRDO_Info)
        {
            // Guard against re-entry; a nested call does nothing.
            if (_bInUpdateSRDOObjects)
                return;

            try
            {
                _bInUpdateSRDOObjects = true;

                // Candidates for clearing are all objects tracked for safety parameters, without
                // the null placeholders.
                HashSet<ISimpleObject> restObjects = new HashSet<ISimpleObject>(_dtObjectRelatedSafetyParameters.Values);
                restObjects.Remove(null);

                foreach (PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary.SRDOObject objReceiver in SRDO_Info.lSRDOList.Values)
                {
                    PELTELOR.ElreVia.DeviceObject.ChannelType ePvIoCtype = DeviceObject.ChannelType.None;

                    // A concrete direction on the SRDO becomes its allowed direction and is
                    // recorded in dtSRDODirection; with NONE, the previously allowed direction
                    // stays.
                    if (objReceiver.InformationDirection != InformationDirection.NONE)
                    {
                        objReceiver.AllowedInformationDirection = objReceiver.InformationDirection;
                        SetSRDODirection(objReceiver.uiIndex, objReceiver.AllowedInformationDirection);
                    }
                    // RX SRDOs feed inputs and TX SRDOs feed outputs; any other allowed direction
                    // leaves the channel type at None.
                    if (objReceiver.AllowedInformationDirection == InformationDirection.RX)
                    {
                        ePvIoCtype = PELTELOR.ElreVia.DeviceObject.ChannelType.Input;
                    }
                    else if (objReceiver.AllowedInformationDirection == InformationDirection.TX)
                    {
                        ePvIoCtype = PELTELOR.ElreVia.DeviceObject.ChannelType.Output;
                    }

                    foreach (SRDOMapping oMapping in objReceiver.lMappings)
                    {
                        // Only entries whose plain and inverse objects both resolve are handled.
                        if (oMapping.MappingPlainObject.MappedObj != null && oMapping.MappingInverseObject.MappedObj != null)
                        {
                            // Objects owned by SafeIORange keep their channel. Others get a fresh
                            // default channel of the SRDO's type, with the variable mappings
                            // carried over from the old description.
                            if (oMapping.MappingPlainObject.MappedObj.Owner != ObjectOwner.SafeIORange)
                            {
                                // Backup VariableMappings
                                VariableMapping primaryObjVariableMapping = oMapping.MappingPlainObject.MappedObj.IoChannelDescription.VariableMapping;
                                List<VariableMapping> subVariableMapping = oMapping.MappingPlainObject.MappedObj.IoChannelDescription.SubVariableMapping;

                                oMapping.MappingPlainObject.MappedObj.CreateDefaultIoChannel(ePvIoCtype, true);

                                // Restore VariableMappings
                                oMapping.MappingPlainObject.MappedObj.IoChannelDescription.VariableMapping = primaryObjVariableMapping;
                                oMapping.MappingPlainObject.MappedObj.IoChannelDescription.SubVariableMapping = subVariableMapping;
                            }

                            // Mapped objects are kept off the clearing list even when their
                            // channel isn't rebuilt.
                            if (restObjects.Contains(oMapping.MappingPlainObject.MappedObj))
                            {
                                restObjects.Remove(oMapping.MappingPlainObject.MappedObj);
                            }
                        }
                    }
                }

                // Whatever remains is no longer mapped by any SRDO and loses its channel
                // description.
                foreach (ISimpleObject simpleObject in restObjects)
                {
                    simpleObject.IoChannelDescription = new IoChannelDescription();
                }
            }
            finally
            {
                _bInUpdateSRDOObjects = false;
            }
        }
        /// <summary>
        /// Updates all PDO objects in the dictionary that are concerned by the PDO mapping
        /// </summary>
        private void UpdatePDOObjects()
        {
            try
            {
                // Inside an update block, the many property changes below raise at most one
                // deferred ODChanged. When this runs from OnODChanged, the guard there drops the
                // nested calls.
                BeginUpdate();

                // Collects user-owned or unknown-owned objects that may lose their channel; those
                // found in a PDO mapping below are taken off again.
                HashSet<ISimpleObject> restObjects = new HashSet<ISimpleObject>();

                // handle objects with PDO mapping flag
                foreach (IODObject iODObject in _lIODObjects.Values)
                {
                    if (iODObject is IStructuredObject)
                    {
                        foreach (ISimpleObject simpleObject in (iODObject as IStructuredObject).SubObjectList)
                        {
                            // Every PDOMapping flag is cleared first and set again only for
                            // objects found in an RX or TX PDO, so the flags mirror the current
                            // mappings. For sub-objects, the owner test uses the parent's owner.
                            if ((iODObject.Owner == ObjectOwner.User || iODObject.Owner == ObjectOwner.UNKNOWN) && simpleObject.PDOMapping)
                            {
                                restObjects.Add(simpleObject);
                            }
                            simpleObject.PDOMapping = false;
                        }
                    }
                    else
                    {
                        ISimpleObject simpleObject = iODObject as ISimpleObject;
                        if ((iODObject.Owner == ObjectOwner.User || iODObject.Owner == ObjectOwner.UNKNOWN) && simpleObject.PDOMapping)
                        {
                            restObjects.Add(simpleObject);
                        }
                        simpleObject.PDOMapping = false;
                    }
                }

                // handle io channels
                foreach (KeyValuePair<long, ISimpleObject> kvpObjectRelatedParameterInfo in _dtObjectRelatedParameters)
                {
                    UInt32 uiIndex;
                    Int32 iSubIndex;
                    ObjectRelatedParamType eObjectRelatedParamType = ParameterHelper.DecodeObjectRelatedParamId(kvpObjectRelatedParameterInfo.Key, false, out uiIndex, out iSubIndex);
                    // Objects with an unsafe IO channel parameter are candidates too, so their
                    // channel is dropped once no PDO maps them.
                    if (eObjectRelatedParamType == ObjectRelatedParamType.UNSAFE_IO_CHANNEL)
                    {
                        ISimpleObject simpleObject = kvpObjectRelatedParameterInfo.Value;
                        if (simpleObject.Owner == ObjectOwner.User || simpleObject.Owner == ObjectOwner.UNKNOWN)
                        {
                            restObjects.Add(simpleObject);
                        }
                    }
                }

                // PDO info is built from the mapping objects after the flags were cleared.
                PDOInfo oPDOInfo = new PDOInfo(this);

                // handle rx pdos
                foreach (PDOObject pdo in oPDOInfo.lRxPDOList.Values)
                {
                    foreach (PDOMappingEntry mapEntry in pdo.lMappings)
                    {
                        if (mapEntry.MappedObj != null)
                        {
                            // RX entries test the mapped object's own owner. Only user-owned or
                            // unknown-owned objects get a fresh input channel, with their variable
                            // mappings kept.
                            if (mapEntry.MappedObj.Owner == ObjectOwner.User || mapEntry.MappedObj.Owner == ObjectOwner.UNKNOWN)
                            {
                                // Backup VariableMappings
                                VariableMapping primaryObjVariableMapping = mapEntry.MappedObj.IoChannelDescription.VariableMapping;
                                List<VariableMapping> subVariableMapping = mapEntry.MappedObj.IoChannelDescription.SubVariableMapping;

                                mapEntry.MappedObj.CreateDefaultIoChannel(PELTELOR.ElreVia.DeviceObject.ChannelType.Input, false);

                                // Restore VariableMappings
                                mapEntry.MappedObj.IoChannelDescription.VariableMapping = primaryObjVariableMapping;
                                mapEntry.MappedObj.IoChannelDescription.SubVariableMapping = subVariableMapping;

                                if (restObjects.Contains(mapEntry.MappedObj))
                                {
                                    restObjects.Remove(mapEntry.MappedObj);
                                }
                            }
                            // The flag is set for every mapped object, whatever its owner.
                            mapEntry.MappedObj.PDOMapping = true;
                        }
                    }
                }

                // handle tx pdos
                foreach (PDOObject pdo in oPDOInfo.lTxPDOList.Values)
                {
                    foreach (PDOMappingEntry mapEntry in pdo.lMappings)
                    {
                        if (mapEntry.MappedObj != null)
                        {
                            // TX entries test the owner recorded on the mapping entry instead, and
                            // those objects get an output channel.
                            if (mapEntry.eOwner == ObjectOwner.User || mapEntry.eOwner == ObjectOwner.UNKNOWN)
                            {
                                // Backup VariableMappings
                                VariableMapping primaryObjVariableMapping = mapEntry.MappedObj.IoChannelDescription.VariableMapping;
                                List<VariableMapping> subVariableMapping = mapEntry.MappedObj.IoChannelDescription.SubVariableMapping;

                                // An object mapped in both an RX and a TX PDO ends up with the
                                // output channel, since TX entries are handled last.
                                mapEntry.MappedObj.CreateDefaultIoChannel(PELTELOR.ElreVia.DeviceObject.ChannelType.Output, false);

                                // Restore VariableMappings
                                mapEntry.MappedObj.IoChannelDescription.VariableMapping = primaryObjVariableMapping;
                                mapEntry.MappedObj.IoChannelDescription.SubVariableMapping = subVariableMapping;

                                if (restObjects.Contains(mapEntry.MappedObj))
                                {
                                    restObjects.Remove(mapEntry.MappedObj);
                                }
                            }
                            mapEntry.MappedObj.PDOMapping = true;
                        }
                    }
                }
                // The remaining candidates are in no PDO and get an empty channel description.
                foreach (ISimpleObject simpleObject in restObjects)
                {
                    simpleObject.IoChannelDescription = new IoChannelDescription();
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Only VISIBLE_STRING objects get an object-data parameter. It is placed in the ObjectData
        /// section, created if needed, and recorded as written.
        /// </summary>
        private void UpdateObjectParameters(DeviceObject.IConnector conToModify, ISimpleObject obj, Dictionary<long, ISimpleObject> dtNewParameters)
        {
            const string _strArrayType1 = "std:ARRAY[0..{0}] OF STRING{1}";
            const string _strArrayType2 = "[{0}]";

            if (obj.DataType == DataTypes.VISIBLE_STRING)
            {
                Int64 lParamID = ParameterHelper.EncodeObjectRelatedParamId(ObjectRelatedParamType.OBJECT_DATA, obj.Index, obj.SubIndex);
                // With index 0x2000 and sub-index 3 the name is 2000sub03_Data; a negative
                // sub-index prints as 00.
                string stParamName = obj.Index.ToString("X4") + "sub" + (obj.SubIndex > 0 ? obj.SubIndex : 0).ToString("X2") + "_Data";
                string stParamType = _strArrayType1;
                string stParamValue = _strArrayType2;

                string stDefaultValue = obj.IECDefaultValue;
                // When the object is mapped to an IEC variable or is constant, the type is a
                // one-element array sized to the default value's length, so default ABC gives
                // std:ARRAY[0..0] OF STRING(3). Otherwise it is a two-element array of
                // default-length strings holding the IEC default twice.
                if (!string.IsNullOrWhiteSpace(obj.IECVariable) || obj.AccessType == AccessTypes.ACCESS_CONST)
                {
                    stParamType = string.Format(stParamType, 0, "(" + obj.DefaultValue.Length.ToString() + ")");
                }
                else
                {
                    stParamType = string.Format(stParamType, 1, string.Empty);
                    stDefaultValue = stDefaultValue + "," + stDefaultValue;
                }
                // For a two-element array with IEC default D, the value becomes [D,D].
                stParamValue = string.Format(stParamValue, stDefaultValue);

                DeviceObject.IParameterSection iCurrentDevSection = ParameterHelper.GetOrCreateSection(conToModify.HostParameterSet as DeviceObject.IParameterSet2, null, "ObjectData");	

                ParameterHelper.UpdateParameter(conToModify, iCurrentDevSection, lParamID, stParamName, stParamType, stParamValue, DeviceObject.ChannelType.None, DeviceObject.AccessRight.Read, DeviceObject.AccessRight.Read, String.Empty);
                // Dictionary.Add throws if this ID was already written in the same pass.
                dtNewParameters.Add(lParamID, obj);
            }
        }

        /// <summary>
        /// Writes one IO channel parameter for an object, but only when the description's safety
        /// flag matches the connector kind and it has a channel type.
        /// </summary>
        private static void UpdateIOChannel(DeviceObject.IConnector conToModify, ISimpleObject obj, SRDOInfo SRDO_Info, Dictionary<long, ISimpleObject> dtNewParameters)
        {
            PELTELOR.ElreVia.DeviceObject.IParameter eParameter = null;
            PELTELOR.ElreVia.DeviceObject.IParameter13 eParameterSRDO = null;  // Easier to handle than eParameter and will be the target of eParameter.

            // Which Connector?
            bool safety = conToModify.ModuleType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.CANopenSafetyConstants.CANOPENSAFETYDEVICE_MODULETYPE;
            SRDOMapping oSRDOMapping = null;

            bool createThisOne = safety == obj.IoChannelDescription.Safety;

            if (!createThisOne)
                return;

            // Description but no type
            if (obj.IoChannelDescription.IOChannelType == DeviceObject.ChannelType.None)
                return;

            Int64 lParamID;
            DeviceObject.IParameterSection iSection = null;
            // The section path is created on demand, parents first.
            if (obj.IoChannelDescription.Section != null)
                iSection = CreateSection(conToModify.HostParameterSet as DeviceObject.IParameterSet2, obj.IoChannelDescription.Section);

            if (safety) // safe parameters
            {
                // Safe channels are keyed by the SRDO mapping entry that maps the object, not by
                // the object itself. SRDO_Info must be given and the object must be mapped,
                // otherwise this throws; a negative sub-index is looked up as 0.
                oSRDOMapping = SRDO_Info.GetMapping(obj.Index, (byte)(obj.SubIndex >= 0 ? obj.SubIndex : 0));
                lParamID = ParameterHelper.EncodeObjectRelatedParamId(ObjectRelatedParamType.SAFE_IO_CHANNEL, oSRDOMapping.MappingPlainObject.PDOMappingObj.Index, oSRDOMapping.MappingPlainObject.PDOMappingObj.SubIndex);
            }
            else // unsafe parameters
            {
                lParamID = ParameterHelper.EncodeObjectRelatedParamId(ObjectRelatedParamType.UNSAFE_IO_CHANNEL, obj.Index, obj.SubIndex);
            }

            // The parameter is created or updated with the description's name, type and channel
            // type, and its value is left empty.
            eParameter = ParameterHelper.UpdateParameter(conToModify, iSection, lParamID, obj.IoChannelDescription.stName, obj.IoChannelDescription.stDataType, String.Empty, obj.IoChannelDescription.IOChannelType, DeviceObject.AccessRight.ReadWrite, DeviceObject.AccessRight.ReadWrite, obj.IoChannelDescription.stDescription);

            if (obj.IoChannelDescription.VariableMapping != null && !String.IsNullOrEmpty(obj.IoChannelDescription.VariableMapping.stVariable))
            {
                // An existing variable mapping on the parameter is kept; only the default variable
                // of the first mapping is refreshed from the description.
                if (eParameter.IoMapping.VariableMappings.Count == 0)
                {
                    eParameter.IoMapping.VariableMappings.AddMapping(obj.IoChannelDescription.VariableMapping.stVariable, obj.IoChannelDescription.VariableMapping.bCreateVariable);
                }

                if (eParameter.IoMapping.VariableMappings[0] is DeviceObject.IVariableMapping2)
                {
                    (eParameter.IoMapping.VariableMappings[0] as PELTELOR.ElreVia.DeviceObject.IVariableMapping2).DefaultVariable = obj.IoChannelDescription.VariableMapping.stDefaultVariable;
                }

            }

            // Sub-element mappings pair by position with SubVariableMapping. Null entries, and
            // elements beyond the list's length, are left alone.
            if (eParameter.HasSubElements && obj.IoChannelDescription.SubVariableMapping != null && obj.IoChannelDescription.SubVariableMapping.Count > 0)
            {
                int index = 0;
                foreach (DeviceObject.IDataElement eleSub in eParameter.SubElements)
                {
                    if (index < obj.IoChannelDescription.SubVariableMapping.Count)
                    {
                        VariableMapping varMap = obj.IoChannelDescription.SubVariableMapping[index];
                        if (varMap != null)
                        {
                            if (eleSub.IoMapping.VariableMappings.Count == 0)
                            {
                                eleSub.IoMapping.VariableMappings.AddMapping(varMap.stVariable, varMap.bCreateVariable);
                            }

                            if (eleSub.IoMapping.VariableMappings[0] is DeviceObject.IVariableMapping2)
                            {
                                (eleSub.IoMapping.VariableMappings[0] as PELTELOR.ElreVia.DeviceObject.IVariableMapping2).DefaultVariable = varMap.stDefaultVariable;
                            }
                        }
                    }
                    index++;
                }
            }

            if (safety)
            {
                // The driver-specific value holds the end bit (high byte) and the start bit (low byte) within the payload.
                Core.LanguageModel.IConverterToIEC CT = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, Core.LanguageModel.DisplayMode.HexWithPrefix);
                eParameterSRDO = eParameter as DeviceObject.IParameter13;
                UInt32 uiStartBit = oSRDOMapping.uiStartBit;
                UInt32 uiEndBit = uiStartBit + oSRDOMapping.MappingPlainObject.byBitSize - 1;
                // Start bit 8 with a 16-bit object gives end bit 23, so the value is (23 << 8) + 8
                // = 0x1708.
                eParameterSRDO.DriverSpecific = CT.GetInteger((uiEndBit << 8) + uiStartBit, Core.LanguageModel.TypeClass.DWord);
            }

            // Recorded so that UpdateAllObjectRelatedParameters keeps this parameter; a second
            // object producing the same ID makes Add throw.
            dtNewParameters.Add(lParamID, obj);
        }

        /// <summary>
        /// Recurses up the section's parent chain first, so each ancestor exists before its child
        /// is looked up or created. When the section has a description, it is set on the section
        /// returned.
        /// </summary>
        private static DeviceObject.IParameterSection CreateSection(DeviceObject.IParameterSet2 paramset, DeviceObject.IParameterSection section)
        {
            DeviceObject.IParameterSection iParentSection = null;

            // Create parents recursively
            if (section.Section != null)
                iParentSection = CreateSection(paramset, section.Section);

            // Create section
            PELTELOR.ElreVia.DeviceObject.IParameterSection result = ParameterHelper.GetOrCreateSection(paramset, (iParentSection as PELTELOR.ElreVia.DeviceObject.IParameterSection2), section.Name);
            if (section.Description != null)
                (result as DeviceObject.IParameterSection3).SetDescription(paramset.StringTable.CreateStringRef(String.Empty, string.Empty, section.Description));
            
            return result;
        }



        #endregion

        #region Export

        /// <summary>
        /// Creator string built from this assembly's name and version, used for both CreatedBy and
        /// ModifiedBy.
        /// </summary>
        private string GetCreatorInfo()
        {
            System.Reflection.AssemblyName assemblyName = System.Reflection.Assembly.GetAssembly(this.GetType()).GetName();
            return string.Format("ELREVIA V3.X, {0}, V{1}", assemblyName.Name, assemblyName.Version);
        }

        /// <summary>
        /// Writes the INI text to the given stream; disposing the StreamWriter also closes the
        /// stream. Any failure, including one while building the file, returns false without a
        /// message.
        /// </summary>
        public bool Export(string stFileName, System.IO.Stream stream, string stVendorName, string stProductName, Boolean bIsSafety)
        {
            try
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(stream))
                {
                    IniFiles.IniFile iniFile = CreateIniFile(stFileName, stVendorName, stProductName, bIsSafety);
                    iniFile.Write(sw);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// CreateIniFile runs outside the try, so its exceptions reach the caller; only write
        /// failures are reported through the message service and return false.
        /// </summary>
        public bool Export(string stFileName, string stVendorName, string stProductName, Boolean bSafety)
        {
            IniFiles.IniFile ini = CreateIniFile(stFileName, stVendorName, stProductName, bSafety);
            try
            {
                ini.Write(stFileName);
            }
            catch (Exception e)
            {
                APEnvironment.Engine.MessageService.Error(string.Format("Could not write device file '{0}': {1}",
                    stFileName, e.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds an EDS-style INI with file and device info, then the mandatory, optional and
        /// manufacturer object lists, then each object's own sections, plus a Tools section for
        /// safety devices.
        /// </summary>
        private IniFiles.IniFile CreateIniFile(string stFileName, string stVendorName, string stProductName, Boolean bSafety)
        {
            IniFiles.IniFile ini = new IniFiles.IniFile();

            ini.Normalize = false;

            //[Comments]
            string COMMENTS = "Comments";
            ini.AddSection(COMMENTS);
            ini.AddEntry(COMMENTS, "Lines", "0");

            //[FileInfo]
            string FILEINFO = "FileInfo";
            ini.AddSection(FILEINFO);
            ini.AddEntry(FILEINFO, "FileName", Path.GetFileName(stFileName));
            ini.AddEntry(FILEINFO, "FileVersion", "1");
            ini.AddEntry(FILEINFO, "FileRevision", "0");
            ini.AddEntry(FILEINFO, "EDSVersion", "4.0");
            ini.AddEntry(FILEINFO, "Description", stProductName);

            DateTime creationDate = DateTime.Now;
            System.Globalization.DateTimeFormatInfo dtfi = new System.Globalization.CultureInfo("en-US", false).DateTimeFormat;
            // The time uses the en-US 12-hour pattern, so 2:05 PM becomes 02:05PM; the date is
            // month-day-year with hyphens.
            string stCreationTime = creationDate.ToString("hh:mmtt", dtfi);
            string stCreationDate = creationDate.ToString("MM-dd-yyyy");
            ini.AddEntry(FILEINFO, "CreationTime", stCreationTime);
            ini.AddEntry(FILEINFO, "CreationDate", stCreationDate);
            string stCreatorInfo = GetCreatorInfo();
            ini.AddEntry(FILEINFO, "CreatedBy", stCreatorInfo);

            // The modification fields repeat the creation values.
            ini.AddEntry(FILEINFO, "ModificationTime", stCreationTime);
            ini.AddEntry(FILEINFO, "ModificationDate", stCreationDate);
            ini.AddEntry(FILEINFO, "ModifiedBy", stCreatorInfo);

            //[DeviceInfo]
            string DEVICEINFO = "DeviceInfo";
            ini.AddSection(DEVICEINFO);
            ini.AddEntry(DEVICEINFO, "VendorName", stVendorName);
            // Vendor, product and revision numbers are read from the identity object and converted
            // with EDSHelper.ConvertStringAsHex.
            IdentityObject oIdentityObj = new IdentityObject(this);
            ini.AddEntry(DEVICEINFO, "VendorNumber", EDSHelper.ConvertStringAsHex(oIdentityObj.uiVendorID, 4));
            ini.AddEntry(DEVICEINFO, "ProductName", stProductName);
            ini.AddEntry(DEVICEINFO, "ProductNumber", EDSHelper.ConvertStringAsHex(oIdentityObj.uiProductCode, 4));
            ini.AddEntry(DEVICEINFO, "RevisionNumber", EDSHelper.ConvertStringAsHex(oIdentityObj.uiRevision, 4));
            ini.AddEntry(DEVICEINFO, "OrderCode", "0");
            // Baud rates and the capability flags that follow are fixed values, not taken from the
            // dictionary.
            ini.AddEntry(DEVICEINFO, "BaudRate_10", "1");
            ini.AddEntry(DEVICEINFO, "BaudRate_20", "1");
            ini.AddEntry(DEVICEINFO, "BaudRate_50", "1");
            ini.AddEntry(DEVICEINFO, "BaudRate_125", "1");
            ini.AddEntry(DEVICEINFO, "BaudRate_250", "1");
            ini.AddEntry(DEVICEINFO, "BaudRate_500", "1");
            ini.AddEntry(DEVICEINFO, "BaudRate_800", "1");
            ini.AddEntry(DEVICEINFO, "BaudRate_1000", "1");
            ini.AddEntry(DEVICEINFO, "DynamicChannelsSupported", "0");
            ini.AddEntry(DEVICEINFO, "GroupMessaging", "0");
            ini.AddEntry(DEVICEINFO, "LSS_Supported", "0");
            ini.AddEntry(DEVICEINFO, "Granularity", "0");
            ini.AddEntry(DEVICEINFO, "SimpleBootUpSlave", "0");
            ini.AddEntry(DEVICEINFO, "SimpleBootUpMaster", "0");
            // The PDO counts come from PDOInfo built over the current dictionary.
            PDOInfo oPDOInfo = new PDOInfo(this);
            uint uiNrOfTpdo = oPDOInfo.uiNrOfTxPDOs;
            uint uiNrOfRpdo = oPDOInfo.uiNrOfRxPDOs;
            ini.AddEntry(DEVICEINFO, "NrOfRXPDO", uiNrOfRpdo.ToString());
            ini.AddEntry(DEVICEINFO, "NrOfTXPDO", uiNrOfTpdo.ToString());

            string DUMMYUSAGE = "DummyUsage";
            ini.AddSection(DUMMYUSAGE);
            ini.AddEntry(DUMMYUSAGE, "Dummy0001", "0");
            ini.AddEntry(DUMMYUSAGE, "Dummy0002", "0");
            ini.AddEntry(DUMMYUSAGE, "Dummy0003", "0");
            ini.AddEntry(DUMMYUSAGE, "Dummy0004", "0");
            ini.AddEntry(DUMMYUSAGE, "Dummy0005", "0");
            ini.AddEntry(DUMMYUSAGE, "Dummy0006", "0");
            ini.AddEntry(DUMMYUSAGE, "Dummy0007", "0");

            string MANDATORYOBJECTS = "MandatoryObjects";
            ini.AddSection(MANDATORYOBJECTS);

            // Counts which of 0x1000, 0x1001 and 0x1018 exist. The entries below are numbered from
            // 1 without gaps: with 0x1000 and 0x1018 present, the result is SupportedObjects=2,
            // 1=0x1000, 2=0x1018.
            UInt32 uiNumberOfSupportedMandatoryObjects = 0;
            // Device Type
            if (_lIODObjects.ContainsKey(0x1000)) { uiNumberOfSupportedMandatoryObjects++; }
            // Error Register
            if (_lIODObjects.ContainsKey(0x1001)) { uiNumberOfSupportedMandatoryObjects++; }
            // Identity
            if (_lIODObjects.ContainsKey(0x1018)) { uiNumberOfSupportedMandatoryObjects++; }

            ini.AddEntry(MANDATORYOBJECTS, "SupportedObjects", uiNumberOfSupportedMandatoryObjects.ToString());
            UInt32 uiSubIndex = 1;
            if (_lIODObjects.ContainsKey(0x1000))
            {
                ini.AddEntry(MANDATORYOBJECTS, uiSubIndex.ToString( ), "0x1000" );
                uiSubIndex++;
            }
            if (_lIODObjects.ContainsKey(0x1001))
            {
                ini.AddEntry(MANDATORYOBJECTS, uiSubIndex.ToString(), "0x1001");
                uiSubIndex++;
            }
            if (_lIODObjects.ContainsKey(0x1018))
            {
                ini.AddEntry(MANDATORYOBJECTS, uiSubIndex.ToString(), "0x1018");
                uiSubIndex++;
            }

            UInt32 uiNumberOfOptionalObjects = 0;
            foreach (IODObject oObject in _lIODObjects.Values)
            {
                // Optional objects are 0x1002-0x1FFF and 0x6000-0xFFFF, minus 0x1018, which is
                // already listed as mandatory. The counting loop and the listing loop use the same
                // test, so SupportedObjects matches the numbered entries.
                if ((oObject.Index >= 0x1002 && oObject.Index <= 0x1FFF) || (oObject.Index >= 0x6000 && oObject.Index <= 0xFFFF))
                {
                    if (oObject.Index != 0x1018)
                    {
                        uiNumberOfOptionalObjects++;
                    }
                }
            }

            string OPTIONALOBJECTS = "OptionalObjects";
            ini.AddSection(OPTIONALOBJECTS);
            ini.AddEntry(OPTIONALOBJECTS, "SupportedObjects", uiNumberOfOptionalObjects.ToString());
            uiSubIndex = 1;
            foreach (IODObject oObject in _lIODObjects.Values)
            {
                if ((oObject.Index >= 0x1002 && oObject.Index <= 0x1FFF) || (oObject.Index >= 0x6000 && oObject.Index <= 0xFFFF))
                {
                    if (oObject.Index != 0x1018)
                    {
                        ini.AddEntry(OPTIONALOBJECTS, uiSubIndex.ToString(), EDSHelper.ConvertStringAsHex(oObject.Index, 4));
                        uiSubIndex++;
                    }
                }
            }


            UInt32 uiNumberOfManufacturerObjects = 0;
            foreach (IODObject oObject in _lIODObjects.Values)
            {
                // The manufacturer range is 0x2000-0x5FFF. Indexes below 0x1000 fall into no list
                // but are still exported below.
                if ((oObject.Index >= 0x2000 && oObject.Index <= 0x5FFF))
                {
                    uiNumberOfManufacturerObjects++;
                }
            }

            string MANUFACTUREROBJECTS = "ManufacturerObjects";
            ini.AddSection(MANUFACTUREROBJECTS);
            ini.AddEntry(MANUFACTUREROBJECTS, "SupportedObjects", uiNumberOfManufacturerObjects.ToString());
            uiSubIndex = 1;
            foreach (IODObject oObject in _lIODObjects.Values)
            {
                if ((oObject.Index >= 0x2000 && oObject.Index <= 0x5FFF))
                {
                    ini.AddEntry(MANUFACTUREROBJECTS, uiSubIndex.ToString(), EDSHelper.ConvertStringAsHex(oObject.Index, 4));
                    uiSubIndex++;
                }
            }

            // Each object writes its own sections; the SortedList order keeps them ascending by
            // index.
            foreach (IODObject oObject in _lIODObjects.Values)
            {
                oObject.Export(ini);
            }

            // Safety devices additionally get one tool entry flagged as a safety device.
            if (bSafety)
            {
                string TOOLS = "Tools";
                string TOOL1 = "Tool1";
                ini.AddSection(TOOLS);
                ini.AddEntry(TOOLS, "Items", "1");
                ini.AddSection(TOOL1);
                ini.AddEntry(TOOL1, "Name", "ELREVIA");
                ini.AddEntry(TOOL1, "IsSafetyDevice", "1");
            }

            // Records the file name on the INI object before it is returned to either Export
            // overload.
            ini.WriteFileName(stFileName);
            return ini;
        }


        #endregion

        #region SupportedDataTypes
        private static HashSet<PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes> _hsSupportedDataTypes;
        /// <summary>
        /// Built lazily on first access, then returned as the same static set of twenty types,
        /// shared by every dictionary instance.
        /// </summary>
        public static HashSet<PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes> SupportedDataTypes
        {
            get
            {
                if (_hsSupportedDataTypes == null)
                {
                    _hsSupportedDataTypes = new HashSet<DataTypes>();
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.BOOLEAN);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER8);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER16);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER32);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED8);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED16);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED32);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.REAL32);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER24);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.REAL64);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER40);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER48);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER56);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.INTEGER64);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED24);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED40);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED48);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED56);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.UNSIGNED64);
                    _hsSupportedDataTypes.Add(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes.VISIBLE_STRING);
                }

                return _hsSupportedDataTypes;
            }
        }
        #endregion

    }
    #endregion

    #region Event Args

    /// <summary>
    /// Carries the affected object; Object is null for the combined event raised by EndUpdate.
    /// </summary>
    public class ODObjectEventArgs : EventArgs
    {
        public ODObjectEventArgs(ObjectDictionary.IODObject obj) : base(){ Object = obj; }
        public IODObject Object { get; private set; }
    }

    #endregion
}
