using System;
using System.IO;
using OEMFDTContainer.Runtime.Callbacks;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using OEMFDTContainer.Runtime;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// This class implements the functionality of the project topology level
    /// </summary>
    internal class ProjectTopologyRecord : ITopologyRecord
    {

        #region Private Attributes

        private bool _bIsLocked;
        private int _nProjectHandle;
        private Guid _objectGuid;

        private DBRecordEvents _dbRecordEvents = new DBRecordEvents();
        private String _stId = String.Empty;    //id of the blockobject

        private UserInformation _userInformation;

        #endregion

        #region "Constructor"

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="stId">Id of the blockobject that is associated with the DeviceObject</param>
		/// <param name="nProjectHandle">The project handle</param>
		/// <param name="objectGuid">Guid of the device object</param>
        internal ProjectTopologyRecord(string stId, int nProjectHandle, Guid objectGuid)
		{
            _stId = stId;
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
		}

        #endregion

        #region "Public interface"
        #region ITopologyRecord Members

        public string LoadCustomAttributes(string nodeID)
        {
            //Custom attributes  are not currently used
            return String.Empty;
        }

        /// <summary>
        /// Checks the old auxiliary-file format first. On a hit, the data is moved into the project
        /// property and returned from that copy.
        /// </summary>
        public byte[] LoadEngineeringData(string nodeID)
        {
            //For backward compatibility: Load from auxiliary file into the dictionary
            byte[] engineeringData = null;
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            try
            {
                string stProjectId = FdtHelper.GetProjectIDFromMetaObject(_nProjectHandle, _objectGuid);

                String stAuxiliaryTopologyRecordEntry = FdtConstants.IDSTR_TOPOLOGYRECORD + stProjectId + "." + nodeID;
                if (SystemInstances.ObjectMgr.ExistsAuxiliaryFileEntry(_nProjectHandle, stAuxiliaryTopologyRecordEntry))
                {
                    MemoryStream memoryStream = new MemoryStream();
                    memoryStream.Position = 0;
                    SystemInstances.ObjectMgr.GetAuxiliaryFileEntry(_nProjectHandle, stAuxiliaryTopologyRecordEntry, memoryStream);

                    //You need to read the number of bytes from the stream.
                    engineeringData = new byte[memoryStream.Length];
                    engineeringData = memoryStream.ToArray();
                    // The auxiliary entry is removed only after the data is saved in the new place.
                    // If that save fails, it is logged and the old entry is kept.
                    if (SaveEngineeringData(nodeID, engineeringData, stProjectId))
                        FdtHelper.RemoveAuxiliaryTopologyRecord(nodeID, _nProjectHandle, stProjectId);
                    return engineeringData;
                }
            }
            catch
            {
            }
            try
            {
                string stProjectId = FdtHelper.GetProjectIDFromMetaObject(_nProjectHandle, _objectGuid);
                // Example: project "P", device guid G and node "N" give key "P.G.N". Save builds
                // the same key.
                String stProjectTopologyRecordEntry = stProjectId + "." + _objectGuid.ToString() + "." + nodeID;

                // The project id is parsed as the guid of the frame project object. A non-guid id
                // throws and ends in a null result.
                IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, new Guid(stProjectId));
                if (metaObjectStub != null)
                {
                    ProjectTopologyProperty projTopologyProp = metaObjectStub.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY)
                        as ProjectTopologyProperty;
                    if (projTopologyProp!=null)
                    {
                        // Null when the key is absent.
                        projTopologyProp.ProjectTopologyDictionary.TryGetValue(stProjectTopologyRecordEntry, out engineeringData);
                    }
                }
            }
            catch
            {
            }
            return engineeringData;
        }

        public string NodeID
        {
            get { return _stId; }
        }

        public void SaveCustomAttributes(string nodeID, string xmlCustomAttributes)
        {
            throw new NotSupportedException();
        }

        public void SaveEngineeringData(string nodeID, byte[] engineeringData)
        {
            SaveEngineeringData(nodeID, engineeringData, null);
        }

        /// <summary>
        /// True when the data was stored in the frame project's topology property.
        /// </summary>
        public bool SaveEngineeringData(string nodeID, byte[] engineeringData, String stFrameProjectID)
        {
            try
            {
                _nProjectHandle = FdtHelper.GetFdtProjectHandle();

                //Assure the valid frame project id
                if (stFrameProjectID == null)
                {
                    //Since the associated dtm may be a client dtm of a Gateway or similar device, the question is if we need to assure the gateway device id (Project id), instead of the project id of the client device.
                    IFrameProject frameProject = FdtHelper.GetFrameProject(nodeID);
                    if (frameProject == null)
                        frameProject = FdtHelper.GetFrameProjectByCommDtmID(nodeID);
                    if (frameProject == null)
                        return false;
                    stFrameProjectID = frameProject.ProjectID;
                }
                if (stFrameProjectID == null)
                    return false;

                String stProjectTopologyRecordEntry = stFrameProjectID + "." + _objectGuid.ToString() + "." + nodeID;

                // The frame project object is checked out, not the device object. The property
                // lives there and is shared by every device of that project.
                IMetaObject metaObj = SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, new Guid(stFrameProjectID));
                ProjectTopologyProperty projTopologyProp = metaObj.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY)
                    as ProjectTopologyProperty;
                if (projTopologyProp == null)
                {
                    // A new property is created with this first entry.
                    projTopologyProp = new ProjectTopologyProperty(stFrameProjectID, _objectGuid.ToString(), nodeID, engineeringData);
                }
                else
                {
                    if (projTopologyProp.ProjectTopologyDictionary.ContainsKey(stProjectTopologyRecordEntry))
                        projTopologyProp.ProjectTopologyDictionary.Remove(stProjectTopologyRecordEntry);
                    projTopologyProp.ProjectTopologyDictionary.Add(stProjectTopologyRecordEntry, engineeringData);
                }
                // Changing the dictionary in place is not noticed by storage, so the property is
                // taken off and put back before SetObject.
                metaObj.RemoveProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY);  //Necessary to force storage save
                metaObj.AddProperty(projTopologyProp);
                IEditor editor = null;
                IEditor[] editors = SystemInstances.Engine.EditorManager.GetEditors();
                foreach (IEditor iEditor in editors)
                {
                    if (iEditor.ObjectGuid == metaObj.ObjectGuid)
                    {
                        editor = iEditor;
                        break;
                    }
                }
                // The open editor of the project object, if any, is passed as the originator of
                // the change.
                SystemInstances.ObjectMgr.SetObject(metaObj, true, editor);
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other records, a failure here is logged instead of silently ignored.
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Exception, ToString(), "Failed to save Project Topology Record: " + ex.Message);
                return false;
            }
        }

        public DBRecordEvents Events
        {
            get { return _dbRecordEvents; }
        }

        public bool IsLocked
        {
            get { return _bIsLocked; }
        }

        public bool Lock(UserInformation userInformation, out UserInformation lockedByUser)
        {
            _bIsLocked = true;
            lockedByUser = null;
            _userInformation = userInformation;
            return true;
        }

        public void TriggerDataChangedEvent(string changedData, string changeInfo)
        {
            _dbRecordEvents.OnDataChanged(this, _userInformation, changedData, changeInfo);
        }

        public void Unlock()
        {
            _bIsLocked = false;
        }

        #endregion

        #endregion

    }

}
