/*
 * Represents one object-dictionary entry, either standing alone or as a sub-entry of a
 * StructuredObject, whose index it then reports as its own. Setters funnel through
 * OnObjectChanged, which notifies the owning CANObjectDictionary only while the object is attached
 * to one, so objects under construction or detached stay silent. Index and SubIndex changes first
 * have the dictionary or the parent's list move the object's key, then store the new value and
 * raise an address-changed event. Entries can be built from a database entry, exported as an INI
 * section, cloned detached, or swapped for a structured object.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.IniFiles;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class SimpleObject : ISimpleObject
    {
        #region private members
        private string _stParameterName = string.Empty;
        private ObjectTypes _eObjectType;
        private DataTypes _DataType = DataTypes.BOOLEAN;
        private AccessTypes _AccessType;
        private string _stDefaultValue = string.Empty;
        private bool _bPdoMapping;
        /// <summary>
        /// -1 means no subindex, and CreateDefaultIoChannel then leaves the subindex out of the
        /// channel description.
        /// </summary>
        private int _iSubIndex = -1;
        private string _stIECVariable = String.Empty;
        private IoChannelDescription _channeldescription = new IoChannelDescription();
        public ObjectLimits _ObjectRange = null;
        public ObjectFlags _eObjectFlags;

        #endregion

        #region protected members
        private uint _uiIndex = 0;
        /// <summary>
        /// Set by the parent's sub-object list or constructor. While it is non-null, Index comes
        /// from the parent, and SubIndex changes move the key in its list.
        /// </summary>
        public StructuredObject Parent = null;
        private ObjectOwner _Owner;
        private CANObjectDictionary _OD = null;
        #endregion

        #region CTOR's
        /// <summary>
        /// Builds a placeholder entry. Subindex 0 gets a read-only UNSIGNED8 named "Highest
        /// SubIndex", a positive subindex copies a sibling of the parent when one exists, and
        /// anything else gets a read-only UNSIGNED32. The subindex is written straight into the
        /// field, bypassing the setter and its events.
        /// </summary>
        internal static SimpleObject GetDefaultObject(uint uiIndex, int iSubIndex, ObjectOwner owner, IODObject parent)
        {
            string stName = string.Empty;
            SimpleObject simCO = null;

            if (iSubIndex == 00)
            {
                stName = "Highest SubIndex";
                simCO = new SimpleObject(uiIndex, stName, ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO, owner);
            }
            else if (iSubIndex > 0)
            {
                // For index 0x2000 and subindex 5 this gives "Object 2000sub05", which is kept
                // only when no parent is given.
                stName = string.Format("Object {0:X4}sub{1:X2}", uiIndex, iSubIndex);

                if (parent != null)
                {
                    ISimpleObject sim = null;
                    // Uses a decimal suffix, so parent "Rec" and subindex 12 give "Rec_12". This
                    // name is also used when no sibling is found.
                    stName = parent.ParameterName + "_" + iSubIndex.ToString();
                    // The list is sorted by subindex. For an ARRAY the first positive subindex is
                    // taken and the loop stops, while for other types each later sibling replaces
                    // sim, ending on the highest subindex. The parent must implement
                    // IStructuredObject.
                    foreach (ISimpleObject simiSco in (parent as IStructuredObject).SubObjectList)
                    {
                        if (simiSco.SubIndex > 0)
                        {
                            if (sim == null)
                            {
                                sim = simiSco;
                                if (parent.ObjectType != ObjectTypes.ARRAY)
                                    continue;

                                break;
                            }

                            if (sim.SubIndex >= simiSco.SubIndex)
                            {
                                break;
                            }

                            sim = simiSco;
                        }
                    }
                    if (sim != null)
                    {
                        // The clone keeps the sibling's object type, data type, access, default
                        // value, limits and owner. Only the name and, further down, the subindex
                        // are changed.
                        simCO = sim.Clone() as SimpleObject;
                        if (parent.ObjectType == ObjectTypes.ARRAY)
                        {
                            // For ARRAY parents the suffix is hex and goes on the sibling's
                            // trimmed name, so sibling "Out_1" and subindex 10 give "Out_1_A".
                            stName = sim.ParameterName.Trim() + "_" + iSubIndex.ToString("X");
                        }

                        simCO.ParameterName = stName;
                    }
                }

            }
            else
            {
                stName = string.Format("Object {0:X4}", uiIndex);
            }


            if (simCO == null)
            {
                // Reached for negative subindexes and for positive ones with no usable sibling.
                simCO = new SimpleObject(uiIndex, stName, ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO, owner);
            }

            if (iSubIndex >= 0)
                simCO._iSubIndex = iSubIndex;

            return simCO;
        }

        /// Constructor
        /// -----------
        /// <summary>
        /// Create a new instance of SimpleObject
        /// </summary>
        /// <param name="uiIndex">Index of this object in the dictionary</param>
        /// <param name="stParameterName">The name of the parameter</param>
        /// <param name="eObjectType">The Object Type (<see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.ObjectTypes" />)</param>
        /// <param name="eDataType">The Data Type (<see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.DataTypes">DataTypes</see>)</param>
        /// <param name="eAccessType">The Access Type (<see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.AccessTypes">AccessTypes</see>)</param>
        public SimpleObject(uint uiIndex, string stParameterName, ObjectTypes eObjectType, DataTypes eDataType, AccessTypes eAccessType, ObjectOwner owner)
        {
            // Goes through the property setters, so ObjectType rejects anything but DEFTYPE, VAR,
            // DOMAIN or 0. No event is raised because the object has no dictionary yet.
            Index = uiIndex;
            ParameterName = stParameterName;
            ObjectType = eObjectType;
            DataType = eDataType;
            AccessType = eAccessType;
            Owner = owner;
        }

        /// <summary>
        /// Create a new instance of SimpleObject from an OD database entry
        /// </summary>
        /// <param name="DatabaseEntry">A CODBEntry</param>
        public SimpleObject(ObjectDictionary.CODB.CODBEntry DatabaseEntry, ObjectOwner owner)
        {
            // Fields are written directly, so the object type is not validated and no change
            // events are raised.
            _Owner = owner;
            _uiIndex = DatabaseEntry.uiIndex;
            _iSubIndex = DatabaseEntry.iSubIndex;
            _stParameterName = DatabaseEntry.stParameterName;
            _bPdoMapping = DatabaseEntry.bPDOMappable;

            if (!string.IsNullOrEmpty(DatabaseEntry.stLowLimit) || !string.IsNullOrEmpty(DatabaseEntry.stHighLimit))
                _ObjectRange = new ObjectLimits(DatabaseEntry.stLowLimit, DatabaseEntry.stHighLimit);


            _eObjectType = ObjectTypesExtension.ParseString(DatabaseEntry.stObjectType);
            _DataType = DataTypesExtension.ParseString(DatabaseEntry.stDataType);
            // Entries in these index ranges are always made ACCESS_CONST, whatever access the
            // database entry gives.
            if (((_uiIndex >= 0x1600) && (_uiIndex <= 0x17FF))
                || ((_uiIndex >= 0x1A00) && (_uiIndex <= 0x1BFF))
                || ((_uiIndex >= 0x1381) && (_uiIndex <= 0x13C0)))
            {
                _AccessType = AccessTypes.ACCESS_CONST;
            }
            else
            {
                _AccessType = AccessTypesExtension.ParseString(DatabaseEntry.stAccessType);
            }

            // In these ranges subindex 1 gets the fixed default "0x80000000", and the rest of the
            // default logic is skipped. Index 0x1401 subindex 1 falls outside the ranges and
            // continues.
            if (((_uiIndex >= 0x1404) && (_uiIndex <= 0x15FF))
                || ((_uiIndex >= 0x1804) && (_uiIndex <= 0x19FF)))
            {
                if (_iSubIndex == 1)
                {
                    _stDefaultValue = "0x80000000";
                    return;
                }
            }

            // A LIMITED entry with no explicit default takes a value from its list of allowed
            // defaults. Any other entry copies its default as it is.
            if ((DatabaseEntry.eDefaultValueAttribute == CODB.ValueAttribute.LIMITED) && string.IsNullOrEmpty(DatabaseEntry.stDefaultValue))
            {
                if (((_uiIndex >= 0x1400) && (_uiIndex <= 0x15FF))
                || ((_uiIndex >= 0x1800) && (_uiIndex <= 0x19FF)))
                {
                    // Subindex 2 in these ranges gets "0xFF" without consulting the list.
                    if (_iSubIndex == 2)
                    {
                        _stDefaultValue = "0xFF";
                        return;
                    }
                }

                foreach (string stDefaultvalue in DatabaseEntry.lDefaultValues)
                {
                    // The first non-empty candidate without a '.' wins. If none qualifies, the
                    // default stays empty.
                    if ((!stDefaultvalue.Contains('.')) && (!string.IsNullOrEmpty(stDefaultvalue)))
                    {
                        _stDefaultValue = stDefaultvalue;
                        return;
                    }
                }
            }
            else
                _stDefaultValue = DatabaseEntry.stDefaultValue;

        }
        #endregion

        #region interface ISimpleObject
        public int SubIndex
        {
            get { return _iSubIndex; }
            set
            {
                bool bChanged = false;
                // Only an attached sub-object in a dictionary moves its key. The parent's list is
                // updated before _iSubIndex changes because it removes the entry under the old
                // subindex. The byte cast keeps only the low eight bits, so 256 would become key
                // 0.
                if ((Parent != null) && (_OD != null) && (_iSubIndex != value))
                {
                    Parent.InternalSubObjectList.ChangeSubObjectIndex(this, (byte)value);
                    bChanged = true;
                }
                _iSubIndex = value;
                // Events follow the field update, so listeners see the new subindex.
                if (bChanged)
                {
                    _OD.OnODObjectAddressChanged(new ODObjectEventArgs(this));
                    OnObjectChanged();
                }
            }
        }

        public IStructuredObject ParentObject
        {
            get { return this.Parent as IStructuredObject; }
        }


        public void Export(IniFile iniFile)
        {
            string m_sSectionName;
            // Section names are uppercase hex without a prefix, with "sub" and the hex subindex
            // added for sub-entries, so index 0x1018 subindex 2 gives "1018sub2".
            m_sSectionName = Index.ToString("X");
            if (ParentObject != null)
            {
                m_sSectionName = m_sSectionName + "sub" + SubIndex.ToString("X");
            }
            iniFile.AddSection(m_sSectionName);
            iniFile.AddEntry(m_sSectionName, "ParameterName", this.ParameterName);
            iniFile.AddEntry(m_sSectionName, "ObjectType", EDSHelper.ConvertStringAsHex((uint)this.ObjectType, 2));
            iniFile.AddEntry(m_sSectionName, "DataType", EDSHelper.ConvertDataTypeclass(DataType));
            iniFile.AddEntry(m_sSectionName, "AccessType", EDSHelper.ConvertAccessType(AccessType));
            // An empty default is left out, while PDOMapping is always written as 1 or 0.
            if (this.DefaultValue != string.Empty)
            {
                iniFile.AddEntry(m_sSectionName, "DefaultValue", this.DefaultValue);
            }

            if (PDOMapping)
            {
                iniFile.AddEntry(m_sSectionName, "PDOMapping", "1");
            }
            else
            {
                iniFile.AddEntry(m_sSectionName, "PDOMapping", "0");
            }

            if( ObjectRange != null)
            {
                // Uppercasing and then lowering X keeps the hex prefix lowercase, so "0x7f"
                // becomes "0x7F".
                iniFile.AddEntry(m_sSectionName, "LowLimit", ObjectRange.LowLimit.ToUpperInvariant().Replace("X","x"));
                iniFile.AddEntry(m_sSectionName, "HighLimit", ObjectRange.HighLimit.ToUpperInvariant().Replace("X","x"));
            }

            if (ObjFlags != 0)
            {
                // Flags are written as a decimal number and only when non-zero.
                iniFile.AddEntry(m_sSectionName, "ObjFlags", ((uint)ObjFlags).ToString());
            }
        }

        #region IEC-Zuordnung für E/A-Struktur
        /// <summary>
        ///   Gets or sets the possible IEC address of this object
        /// </summary>
        public string IECVariable
        {
            get { return _stIECVariable; }
            set { _stIECVariable = value; OnObjectChanged(); }
        }

        /// <summary>
        ///   Gets or sets the IO channel description of this object that is taken over
        ///   to the IEC variable, if this object is mapped.
        /// </summary>
        public IIoChannelDescription IoChannelDescription
        {
            get { return this._channeldescription; }
            // The value's fields are copied into the instance this object already holds, so the
            // getter keeps returning that same instance. Null is rejected.
            set
            {
                if (null != value)
                {
                    _channeldescription.IOChannelType = value.IOChannelType;
                    _channeldescription.Section = value.Section;
                    _channeldescription.stDataType = value.stDataType;
                    _channeldescription.stDescription = value.stDescription;
                    _channeldescription.stName = value.stName;
                    _channeldescription.SubVariableMapping = value.SubVariableMapping;
                    _channeldescription.VariableMapping = value.VariableMapping;
                    _channeldescription.Safety = value.Safety;
                }
                else
                    throw new Exception("IoChannel Description should not be null.");
            }
        }
        /// <summary>
        ///   Creates default <see cref="IoChannelDescription"/>.
        /// </summary>
        public void CreateDefaultIoChannel(PELTELOR.ElreVia.DeviceObject.ChannelType IoChannelType, bool bSafety)
        {
            // create the virtual channel
            IoChannelDescription = new IoChannelDescription();
            // The assignment above copied a fresh description's fields into the existing one,
            // which clears earlier settings before these are filled in.
            IoChannelDescription.IOChannelType = IoChannelType;
            IoChannelDescription.stName = ParameterName;
            IoChannelDescription.stDescription = "";
            IoChannelDescription.Safety = bSafety;

            IoChannelSection Section = new IoChannelSection();

            // Input channels get an "Rx" section and every other channel type a "Tx" one, prefixed
            // with "Safe " when bSafety is set.
            if (IoChannelType == PELTELOR.ElreVia.DeviceObject.ChannelType.Input)
                Section.Name = "Rx Object 16#" + this.Index.ToString("X") + ": ";
            else
                Section.Name = "Tx Object 16#" + this.Index.ToString("X") + ": ";

            if (bSafety)
            {
                Section.Name = "Safe " + Section.Name;
                // Safe channels take their IEC type from the safety type mapping, others from the
                // plain one.
                IoChannelDescription.stDataType = PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary.SafetyDatatypesExtension.GetSafeIECType(DataType);
            }
            else
                IoChannelDescription.stDataType = DataTypesExtension.GetIECType(DataType);

            // Sub-entries are grouped under their parent's name, so an input at index 0x6000 under
            // parent "Inputs" gives "Rx Object 16#6000: Inputs".
            Section.Name += ParentObject != null ? ParentObject.ParameterName : ParameterName;
            Section.Description = "16#" + this.Index.ToString("X");

            this.IoChannelDescription.Section = Section;
            // Gives "16#6000:16#1" for subindex 1 and just "16#6000" when the subindex is -1.
            this.IoChannelDescription.stDescription = "16#" + this.Index.ToString("X") + ((this.SubIndex != -1) ? ":16#" + this.SubIndex.ToString("X") : string.Empty);

            OnObjectChanged();
        }
        #endregion


        /// Description see interface <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject">IODObject</see>
        /// owner of this object
        public ObjectOwner Owner
        {
            get
            {
                return this._Owner;
            }
            set
            {
                // Raises a change only when the owner actually differs.
                if (_Owner != value)
                {
                    _Owner = value;
                    OnObjectChanged();
                }
            }
        }

        /// Description see interface <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject">IODObject</see>
        /// value or "null"
        public CANObjectDictionary OD
        {
            get { return this._OD; }
            set
            {
                // A plain assignment without an event. The sub-object list and StructuredObject.OD
                // set it.
                this._OD = value;
            }
        }

        /// Interface <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject">IODObject</see>
        /// --------
        /// <removedoc cref="U:PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject" />
        /// <include file="Description/help.xml" path="Devices/CANbus_V2/DeviceCANbusMaster/SimpleObject/CompareTo/*" />
        public int CompareTo(object obj)
        {
            // Orders by Index first, then by SubIndex against another ISimpleObject. Any other
            // IODObject with the same index compares equal, and obj must implement IODObject.
            IODObject o = obj as IODObject;

            if (o.Index != this.Index)
            {
                if (this.Index < o.Index)
                    return -1;
                return 1;
            }

            if (obj is ISimpleObject)
            {
                ISimpleObject sim = obj as ISimpleObject;
                if (this.SubIndex < sim.SubIndex)
                    return -1;
                else if (this.SubIndex == sim.SubIndex)
                    return 0;
                return 1;
            }
            return 0;
        }
        public IODObject ChangeObjectType(ObjectTypes Type)
        {
            // Structured types need a new StructuredObject that takes this object's place in the
            // dictionary. Only a top-level object with a dictionary can convert, and callers must
            // continue with the returned object, which starts with no sub-entries.
            if ((Type == ObjectTypes.DEFSTRUCT) || (Type == ObjectTypes.RECORD) || (Type == ObjectTypes.ARRAY))
            {
                if (Parent != null)
                    throw new Exception("Converting a SubObject to a structured object is not possible!");

                IStructuredObject obj = new StructuredObject(ParameterName, Index, Type, Owner);
                obj.ObjFlags = this.ObjFlags;
                OD.ReplaceObject(this, obj);
                return obj;
            }
            else
                this.ObjectType = Type;

            // For simple types the ObjectType setter validates the value, and this same object is
            // returned.
            return this;
        }

        public object Clone()
        {
            // MemberwiseClone copies every field. The copy is therefore detached here from parent
            // and dictionary, and it gets an empty channel description and its own copy of the
            // limits instead of sharing them.
            SimpleObject obj = MemberwiseClone() as SimpleObject;
            obj.Parent = null;
            obj._OD = null;
            obj._channeldescription = new IoChannelDescription();
            obj._ObjectRange = this._ObjectRange?.Clone() as ObjectLimits;
            return obj;
        }
        #endregion

        #region interface IStructuredObject
        /// IStructuredObject Interface Property "ObjectType" <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IStructuredObject.ObjectType" />
        /// -------------------------------------------------------------------------------------------------------------------------------------------------
        /// Is used by <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionaryPlugin.PlugInObjectDictionary">ObjectDictionary</see> to export the object types in each section.
        public ObjectTypes ObjectType
        {
            get { return this._eObjectType; }
            set
            {
                // Only DEFTYPE, VAR, DOMAIN and 0 are accepted. Structured types go through
                // ChangeObjectType instead.
                if ((value != ObjectTypes.DEFTYPE) &&
                    (value != ObjectTypes.VAR) &&
                    (value != ObjectTypes.DOMAIN) &&
                    (value != 0))
                    throw new Exception("No valid Object Type!");

                this._eObjectType = value;
                OnObjectChanged();
            }
        }

        /// IStructuredObject Interface Property "ParameterName" <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IStructuredObject.ParameterName" />
        /// ---------------------------------------------------------------------------------------------------------------------------------------------------
        /// Is used by <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionaryPlugin.PlugInObjectDictionary">ObjectDictionary</see> to export the parameter name in each section.
        public string ParameterName
        {
            get { return this._stParameterName; }
            set { _stParameterName = value; OnObjectChanged(); }
        }

        public DataTypes DataType
        {
            get { return _DataType; }
            set { _DataType = value; OnObjectChanged(); }
        }
        public AccessTypes AccessType
        {
            get { return _AccessType; }
            set { _AccessType = value; OnObjectChanged(); }
        }
        public string DefaultValue
        {
            get { return _stDefaultValue; }
            set { _stDefaultValue = value; OnObjectChanged(); }
        }

        public string IECDefaultValue
        {
            get
            {
                // VISIBLE_STRING defaults go through the IEC converter's single-byte string
                // conversion. Other types only have a lowercase "0x" turned into "16#", so "0x1F"
                // gives "16#1F" while "0X1F" stays unchanged.
                if (_DataType == DataTypes.VISIBLE_STRING)
                {
                    ILanguageModelManager21 mgr = APEnvironment.LanguageModelMgr as ILanguageModelManager21;
                    IConverterToIEC conv = mgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
                    return (conv as IConverterToIEC3).GetSingleByteString(this.DefaultValue, true);
                }
                else
                    return this.DefaultValue.Replace("0x", "16#");

            }
            set
            {
                // The reverse conversion is stored through DefaultValue, so setting this raises a
                // change event.
                if (_DataType == DataTypes.VISIBLE_STRING)
                {
                    ILanguageModelManager21 mgr = APEnvironment.LanguageModelMgr as ILanguageModelManager21;
                    IConverterFromIEC conv = mgr.GetConverterFromIEC() as IConverterFromIEC;
                    DefaultValue = (conv as IConverterFromIEC2).GetSingleByteString(value);
                }

                else
                    DefaultValue = value.Replace("16#", "0x");
            }
        }

        public bool PDOMapping
        {
            get { return _bPdoMapping; }
            set
            {
                // Raises a change only when the flag actually differs.
                if (_bPdoMapping != value)
                {
                    _bPdoMapping = value;
                    OnObjectChanged();
                }
            }
        }

        public ObjectLimits ObjectRange
        {
            get { return this._ObjectRange; }
            set
            {
                _ObjectRange = value;
                OnObjectChanged();
            }
        }
        public ObjectFlags ObjFlags
        {
            get { return _eObjectFlags; }
            set { _eObjectFlags = value; OnObjectChanged(); }
        }

        public uint Index
        {
            // A sub-entry always reports its parent's index. The stored field only counts once the
            // entry is detached.
            get { return (ParentObject == null) ? this._uiIndex : this.ParentObject.Index; }
            set
            {
                bool bChanged = false;
                // In a dictionary the key is moved before the field changes, so the dictionary
                // still sees the old index. On an attached sub-entry without a dictionary,
                // assigning only updates the stored field, which the getter ignores while it has a
                // parent.
                if ((_uiIndex != value) && (_OD != null))
                {
                    _OD.ChangeObjectIndex(this, value);
                    bChanged = true;
                }
                _uiIndex = value;
                if (bChanged)
                {
                    _OD.OnODObjectAddressChanged(new ODObjectEventArgs(this));
                    OnObjectChanged();
                }
            }
        }
        #endregion

        #region changed
        private void OnObjectChanged()
        {
            // Without a dictionary nothing is raised, which keeps construction and detached
            // objects silent.
            if (_OD != null)
                _OD.OnODObjectChanged(new ODObjectEventArgs(this));
        }
        #endregion

    }
}
