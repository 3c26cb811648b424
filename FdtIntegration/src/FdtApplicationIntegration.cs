/*
 * Backs the FDT container's database-record interfaces with the host application's object manager.
 * DTMCatalogRecord keeps the DTM catalog XML in FdtHelper and accepts every lock. ProjectRecord
 * rebuilds its DTM and topology tables in its constructor. It reads them either from the project
 * topology property on the top-level device object or, when that property is absent, by scanning
 * all device objects against the project's auxiliary file entries. Its load and save methods go
 * through GetDeviceObject, which caches one meta object in _metaObject. Save writes a modified
 * meta object back and always clears that cache, so later reads fetch fresh data. The tables
 * resolve DTM IDs to device objects through the integration instance and keep records in insertion
 * order.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.ActiveX;
using OEMFDTContainer.Runtime;
using System.Reflection;
using Microsoft.Win32;

namespace PELTELOR.ElreVia.FdtIntegration
{
    #region DTMCatalogRecord

    internal class DTMCatalogRecord : IDTMCatalogRecord
    {
        /// <summary>
        /// DTMCatalogRecord: the catalog has no per-object storage. Load and Save pass the XML
        /// through FdtHelper.DTMCatalog, and locking only remembers the user so data-changed events
        /// can name them.
        /// </summary>
        private DBRecordEvents _dbRecordEvents = new DBRecordEvents();
        private UserInformation _userInformation;

        #region IDTMCatalogRecord Member

        public String Load()
        {
            return FdtHelper.DTMCatalog;
        }

        public void Save(string xmlDTMCatalog)
        {
            FdtHelper.DTMCatalog = xmlDTMCatalog;
        }

        #endregion IDTMCatalogRecord Member

        #region IDBRecord Member

        public DBRecordEvents Events
        {
            get { return _dbRecordEvents; }
        }

        public bool IsLocked
        {
            // Never reports a lock, and Lock always succeeds, so concurrent callers are not kept
            // apart here.
            get { return false; }
        }

        public bool Lock(UserInformation userInformation, out UserInformation lockedByUser)
        {
            this._userInformation = userInformation;
            lockedByUser = null;
            return true;
        }

        public void TriggerDataChangedEvent(string changedData, string changeInfo)
        {
            _dbRecordEvents.OnDataChanged(this, _userInformation, changedData, changeInfo);
        }

        public void Unlock()
        {
            _userInformation = null;
        }

        #endregion IDBRecord Member

        public void Dispose()
        {
        }
    }

    #endregion DTMCatalogRecord

    #region ProjectRecord

    /// <summary>
    /// ProjectRecord: one FDT project bound to a top-level device object. Engineering data and
    /// custom attributes are stored on that object, and DTM and topology entries are built once at
    /// construction.
    /// </summary>
    internal class ProjectRecord : IProjectRecord
    {
        private String _stProjectName;
        private String _stProjectId;
        private int _nProjectHandle = 0;
        private Guid _topLevelObjectGuid;
        private DTMTable _dtmTable;
        private TopologyTable _topologyTable;
        private DBRecordEvents _dbRecordEvents = new DBRecordEvents();
        private UserInformation _userInformation;
        /// <summary>
        /// Meta object cached by GetDeviceObject: read-only or held for modification. Save clears
        /// it.
        /// </summary>
        private IMetaObject _metaObject;

        #region Constructor

        internal ProjectRecord(String stProjectName, String stProjectId, int nProjectHandle, Guid topLevelObjectGuid)
        {
            _stProjectName = stProjectName;
            _stProjectId = stProjectId;
            _nProjectHandle = nProjectHandle;
            _topLevelObjectGuid = topLevelObjectGuid;

            _dtmTable = new DTMTable(nProjectHandle);
            _topologyTable = new TopologyTable(nProjectHandle);

            // The top-level object's stub decides which of the two ways the tables are built.
            IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle,
                topLevelObjectGuid);
            // try read topology information from project data
            ProjectTopologyProperty prop = metaObjectStub.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY) as ProjectTopologyProperty;
            if (prop != null)
            {
                if (prop.ProjectTopologyDictionary == null)
                {
                    // A property without a dictionary is removed, and the tables stay empty.
                    FdtHelper.RemoveProjectTopologyProperty(topLevelObjectGuid, nProjectHandle);
                    return;
                }

                foreach (string recordID in prop.ProjectTopologyDictionary.Keys)
                {
                    // Compares the text before the first dot with the project ID. At the first key
                    // from another project, the property is removed and the constructor returns;
                    // entries added from earlier keys stay in the tables.
                    if (recordID.Substring(0, recordID.IndexOf(".")) != stProjectId)
                    {   // found topology record from another project, remove property
                        FdtHelper.RemoveProjectTopologyProperty(topLevelObjectGuid, nProjectHandle);
                        return;
                    }

                    try
                    {
                        // Topology records are saved as ProjectID.ParentID.DtmID
                        int indexOfFirstPoint = recordID.IndexOf(".") + 1;
                        int indexOfLastPoint = recordID.LastIndexOf(".") + 1;
                        string strDtmID = recordID.Substring(recordID.LastIndexOf(".") + 1);
                        // Example: "P.A.B" has its first dot at index 1 and its last at 3, so
                        // indexOfFirstPoint = 2, indexOfLastPoint = 4, strDtmID = "B" and
                        // strParentID = Substring(2, 1) = "A". Because A differs from B, B goes
                        // into both tables. A key whose parent equals its DTM ID goes into the
                        // topology table only.
                        string strParentID = recordID.Substring(indexOfFirstPoint, indexOfLastPoint - indexOfFirstPoint - 1);

                        if (strDtmID != strParentID)
                            // The Dtm-Record is not a project-topology Record
                            _dtmTable.Add(strDtmID);

                        _topologyTable.Add(strDtmID);
                    }
                    catch (Exception e)
                    {
                        // A malformed key only skips that entry; the loop continues.
                        System.Diagnostics.Debug.WriteLine(e.Message);
                    }
                }
            }
            else
            {
                // read topology information from Engineering data of DTM-devices
                Guid[] asObjects = SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle);
                // Fallback without the property: each device object's generated record name is
                // matched against the project's auxiliary file entries.
                String[] sasAuxEntries = SystemInstances.ObjectMgr.GetAuxiliaryFileEntries(nProjectHandle);

                foreach (Guid guid in asObjects)
                {
                    IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                    if ((mos != null) && typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                    {
                        String sName = String.Empty;

                        // Could be the devices IEC object if DTM instance is DTM-top-level device
                        // or could be the DTMObjectProperty if it is a subdevice 
                        DTMObjectProperty dtmProp = mos.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                        // #1 TopLevelDevice
                        if ((dtmProp == null) &&
                            (FdtHelper.GetTopLevelDeviceObjectGuid(nProjectHandle, guid) == topLevelObjectGuid))
                        {
                            // Top-level devices are named with their own object GUID as the last
                            // segment.
                            sName += FdtConstants.IDSTR_TOPOLOGYRECORD + topLevelObjectGuid.ToString() + "." + guid.ToString();
                        }
                        // #2 SubDevice (could be a non-DTM device)
                        else if (dtmProp != null && dtmProp.ProjectID == topLevelObjectGuid.ToString())
                        {
                            try
                            {
                                // add only if dtmID is not empty
                                _dtmTable.Add(dtmProp.DtmID);
                                // Subdevices whose DTMObjectProperty belongs to this project are
                                // named with their DTM ID.
                                sName += FdtConstants.IDSTR_TOPOLOGYRECORD + topLevelObjectGuid.ToString() + "." + dtmProp.DtmID;
                            }
                            catch { }
                        }

                        foreach (string auxEntryName in sasAuxEntries)
                        {
                            if (auxEntryName.Equals(sName))
                            {
                                // The warning is shown at most once per process, because the
                                // static flag is cleared here. The last segment of the matched
                                // name enters the topology table.
                                if (FdtHelper.WarnUserOfIncompatibleTopology)
                                {
                                    FdtHelper.WarnUserOfIncompatibleTopology = false;
                                    string warnung = string.Format(Strings.WarningUpgradingTopologyFormat, ComponentManager.Singleton.ActiveProfileName);
                                    SystemInstances.MessageService.Warning(warnung, "WarningUpgradingTopologyFormat");
                                }
                                _topologyTable.Add(sName.Substring(sName.LastIndexOf(".") + 1));
                            }
                        }
                    }
                }
            }
        }

        #endregion Constructor

        #region IProjectRecord Member

        public IDTMTable DTMTable
        {
            get { return _dtmTable; }
        }

        public void DeleteProjectRecord(string projectID)
        {
            // The handle is refreshed from FdtHelper before each data access, replacing the one
            // given to the constructor.
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            try
            {
                // Removals change the cached meta object and are written back only when Save runs,
                // for example through Unlock. If no device object is found, the resulting
                // exception is caught and logged.
                IDeviceObject devObj = GetDeviceObject(true);
                if (devObj.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_PROJECTATTRIBUTES))
                {
                    devObj.DeviceParameterSet.RemoveParameter(FdtConstants.PARAM_ID_PROJECTATTRIBUTES);
                }
                if (devObj.MetaObject.GetProperty(FdtConstants.GUID_PROJECT_DATA_PROPERTY) != null)
                {
                    devObj.MetaObject.RemoveProperty(FdtConstants.GUID_PROJECT_DATA_PROPERTY);
                }
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorDeletingFdtProjectData);
            }
        }

        public string LoadCustomAttributes(string projectID)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            try
            {
                IDeviceObject devObj = GetDeviceObject(false);
                if (devObj.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_PROJECTATTRIBUTES))
                {
                    // Returns the stored XML, or null when no attributes parameter exists or
                    // reading fails.
                    return devObj.DeviceParameterSet.GetParameter(FdtConstants.PARAM_ID_PROJECTATTRIBUTES).Value;
                }
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorLoadingFdtProjectData);
            }
            return null;
        }

        public byte[] LoadEngineeringData(string projectID)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            try
            {
                IDeviceObject devObj = GetDeviceObject(false);
                if (devObj.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_PROJECTENGINEERINGDATA))
                {
                    // A Base64 parameter takes precedence over the project data property. For
                    // example, "AQI=" decodes to the bytes 1 and 2. Null is returned when neither
                    // source exists or an error occurs.
                    String base64String = devObj.DeviceParameterSet.GetParameter(FdtConstants.PARAM_ID_PROJECTENGINEERINGDATA).Value;
                    return Convert.FromBase64String(base64String);
                }
                DTMProjectDataProperty prop = ((IObject)devObj).MetaObject.GetProperty(FdtConstants.GUID_PROJECT_DATA_PROPERTY) as DTMProjectDataProperty;
                if (prop != null)
                {
                    return prop.ProjectData;
                }
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorLoadingFdtProjectData);
            }
            return null;
        }

        public string ProjectID
        {
            get { return _stProjectId; }
        }

        public string ProjectName
        {
            get { return _stProjectName; }
        }

        public void SaveCustomAttributes(string projectID, string xmlCustomAttributes)
        {
                // Returns early when nothing changed, including both values being null. The load
                // leaves a read-only meta object in the cache; GetDeviceObject(true) then replaces
                // it with one held for modification.
                string test = ((IProjectRecord)this).LoadCustomAttributes(projectID);
            if (test == xmlCustomAttributes)
            {
                return;
            }
            try
            {
                IDeviceObject devObj = GetDeviceObject(true);
                if (!String.IsNullOrEmpty(xmlCustomAttributes))
                {
                    if (!devObj.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_PROJECTATTRIBUTES))
                    {
                        // The parameter is created as a string and excluded from download when it
                        // supports IParameter5. A null or empty value removes it instead.
                        IParameter5 param = devObj.DeviceParameterSet.AddParameter(FdtConstants.PARAM_ID_PROJECTATTRIBUTES,
                            FdtConstants.PARAM_NAME_PROJECTATTRIBUTES,
                            PELTELOR.ElreVia.DeviceObject.AccessRight.ReadWrite,
                            PELTELOR.ElreVia.DeviceObject.AccessRight.None, PELTELOR.ElreVia.DeviceObject.ChannelType.None, "std:STRING")
                            as IParameter5;
                        if (param != null)
                            param.SetDownload(false);
                    }
                    devObj.DeviceParameterSet.GetParameter(FdtConstants.PARAM_ID_PROJECTATTRIBUTES).Value = xmlCustomAttributes;
                }
                else
                {
                    devObj.DeviceParameterSet.RemoveParameter(FdtConstants.PARAM_ID_PROJECTATTRIBUTES);
                }
                // Writes the change back at once and clears the cache.
                Save();
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorSavingFdtProjectData);
            }
        }

        public void SaveEngineeringData(string projectID, byte[] projectData)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            IDeviceObject devObj = GetDeviceObject(false);
            // The comparison runs only when the project data property already exists. Otherwise
            // the data is written unconditionally.
            if (devObj != null && devObj.MetaObject != null && devObj.MetaObject.GetProperty(FdtConstants.GUID_PROJECT_DATA_PROPERTY) != null)
            {
                byte[] curData = ((IProjectRecord)this).LoadEngineeringData(projectID);
                if(FdtHelper.ArrayEquals(curData, projectData))
                {
                    return;
                }
            }


            try
            {
                devObj = GetDeviceObject(true);
                if (projectData != null && devObj != null && devObj.MetaObject != null)
                {
                    // New data goes into a DTMProjectDataProperty. Removing the Base64 parameter
                    // afterwards makes later loads read the property. With null projectData, no
                    // property is added, but the parameter is still removed and Save still runs.
                    DTMProjectDataProperty prop = new DTMProjectDataProperty(projectData);
                    if (prop != null)
                    {
                        devObj.MetaObject.AddProperty(prop);
                    }
                }
                if (devObj.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_PROJECTENGINEERINGDATA))
                {
                    devObj.DeviceParameterSet.RemoveParameter(FdtConstants.PARAM_ID_PROJECTENGINEERINGDATA);
                }
                Save();
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorSavingFdtProjectData);
            }
        }

        public ITopologyTable TopologyTable
        {
            get { return _topologyTable; }
        }

        #endregion IProjectRecord Member

        #region IDBRecord Member

        public DBRecordEvents Events
        {
            get { return _dbRecordEvents; }
        }

        public bool IsLocked
        {
            // True only while the cached meta object is held for modification, which lasts from a
            // modifying GetDeviceObject until Save.
            get { return (_metaObject != null && _metaObject.IsToModify); }
        }

        public bool Lock(UserInformation userInformation, out UserInformation lockedByUser)
        {
            this._userInformation = userInformation;
            lockedByUser = null;
            return true;
        }

        public void TriggerDataChangedEvent(string changedData, string changeInfo)
        {
            _dbRecordEvents.OnDataChanged(this, _userInformation, changedData, changeInfo);
        }

        public void Unlock()
        {
            // Unlock writes pending changes before forgetting the user.
            Save();
            _userInformation = null;
        }

        private void Save()
        {
            if (_metaObject != null && _metaObject.IsToModify)
            {
                IEditor editor = null;
                // The editor open on the same object, if any, is passed to SetObject; otherwise
                // null is passed.
                IEditor[] foundEditors = SystemInstances.Engine.EditorManager.GetEditors();
                foreach (IEditor openedEditor in foundEditors)
                {
                    if (openedEditor.ObjectGuid == _metaObject.ObjectGuid)
                    {
                        editor = openedEditor;
                        break;
                    }
                }
                SystemInstances.ObjectMgr.SetObject(_metaObject, true, editor);
            }
            // Cleared even when nothing was written, so the next access fetches the object again.
            _metaObject = null;
        }

        #endregion IDBRecord Member

        public void Dispose()
        {
        }

        #region GetDeviceObject

        private IDeviceObject GetDeviceObject(bool bToModify)
        {
            IMetaObject mo = null;
            // For modification, only a cached object that is already held for modification is
            // reused; failure to obtain one yields null. For reading, any cached object is reused,
            // including a modifiable one with unsaved changes.
            if (bToModify)
            {
                if (_metaObject != null && _metaObject.IsToModify)
                {
                    mo = _metaObject;
                }
                else
                {
                    try
                    {
                        _metaObject = SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, _topLevelObjectGuid);
                        mo = _metaObject;
                    }
                    catch
                    {
                        mo = null;
                    }
                }
            }
            else
            {
                if (_metaObject != null)
                {
                    mo = _metaObject;
                }
                else
                {
                    _metaObject = SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _topLevelObjectGuid);
                    mo = _metaObject;
                }
            }
            if (mo != null)
                return mo.Object as IDeviceObject;
            return null;
        }

        #endregion GetDeviceObject
    }

    #endregion ProjectRecord

    #region Tables
    /// <summary>
    /// Shared list logic for the DTM and topology tables. Records are appended in order, duplicates
    /// are allowed, and lookups compare the ID returned by GetId.
    /// </summary>
    internal abstract class AbstractTable<T>
    {
        private int _nProjectHandle;
        private List<T> _records = new List<T>();

        internal AbstractTable(int nProjectHandle)
        {
            _nProjectHandle = nProjectHandle;
        }

        protected abstract T CreateT(String id, int nProjectHandle, Guid objectGuid);

        protected abstract String GetId(T obj);
        
        public T Add(string id)
        {
            // Records are created only for IDs that resolve to a device object. Otherwise nothing
            // is added and default(T) (null for these interfaces) is returned.
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            IMetaObjectStub devMos = GetDeviceMetaObjectStub(id);
            if (devMos != null)
            {
                T record = CreateT(id, devMos.ProjectHandle, devMos.ObjectGuid);
                _records.Add(record);
                return record;
            }
            return default(T);
        }

        public int Count()
        {
            return _records.Count;
        }

        public void Remove(String id)
        {
            // Walking backwards keeps indexes valid during RemoveAt, so every record with the ID
            // is removed.
            for (int i = _records.Count - 1; i >= 0; i--)
            {
                if (GetId(_records[i]) == id)
                    _records.RemoveAt(i);
            }
        }

        public T this[int index]
        {
            get
            {
                return _records[index];
            }
        }

        public T this[String id]
        {
            get
            {
                // Returns the first record with a matching ID, or default(T) when none matches.
                foreach (T dtmRecord in _records)
                {
                    if (GetId(dtmRecord) == id)
                        return dtmRecord;
                }
                return default(T);
            }
        }

        private IMetaObjectStub GetDeviceMetaObjectStub(String dtmID)
        {
            FdtIntegration fdtIntegration = (FdtIntegration)
                ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtIntegration).FullName);
            // The DTM ID is mapped to a device object GUID by the integration system instance.
            // Guid.Empty means no device, so null is returned.
            Guid deviceObjectGuid = fdtIntegration.GetDeviceObjectGuid(dtmID);
            if (deviceObjectGuid != Guid.Empty)
            {
                return SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, deviceObjectGuid);
            }
            return null;
        }
    }

    /// <summary>
    /// DTM records, keyed by DTMID.
    /// </summary>
    internal class DTMTable : AbstractTable<IDTMRecord>, IDTMTable
    {
        internal DTMTable(Int32 nProjectHandle)
            : base(nProjectHandle)
        { }

        protected override IDTMRecord CreateT(string id, int nProjectHandle, Guid objectGuid)
        {
            return new DTMRecord(id, nProjectHandle, objectGuid);
        }

        protected override string GetId(IDTMRecord obj)
        {
            return obj.DTMID;
        }

        public void RemoveDTM(string dtmID)
        {
            Remove(dtmID);
        }
    }

    /// <summary>
    /// Topology records, keyed by NodeID.
    /// </summary>
    internal class TopologyTable : AbstractTable<ITopologyRecord>, ITopologyTable
    {
        internal TopologyTable(Int32 nProjectHandle)
            : base(nProjectHandle)
        { }

        protected override ITopologyRecord CreateT(string id, int nProjectHandle, Guid objectGuid)
        {
            return new ProjectTopologyRecord(id, nProjectHandle, objectGuid);
        }

        protected override string GetId(ITopologyRecord obj)
        {
            return obj.NodeID;
        }

    }

    #endregion Tables
}
