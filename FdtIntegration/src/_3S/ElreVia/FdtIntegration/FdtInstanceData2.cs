using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;

namespace PELTELOR.ElreVia.FdtIntegration
{
	[StorageVersion("3.5.7.0")]
	[TypeGuid("{93C074B3-AAA6-46BE-B87C-DCF97F9F4837}")]
	public class FdtInstanceData2 : GenericObject2, IDTMInstanceData, IDBRecord2
	{
		/// <summary>
		/// Not serialized. Set by adding or removing a record, or copied up from a changed record
		/// when IsSaveNeeded is read.
		/// </summary>
		private bool _bIsSaveNeeded = false;
		/// <summary>
		/// _descriptors, _keys and _bytes are parallel: index i of each describes the same record.
		/// They are the serialized form of _instanceRecords.
		/// </summary>
		[StorageDefaultValue(null)]
		[StorageVersion("3.5.7.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		[DefaultSerialization("DtmInstanceDataRecordDescription")]
		private string[] _descriptors = null;

		[StorageVersion("3.5.7.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		[DefaultSerialization("DtmInstanceDataRecordKey")]
		[StorageDefaultValue(null)]
		private string[] _keys = null;

		[StorageVersion("3.5.7.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		[DefaultSerialization("DtmInstanceDataRecordData")]
		[StorageDefaultValue(null)]
		private byte[][] _bytes = null;

        /// <summary>
        /// The run-time copy of the records, not serialized itself. It is filled from the arrays
        /// only by UpdateInstanceRecordsAfterLoading and written back only by
        /// UpdateInstanceRecordsPriorToSaving.
        /// </summary>
        private IList<FdtInstanceDataRecord2> _instanceRecords = new List<FdtInstanceDataRecord2>();

        bool _bIsLocked = false;
        UserInformation _userInformation;

		[StorageVersion("3.5.7.0")]
		[DefaultDuplication(DuplicationMethod.Clone)]
		[DefaultSerialization("DtmInstanceDataFormatID")]
		[StorageDefaultValue("")]
        private string _stFormatId = string.Empty;

        DBRecordEvents2 _dbRecordEvents = new DBRecordEvents2();

        /// <summary>
        /// Updates PriorToSaving, the object is prepared for serialization
        /// </summary>
        internal void UpdateInstanceRecordsPriorToSaving()
        {
            // Rebuilds the three arrays from the list in the same order and count. With no records
            // all three become null rather than empty, matching their storage default.
            if (_instanceRecords != null && _instanceRecords.Count > 0)
            {
                _keys = new string[_instanceRecords.Count];
                _descriptors = new string[_instanceRecords.Count];
                _bytes = new byte[_instanceRecords.Count][];
                for (int i = 0; i < _instanceRecords.Count; i++)
                {
                    _keys[i] = _instanceRecords[i].Key;
                    _descriptors[i] = _instanceRecords[i].Descriptor;
                    _bytes[i] = _instanceRecords[i].ReadData();
                }
            }
            else
            {
                _keys = null;
                _descriptors = null;
                _bytes = null;
            }
        }

        /// <summary>
        /// Updates the instance records after the data have been loaded
        /// </summary>
        /// <param name="nProjectHandle"></param>
        /// <param name="objectGuid"></param>
        internal void UpdateInstanceRecordsAfterLoading(int nProjectHandle, Guid objectGuid)
        {
            // The arrays are read from the InstanceData of the object's stored FdtObjectProperty2,
            // not from this instance's own fields.
            if (APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
            {
                IMetaObjectStub metaObjectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                FdtObjectProperty2 objectProperty = metaObjectStub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY_2) as FdtObjectProperty2;
                // Only fills an empty list, so a second call after loading does not duplicate
                // records. All three arrays must be present. The loop runs over the length of
                // _descriptors and expects _keys and _bytes to be at least as long.
                if (_instanceRecords.Count == 0 && objectProperty != null && objectProperty.InstanceData != null && objectProperty.InstanceData._descriptors != null
                    && objectProperty.InstanceData._keys != null && objectProperty.InstanceData._bytes != null)
                {
                    for (int n = 0; n < objectProperty.InstanceData._descriptors.Length; n++)
                    {
                        FdtInstanceDataRecord2 record = new FdtInstanceDataRecord2(objectProperty.InstanceData._keys[n], objectProperty.InstanceData._descriptors[n], objectProperty.InstanceData._bytes[n]);
                        _instanceRecords.Add(record);
                    }       
                }
            }
        }
		
        /// <summary>
        /// Returns whether or not a SaveNeeded is pending.
        /// </summary>
        public bool IsSaveNeeded
        {
            get
            {
                // The flag is sticky. Once any record reports a change it stays set here until
                // cleared through the setter.
                if (_bIsSaveNeeded)
                {
                    return true;
                }
                if (_instanceRecords != null)
                {
                    foreach (FdtInstanceDataRecord2 record in _instanceRecords)
                    {
                        if (record.IsSaveNeeded)
                        {
                            _bIsSaveNeeded = true;
                            return true;
                        }
                    }
                }
	            return false;
            }
            set
            {
                // Setting false also clears every record, so after a save no record still reports
                // a change.
                _bIsSaveNeeded = value;
                if (_instanceRecords != null)
                {
                    foreach (FdtInstanceDataRecord2 record in _instanceRecords)
                    {
                        record.IsSaveNeeded = value;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a record and assigns the key.
        /// </summary>
        /// <param name="stKey">key of the record</param>
        /// <returns>the added instance data element</returns>
        public IDTMInstanceDataRecord AddRecord(string stKey)
        {
	        FdtInstanceDataRecord2 record = null;
	        // A null or empty key adds nothing and returns null, so callers must check the result.
	        // Duplicate keys are not rejected.
	        if (!string.IsNullOrEmpty(stKey))
	        {
                _bIsSaveNeeded = true;
		        record = new FdtInstanceDataRecord2(stKey);
		        _instanceRecords.Add(record);
	        }

	        return record;
        }

        /// <summary>
        /// Returns the number of cached records
        /// </summary>
        /// <returns>the number of cached records</returns>
        public int Count()
        {
	        if (_instanceRecords != null)
	        {
		        return _instanceRecords.Count;
	        }
	        else
	        {
		        return 0;
	        }
        }

        /// <summary>
        /// Gets or sets the format id
        /// </summary>
        public Guid FormatId
        {
            get
            {
                Guid gdTemp;
                // An empty or malformed stored id reads back as Guid.Empty rather than throwing.
                if (Guid.TryParse(_stFormatId, out gdTemp))
                {
                    return gdTemp;
                }
                else
                {
                    return Guid.Empty;
                }
            }
            set
            {
                // Stored as text in the default "D" format: 32 hex digits in groups of 8-4-4-4-12.
                _stFormatId = value.ToString();
            }
        }

        /// <summary>
        /// removes a specified record. If the record does not exist do nothing
        /// </summary>
        /// <param name="stKey">key of the object we want to remove</param>
        public void RemoveRecord(string stKey)
        {
            // Removes only the first record with this key, using ordinal string comparison. An
            // unknown key leaves the save flag unchanged.
            for (int n = 0; n < _instanceRecords.Count; n++)
            {
                if (_instanceRecords[n].Key == stKey)
                {
                    _bIsSaveNeeded = true;
	                _instanceRecords.RemoveAt(n);
	                return;
                }
            }
        }

        /// <summary>
        /// returns the record at the passed index
        /// </summary>
        public IDTMInstanceDataRecord this[int nIndex]
        {
	        // Throws ArgumentOutOfRangeException for an index outside 0 to Count() - 1.
	        get
	        {
		        return _instanceRecords[nIndex];
	        }
        }

        /// <summary>
        /// returns the record referenced by the key
        /// </summary>
        public IDTMInstanceDataRecord this[string stKey]
        {
            get
            {
                // Returns the first record with a matching key, or null when none matches.
                for (int n = 0; n < _instanceRecords.Count; n++)
                {
                    if (_instanceRecords[n].Key == stKey)
                    {
                        return _instanceRecords[n];

                    }
                }
                return null;
            }
        }

        public DBRecordEvents2 Events
        {
            get { return _dbRecordEvents; }
        }

        /// <summary>
        /// Returns a value indicating whether this record is locked.
        /// </summary>
        public bool IsLocked
        {
            get { return _bIsLocked; }
        }

        /// <summary>
        /// Locks the record as current user, so that no other user may edit the record
        /// </summary>
        /// <param name="userInformation"> Information about current user </param>
        /// <param name="lockedByUser"> Always null </param>
        /// <returns> True if the record has been locked successfully </returns>
        public bool Lock(UserInformation userInformation, out UserInformation lockedByUser)
        {
            // Always succeeds, whether or not the record is already locked. The user stored here
            // is reported by later DataChanged events.
            _bIsLocked = true;
            lockedByUser = null;
            _userInformation = userInformation;
            return true;
        }

        /// <summary>
        /// Triggers the DataChanged-Event
        /// </summary>
        /// <param name="changedData"> Describes the data which changed </param>
        /// <param name="changeInfo"> Some information about the data change </param>
        public void TriggerDataChangedEvent(string changedData, string changeInfo)
        {
            // The sender is this object. The user is the one from the last Lock call, or null if
            // Lock was never called.
            _dbRecordEvents.OnDataChanged(this, _userInformation, changedData, changeInfo);
        }

        /// <summary>
        /// Unlocks the record so that other users may edit it
        /// </summary>
        public void Unlock()
        {
            // Keeps _userInformation, so later events still name the last locking user.
            _bIsLocked = false;
        }
	}

    /// <summary>
    /// Holds DTM specific service data. e. g. last state of neighborhood scan.
    /// </summary>
    public class FdtInstanceDataRecord2 : IDTMInstanceDataRecord
    {
        /// <summary>
        /// Only changed through the setter. WriteData and the Descriptor setter leave it unchanged.
        /// </summary>
        bool _bIsSaveNeeded = false;

        public bool IsSaveNeeded
        {
            get { return _bIsSaveNeeded; }
            set { _bIsSaveNeeded = value; }
        }

        string _stDescriptor = string.Empty;
        string _stKey = string.Empty;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="stKey">key, identifying the instance data record</param>
        public FdtInstanceDataRecord2(string stKey)
        {
            // The descriptor starts empty and the data stays null until WriteData is called.
            _stKey = stKey;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="stKey">key, identifying the instance data record</param>
        /// <param name="stDescriptor">descriptor of the record</param>
        /// <param name="byData">the record as a byte array</param>
        public FdtInstanceDataRecord2(string stKey, string stDescriptor, byte[] byData)
        {
            _stKey = stKey;
            _stDescriptor = stDescriptor;
            _byData = byData;
        }

        byte[] _byData;

        /// <summary>
        /// descriptor of the record.
        /// UserInterface only information
        /// </summary>
        public string Descriptor
        {
            get
            {
                return _stDescriptor;
            }
            set
            {
                _stDescriptor = value;
            }
        }

        /// <summary>
        /// key of the record. set in the constructor
        /// </summary>
        public string Key
        {
            get
            {
                return _stKey;
            }
        }

        /// <summary>
        /// reads the data of the specified record
        /// </summary>
        /// <returns>the data as a byte array</returns>
        public byte[] ReadData()
        {
            return _byData;
        }

        /// <summary>
        /// writes the data of the specified record
        /// </summary>
        /// <param name="data">the data as a byte array</param>
        public void WriteData(byte[] data)
        {
            _byData = data;
        }

        /// <summary>
        /// if the passed object is a string and if the string matches the key of this
        /// return true else return false
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A record equals only a string holding the same key (ordinal comparison). Another
            // record is never equal, even with the same key.
            if (obj is string && (string)obj == _stKey)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// returns the hashcode of the record.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Throws NullReferenceException for a record created with a null key.
            return _stKey.GetHashCode();
        }

    }
}
