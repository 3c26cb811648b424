/*
 * Represents an object-dictionary entry that groups sub-entries, keeping them in a list sorted by
 * subindex that each OD_SubObjectList view shares. Owner and dictionary assignments are pushed
 * down to every sub-entry, and changes are reported to the dictionary only while one is attached.
 * It can be built from a database entry, in which case ARRAY entries are filled out to 254
 * sub-entries and the subindex-0 default is derived from the highest kept subindex. It can also be
 * exported as INI sections, cloned with its sub-entries, or swapped for a SimpleObject.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class StructuredObject : IStructuredObject
    {

        #region members
        /// <summary>
        /// Keyed by subindex and handed by reference to each OD_SubObjectList, so changes made
        /// through any view land here.
        /// </summary>
        SortedList<uint, SimpleObject> _liSubIndex = new SortedList<uint, SimpleObject>();

        private string _stParameterName = string.Empty;
        private uint _uiIndex;
        private ObjectTypes _eObjectType;
        private ObjectFlags _eObjFlags;
        private ObjectOwner _Owner;
        private CANObjectDictionary _OD = null;
        #endregion

        #region CTOR
        /// Constructor
        /// -----------
        /// <summary>
        /// Create a new instance of StructuredObject
        /// </summary>
        /// <param name="stParameterName">The name of the parameter</param>
        /// <param name="uiIndex">The index of this parameter</param>
        /// <param name="eObjectType">The Object Type</param>
        /// <param name="owner"></param>
        public StructuredObject(string stParameterName, uint uiIndex, ObjectTypes eObjectType, ObjectOwner owner)
        {
            // Goes through the setters, so ObjectType throws unless it is DEFSTRUCT, ARRAY or
            // RECORD. With no dictionary yet, nothing is raised.
            ParameterName = stParameterName;
            Index = uiIndex;
            ObjectType = eObjectType;
            Owner = owner;

        }

        /// <summary>
        /// Create a new instance of StructuredObject from an OD database entry
        /// </summary>
        /// <param name="DatabaseEntry">A CODBEntry</param>
        public StructuredObject(ObjectDictionary.CODB.CODBEntry DatabaseEntry, ObjectOwner owner, bool bOnlyMandatorySubObjects)
        {
            // These remember the subindex-0 sub-entry and the highest subindex actually kept, so
            // that sub-entry's default can be filled in at the end.
            SimpleObject maxSubIndexObject = null;
            ObjectDictionary.CODB.CODBEntry maxSubIndexEntry = null;
            int HighestSubIndex = -1;
            _Owner = owner;
            _uiIndex = DatabaseEntry.uiIndex;
            _stParameterName = DatabaseEntry.stParameterName;
            _eObjectType = ObjectTypesExtension.ParseString(DatabaseEntry.stObjectType);

            // The clone below keeps the database entry itself unchanged when its children are
            // filled in. ARRAY entries without subindex 1 are used as they are.
            if (_eObjectType == ObjectTypes.ARRAY && DatabaseEntry.lChilds.ContainsKey(01))
            {
                //subIndex is only described for SubIndex 01
                //other sub objects are the same type
                DatabaseEntry = DatabaseEntry.Clone() as ObjectDictionary.CODB.CODBEntry;
                ObjectDictionary.CODB.CODBEntry SubEntry = DatabaseEntry.lChilds[01];
                // Missing subindexes 2 to 254 get copies of subindex 1 marked OPTIONAL, so with
                // bOnlyMandatorySubObjects they are dropped again.
                for (uint i = 01; i <= 254; i++)
                {
                    if (!DatabaseEntry.lChilds.ContainsKey(i))
                    {
                        ObjectDictionary.CODB.CODBEntry df = SubEntry.Clone() as ObjectDictionary.CODB.CODBEntry;
                        df.iSubIndex = (int)i;
                        df.eObjectKind = CODB.ObjectKind.OPTIONAL;
                        DatabaseEntry.lChilds.Add(i, df);
                    }
                }
            }

            // Children are visited in the order the entry's child list yields them, and each kept
            // one becomes a SimpleObject attached to this object.
            foreach (ObjectDictionary.CODB.CODBEntry co in DatabaseEntry.lChilds.Values)
            {
                //Mapping sub objects without a default value are skipped.
                if ((((co.uiIndex >= 0x1600) && (co.uiIndex <= 0x17FF)) || ((co.uiIndex >= 0x1A00) && (co.uiIndex <= 0x1BFF)))
                    && (co.iSubIndex != 0) && (co.stDefaultValue == string.Empty))
                    continue;

                // In mandatory-only mode OPTIONAL children are dropped, except subindex 0 of an
                // ARRAY.
                if (bOnlyMandatorySubObjects && co.eObjectKind == ObjectDictionary.CODB.ObjectKind.OPTIONAL)
                    if (!(_eObjectType == ObjectTypes.ARRAY && co.iSubIndex == 0))
                        continue;

                SimpleObject simCO = new SimpleObject(co, owner);

                // Parent is set directly, so no sub-object list is involved, and the child's
                // dictionary stays null until OD is assigned.
                simCO.Parent = this;
                // Two children with the same subindex would make Add throw.
                _liSubIndex.Add((uint)co.iSubIndex, simCO);

                if (simCO.SubIndex == 0)
                {
                    maxSubIndexObject = simCO;
                    maxSubIndexEntry = co;
                }

                if (simCO.SubIndex > HighestSubIndex)
                    HighestSubIndex = simCO.SubIndex;
            }

            // This applies only when subindex 0 was kept and its default attribute is neither
            // EMPTY nor NOTDEFINED. Kept subindexes 0 to 3 give "0x03", and a filled-out array
            // ending at 254 gives "0xFE".
            if ((maxSubIndexObject != null) && (maxSubIndexEntry.eDefaultValueAttribute != CODB.ValueAttribute.EMPTY ) && (maxSubIndexEntry.eDefaultValueAttribute != CODB.ValueAttribute.NOTDEFINED))
                maxSubIndexObject.DefaultValue = string.Format("0x{0:X2}", HighestSubIndex);

        }
        #endregion


        #region functions

        public void Export(IniFiles.IniFile iniFile)
        {
            string m_sSectionName;
            // The structure's own section name is its uppercase hex index, for example "1800" for
            // 0x1800. SubNumber counts the sub-entries present, not the highest subindex.
            m_sSectionName = _uiIndex.ToString("X");

            iniFile.AddSection(m_sSectionName);
            iniFile.AddEntry(m_sSectionName, "SubNumber", _liSubIndex.Count.ToString());
            iniFile.AddEntry(m_sSectionName, "ParameterName", this.ParameterName);
            iniFile.AddEntry(m_sSectionName, "ObjectType", EDSHelper.ConvertStringAsHex((uint)this.ObjectType, 2));
            if (ObjFlags != 0)
            {
                iniFile.AddEntry(m_sSectionName, "ObjFlags", ((uint)ObjFlags).ToString());
            }

            // Sub-entries follow in ascending subindex order, each writing its own "sub" section.
            foreach (SimpleObject so in _liSubIndex.Values)
            {
                so.Export(iniFile);
            }
        }
        #endregion

        #region interface
        public ObjectOwner Owner
        {
            get
            {
                return this._Owner;
            }
            set
            {
                // The structure raises a change only when its own owner differs. The owner is
                // still always pushed to every sub-entry, and each raises its own event if its
                // owner changed.
                if (_Owner != value)
                {
                    _Owner = value;
                    OnObjectChanged();
                }

                foreach (SimpleObject so in this._liSubIndex.Values)
                {
                    (so as IODObject).Owner = value;
                }
            }
        }

        /// Property <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject.OD" />
        /// --------
        /// value or "null"
        public CANObjectDictionary OD
        {
            get { return this._OD; }
            set
            {
                // Sub-entries are attached or detached along with the structure, and no change
                // event is raised.
                foreach (SimpleObject so in this._liSubIndex.Values)
                {
                    (so as IODObject).OD = value;
                }
                this._OD = value;
            }
        }

        /// Interface <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject">IODObject</see>
        /// --------
        /// <removedoc cref="U:PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject" />
        /// <include file="Description/help.xml" path="Devices/CANbus_V2/DeviceCANbusMaster/StructuredObject/CompareTo/*" />
        ///
        public int CompareTo(object obj)
        {
            // Compares by Index only, so any object with the same index, including its own
            // sub-entries, compares equal. obj must implement IODObject.
            IODObject o = obj as IODObject;
            
            if (o.Index != this.Index)
            {
                
                if (this.Index < o.Index)
                    return -1;
                return 1;
            }
            return 0;
        }

        #endregion

        #region IStructuredObject
        /// IStructuredObject Interface Property "ObjectType" <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IStructuredObject.ObjectType" />
        /// -------------------------------------------------------------------------------------------------------------------------------------------------
        /// Is used by <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionaryPlugin.PlugInObjectDictionary">ObjectDictionary</see> to export the object types in each section.
        public ObjectTypes ObjectType
        {
            get { return this._eObjectType; }
            set
            {
                if ((value != ObjectTypes.DEFSTRUCT) && (value != ObjectTypes.ARRAY) && (value != ObjectTypes.RECORD))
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
            set
            {
                _stParameterName = value;
                OnObjectChanged();
            }
        }
        public uint Index
        {
            get { return this._uiIndex; }
            set
            {
                bool bChanged = false;
                // In a dictionary the key is moved before the field changes, so the dictionary
                // still finds the object under its old index. Sub-entries need no update because
                // they read their index from this object.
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
        public int SubIndex
        {
            // Structures report no subindex and refuse to take one.
            get { return -1; }
            set { throw new Exception("Changing SubIndex of a structured object is not possible!"); }
        }

        #region IStructuredObject Subitems
        public ObjectFlags ObjFlags
        {
            get { return _eObjFlags; }
            set { _eObjFlags = value; OnObjectChanged(); }
        }

        internal OD_SubObjectList InternalSubObjectList
        {
            // Returns a fresh view per call over the same list. Changes through any view reach
            // this object, but enumerator state does not carry over, so callers using MoveNext and
            // Current must keep one instance.
            get { return new OD_SubObjectList(this, _liSubIndex); }
        }

        #endregion

        /// Property <see cref="PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IStructuredObject.SubObjectList">SubObjectList</see>
        /// --------
        /// <removedoc cref="P:PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IStructuredObject.SubObjectList" />
        /// <include file="Description/help.xml" path="Devices/CANbus_V2/DeviceCANbusMaster/StructuredObject/SubObjectList/*" />
        ///
        public IODSubObjectList SubObjectList
        {
            get { return InternalSubObjectList; }
        }

        public IODObject ChangeObjectType(ObjectTypes Type)
        {
            // Between structured types only the type field changes. Other types need a new
            // SimpleObject that replaces this one in the dictionary.
            if ((Type == ObjectTypes.DEFSTRUCT) || (Type == ObjectTypes.RECORD) || (Type == ObjectTypes.ARRAY))
            {
                this.ObjectType = Type;
            }
            else
            {
                // The replacement is an UNSIGNED32 read-write entry with the same index, name,
                // owner and flags. Sub-entries are not carried over, a dictionary must be
                // attached, and callers must continue with the returned object.
                ISimpleObject so = new SimpleObject(_uiIndex, ParameterName, Type, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW, Owner);
                so.ObjFlags = ObjFlags;
                this.OD.ReplaceObject(this, so);
                return so;
            }
            return this;
        }

        public object Clone()
        {
            // MemberwiseClone would share the sorted list, so a new list is built from clones of
            // each sub-entry. Each clone is re-parented to the copy and keyed by the original
            // subindex, and the copy has no dictionary.
            StructuredObject obj = this.MemberwiseClone() as StructuredObject;
            obj._OD = null;

            if (this._liSubIndex != null)
            {
                obj._liSubIndex = new SortedList<uint, SimpleObject>();
                foreach (SimpleObject sobj in this._liSubIndex.Values)
                {
                    SimpleObject iobj = sobj.Clone() as SimpleObject;
                    iobj.Parent = obj;
                    obj._liSubIndex.Add((uint)sobj.SubIndex, iobj);
                }
            }
            return obj;
        }

        #endregion


        #region changed
        private void OnObjectChanged()
        {
            if (_OD != null)
                _OD.OnODObjectChanged(new ODObjectEventArgs(this));
        }
        #endregion
    }
}
