/*
 * Loads and saves a device's DTM custom attributes, DTM data and engineering data on the device
 * object kept by the object manager, and caches the fetched meta object in _metaObject between
 * calls. Reads go through GetDeviceObject(false), which reuses the cache or fetches a read copy.
 * Writes go through GetDeviceObject(true), which uses the editor's device object when a connector
 * editor has the object open and otherwise checks the object out for modification. Save writes a
 * checked-out copy back and clears the cache. Subclasses supply the parameter ids and names and
 * the engineering-data property type.
 */
using System;
using OEMFDTContainer.Runtime.Callbacks;
using PELTELOR.ElreVia.Core.Objects;
using OEMFDTContainer.Runtime;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using System.Diagnostics;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// This class implements the general functionality of the Dtm Record.
    /// </summary>
    internal abstract class AbstractRecord
    {
        /// <summary>
        /// Returned by Events and raised by TriggerDataChangedEvent with the user stored by Lock.
        /// </summary>
        private DBRecordEvents _dbRecordEvents = new DBRecordEvents();

        /// <summary>
        /// Returned unchanged by both DTMID and NodeID.
        /// </summary>
        private string _stId;       //Id of the device object
        /// <summary>
        /// Most load and save methods overwrite this with FdtHelper.GetFdtProjectHandle() before
        /// they use it.
        /// </summary>
        private int _nProjectHandle;
        private Guid _objectGuid;   //Guid of the device object
        /// <summary>
        /// Cached meta object set by GetDeviceObject, which may be a read copy or a modifiable
        /// copy; Save clears it, and IsLocked reports its IsToModify flag.
        /// </summary>
        private IMetaObject _metaObject;
        /// <summary>
        /// Set by Lock, passed along with every data-changed event, and cleared by Unlock.
        /// </summary>
        private UserInformation _userInformation;
        #region Abstract

        /// <summary>
        /// Subclass-specific parameter names and ids used for the custom-attribute and DTM-data
        /// parameters in the device parameter set.
        /// </summary>
        protected abstract string CustomAttributesString { get; }
        protected abstract string DTMDataString { get; }
        protected abstract string EngineeringDataString { get; }
        protected abstract long CustomAttributesId { get; }
        protected abstract long DTMDataId { get; }
        protected abstract long EngineeringDataId { get; }
        /// <summary>
        /// Builds the property stored under ObjectPropertyTypeGuid; commDtmGuid and stProjectID
        /// come from the existing DTMObjectProperty when one is present.
        /// </summary>
        protected abstract IObjectProperty CreateObjectProperty(string stId, byte[] engineeringData, string stProgID, Guid commDtmGuid, string stProjectID);
        protected abstract Guid ObjectPropertyTypeGuid { get; }

        #endregion

        #region "Constructor"

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="stId">Id of the device object</param>
		/// <param name="nProjectHandle">The project handle</param>
		/// <param name="objectGuid">Guid of the device object</param>
        internal AbstractRecord(string stId, int nProjectHandle, Guid objectGuid)
		{
            _stId = stId;
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
		}

        #endregion

        #region "Public interface"

        #region IAbstractRecord Members

        public string DTMID
        {
            get { return _stId; }
        }

        public string NodeID
        {
            get { return _stId; }
        }

        /// <summary>
        /// Reads through the read path and returns the custom-attribute parameter's Value, or an
        /// empty string when the parameter is absent; dtmID is not consulted.
        /// </summary>
        public string LoadCustomAttributes(string dtmID)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            bool bNeedToSave;
            IDeviceObject deviceObject = GetDeviceObject(false, out bNeedToSave);
            System.Diagnostics.Debug.Assert(deviceObject != null);
            // Checking Contains first avoids calling GetParameter for an id that is not there.
            if (deviceObject.DeviceParameterSet.Contains(this.CustomAttributesId))
            {
                return (deviceObject.DeviceParameterSet.GetParameter(this.CustomAttributesId) as IDataElement).Value;
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns null when neither storage holds data, or when any step throws; the exception is
        /// logged rather than propagated.
        /// </summary>
        public byte[] LoadDTMData(string dtmID)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            try
            {
                bool bNeedToSave;
                IDeviceObject deviceObject = GetDeviceObject(false, out bNeedToSave);
                // The Base64 parameter takes precedence over the DTM data property, so a device
                // that still has the parameter is decoded from it even when a property exists.
                if (deviceObject.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_DTMDATA)) //Old version of storage
                {
                    String stConfigData = (deviceObject.DeviceParameterSet.GetParameter(FdtConstants.PARAM_ID_DTMDATA) as IDataElement).Value;
                    return Convert.FromBase64String(stConfigData);
                }
                else
                {
                    DTMDataProperty dtmPropertyData = deviceObject.MetaObject.GetProperty(FdtConstants.GUID_DTM_DATA_PROPERTY)
                        as DTMDataProperty;
                    if (dtmPropertyData != null)
                    {
                        return dtmPropertyData.DtmData;
                    }
                }
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Exception, ToString(), Strings.ErrorLoadingDtmData);
            }
            return null;
        }

        /// <summary>
        /// Reads through a meta object stub instead of a checked-out object, so no cached state is
        /// touched; returns null when the object is missing or its property does not implement
        /// IEngineeringDataObjectProperty.
        /// </summary>
        public byte[] LoadEngineeringData(string dtmID)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            if (SystemInstances.ObjectMgr.ExistsObject(_nProjectHandle, _objectGuid))
            {
                IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, _objectGuid);
                System.Diagnostics.Debug.Assert(metaObjectStub != null);

                IEngineeringDataObjectProperty engDataProp = metaObjectStub.GetProperty(ObjectPropertyTypeGuid) as IEngineeringDataObjectProperty;
                if (engDataProp == null)
                {
                    return null;
                }
                return engDataProp.EngineeringData;
            }
            return null;
        }

        /// <summary>
        /// Compares the new value with the stored one first, so unchanged attributes never cause a
        /// check-out or a save.
        /// </summary>
        public void SaveCustomAttributes(string dtmID, string xmlCustomAttributes)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            if (LoadCustomAttributes(dtmID) == xmlCustomAttributes)
            {
                //Nothing changed 
                return;
            }
            bool bNeedToSave = true;
            // When a connector editor has the object open, bNeedToSave comes back false and the
            // change goes into the editor's device object instead of a checked-out copy.
            IDeviceObject deviceObject = GetDeviceObject(true, out bNeedToSave);
            System.Diagnostics.Debug.Assert(deviceObject != null);
            if (deviceObject == null)
                return;

            // Null or empty attributes remove the parameter; otherwise the parameter is created on
            // demand and then assigned.
            if (!String.IsNullOrEmpty(xmlCustomAttributes))
            {
                if (!deviceObject.DeviceParameterSet.Contains(this.CustomAttributesId))
                {
                    // The new parameter is a read/write string with download turned off via
                    // IParameter5.
                    var dataElement = deviceObject.DeviceParameterSet.AddParameter(this.CustomAttributesId, this.CustomAttributesString,
                        AccessRight.ReadWrite, AccessRight.None, ChannelType.None, "std:STRING") as IParameter5;
                    if (dataElement != null)
                        dataElement.SetDownload(false);
                }
                (deviceObject.DeviceParameterSet.GetParameter(this.CustomAttributesId) as IDataElement).Value = xmlCustomAttributes;
            }
            else
            {
                deviceObject.DeviceParameterSet.RemoveParameter(this.CustomAttributesId);
            }

            // The object is written back only when it was checked out here and not taken from an
            // open editor.
            if (bNeedToSave)
                Save();
        }

        /// <summary>
        /// Skips the save only when the DTM data property exists and equals configData. For
        /// example, data held only in the Base64 parameter leaves the property null, so the save
        /// goes ahead, writes the property and drops the parameter.
        /// </summary>
        public void SaveDTMData(string dtmID, byte[] configData)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            bool bNeedToSave = false;
            IDeviceObject deviceObject = GetDeviceObject(false, out bNeedToSave);
            if (deviceObject != null
                && deviceObject.MetaObject.GetProperty(FdtConstants.GUID_DTM_DATA_PROPERTY) != null
                && FdtHelper.ArrayEquals(LoadDTMData(dtmID), configData))
            {
                //Nothing changed 
                return;
            }
            try
            {
                bNeedToSave = true;
                deviceObject = GetDeviceObject(true, out bNeedToSave);
                // Null configData adds no property, but the legacy parameter below is still
                // removed.
                if (configData != null && deviceObject != null && deviceObject.MetaObject != null)
                {
                    DTMDataProperty dtmData = new DTMDataProperty(configData);

                    if (dtmData != null)
                    {
                        deviceObject.MetaObject.AddProperty(dtmData);
                    }
                }
                // This removal is needed because LoadDTMData prefers the parameter, and would
                // otherwise keep returning the old bytes.
                if (deviceObject.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_DTMDATA))   //Cleaning up old storage
                {
                    deviceObject.DeviceParameterSet.RemoveParameter(FdtConstants.PARAM_ID_DTMDATA);
                }
                if (bNeedToSave)
                    Save();
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Exception, ToString(), Strings.ErrorSavingDtmData);
            }
        }

        /// <summary>
        /// Does nothing when the object no longer exists or the bytes equal what
        /// LoadEngineeringData returns; null data removes the engineering property.
        /// </summary>
        public void SaveEngineeringData(string dtmID, byte[] engineeringData)
        {
            if (!SystemInstances.ObjectMgr.ExistsObject(_nProjectHandle, _objectGuid))
            {
                return;
            }
            if (FdtHelper.ArrayEquals(LoadEngineeringData(dtmID), engineeringData))
            {
                return;
            }
            bool bNeedToSave = true;
            IDeviceObject deviceObject = GetDeviceObject(true, out bNeedToSave);
            System.Diagnostics.Debug.Assert(deviceObject != null);
            if (engineeringData != null)
            {
                if (deviceObject != null && deviceObject.MetaObject != null)
                {
                    Guid guidParent = Guid.Empty;
                    String stProjectId = String.Empty;
                    // Carries ParentDtmGuid and ProjectID over from an existing DTMObjectProperty;
                    // without one they default to Guid.Empty and an empty string.
                    DTMObjectProperty dtmObjData = deviceObject.MetaObject.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                    if (dtmObjData != null)
                    {
                        guidParent = dtmObjData.ParentDtmGuid;
                        stProjectId = dtmObjData.ProjectID;
                    }
                    // The ProgID is taken from the device's "dtmProgID" attribute.
                    deviceObject.MetaObject.AddProperty(CreateObjectProperty(dtmID, engineeringData, deviceObject.Attributes["dtmProgID"], guidParent, stProjectId));
                }
            }
            else if (deviceObject != null)
            {
                deviceObject.MetaObject.RemoveProperty(this.ObjectPropertyTypeGuid);
            }

            if (bNeedToSave)
                Save();
        }


        public DBRecordEvents Events
        {
            get { return _dbRecordEvents; }
        }

        /// <summary>
        /// True only while a modifiable meta object is cached, that is, between a save-path
        /// check-out and Save.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                if (_metaObject == null) return false;
                return _metaObject.IsToModify;
            }
        }

        /// <summary>
        /// Always succeeds with no competing user; it only remembers who locked the record.
        /// </summary>
        public bool Lock(UserInformation userInformation, out UserInformation lockedByUser)
        {
            _userInformation = userInformation;
            lockedByUser = null;
            return true;
        }

        public void TriggerDataChangedEvent(string changedData, string changeInfo)
        {
            _dbRecordEvents.OnDataChanged(this, _userInformation, changedData, changeInfo);
        }

        /// <summary>
        /// Flushes any pending check-out before it forgets the user.
        /// </summary>
        public void Unlock()
        {
            Save();
            _userInformation = null;
        }

        private void Save()
        {
            // A read copy is never written back, but the cache is cleared in every case so that
            // the next access fetches a fresh object.
            if (_metaObject != null && _metaObject.IsToModify)
                SystemInstances.ObjectMgr.SetObject(_metaObject, true, this);
            _metaObject = null;
        }


        #endregion

        #endregion

        #region "Private functions"

        /// <summary>
        /// Gets the IDeviceObject from the dtm device object.
		/// </summary>
        /// <returns>The associated IDeviceObject</returns>
        private IDeviceObject GetDeviceObject(bool bToModify, out bool bNeedToSave)
        {
            IMetaObject mDtmObject = null;
            bNeedToSave = true;
            // With bToModify true, an already checked-out copy is reused; otherwise the open
            // editors are searched before the object is checked out.
            if (bToModify)
            {
                if (_metaObject != null && _metaObject.IsToModify)
                {
                    mDtmObject = _metaObject;
                }
                else
                    try
                    {
                        //We need to check if the device is currently opened in IDE, because then the check-out would block the user from
                        //saving if he demands a check-out. (For example after restart of the IDE)
                        bool bFound = false;
                        IConnectorEditorFrame editor = null;
                        // Only an editor that both matches _objectGuid and is an
                        // IConnectorEditorFrame counts; other editors on the same object are
                        // skipped.
                        IEditor[] editors = SystemInstances.Engine.EditorManager.GetEditors();
                        foreach (IEditor iEditor in editors)
                        {
                            if (iEditor.ObjectGuid == _objectGuid)
                            {
                                editor = iEditor as IConnectorEditorFrame;
                                if (editor != null)
                                {
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                        if (!bFound)
                        {
                            _metaObject = SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, _objectGuid);
                            mDtmObject = _metaObject;
                        }
                        else
                        {
                            // The editor owns this device object, so the caller must not call
                            // Save, and the cache is left unchanged.
                            bNeedToSave = false;
                            return editor.GetAssociatedDeviceObject(true);
                        }
                    }
                    catch
                    {
                        // Any failure during the lookup or the check-out makes the method return
                        // null.
                        mDtmObject = null;
                    }
            }
            else
            {
                // The read path reuses whatever is cached, including a modifiable copy, so reads
                // after a write see the unsaved changes.
                if (_metaObject != null)
                {
                    mDtmObject = _metaObject;
                }
                else
                {
                    _metaObject = SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid);
                    mDtmObject = _metaObject;
                }
            }
            // Returns null when there is no meta object or its Object is not an IDeviceObject.
            return (mDtmObject != null) ? mDtmObject.Object as IDeviceObject : null;
        }

        #endregion
    }
}
