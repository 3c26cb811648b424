/*
 * Stores a node's topology engineering data as an auxiliary file entry of the project, named
 * IDSTR_TOPOLOGYRECORD followed by the project id, ".", and the node id. Loading takes the project
 * id from the device's meta object, while saving takes it from the frame project found for the
 * node id, so both must resolve to the same id for saved data to be found again. Lock and Unlock
 * only toggle a flag, and custom attributes are not supported.
 */
using System;
using System.IO;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// This class implements the functionality of the auxiliary topology level
    /// </summary>
    internal class AuxiliaryTopologyRecord : ITopologyRecord
    {

        #region Private Attributes

        /// <summary>
        /// Set by Lock and cleared by Unlock; loading and saving do not check it.
        /// </summary>
        private bool _bIsLocked;
        /// <summary>
        /// Refreshed from FdtHelper at the start of both load and save.
        /// </summary>
        private int _nProjectHandle;
        /// <summary>
        /// Used only when loading, to look up the project id.
        /// </summary>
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
        internal AuxiliaryTopologyRecord(string stId, int nProjectHandle, Guid objectGuid)
		{
            _stId = stId;
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
		}

        #endregion

        #region "Public interface"


        #region ITopologyRecord Members

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public string LoadCustomAttributes(string nodeID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the matching entry's bytes, or null when no entry matches or when anything
        /// inside the try block throws, with no logging.
        /// </summary>
        public byte[] LoadEngineeringData(string nodeID)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            // Fetched outside the try block, so a failure here reaches the caller.
            string[] stAuxiliaryFiles = SystemInstances.ObjectMgr.GetAuxiliaryFileEntries(_nProjectHandle);
            try
            {
                string stProjectId = FdtHelper.GetProjectIDFromMetaObject(_nProjectHandle, _objectGuid);

                // For example, project id "P1" and node id "N7" give the entry
                // IDSTR_TOPOLOGYRECORD + "P1.N7".
                String stAuxiliaryTopologyRecordEntry = FdtConstants.IDSTR_TOPOLOGYRECORD + stProjectId + "." + nodeID;
                foreach (String stAuxiliaryFile in stAuxiliaryFiles)
                {
                    if (stAuxiliaryFile.Equals(stAuxiliaryTopologyRecordEntry))
                    {
                        MemoryStream memoryStream = new MemoryStream();
                        memoryStream.Position = 0;
                        SystemInstances.ObjectMgr.GetAuxiliaryFileEntry(_nProjectHandle, stAuxiliaryTopologyRecordEntry, memoryStream);

                        //You need to read the number of bytes from the stream.
                        byte[] result = new byte[memoryStream.Length];
                        // ToArray copies the whole stream whatever its Position, so the buffer
                        // allocated above is simply replaced.
                        result = memoryStream.ToArray();
                        return result;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        public string NodeID
        {
            get { return _stId; }
        }

        public void SaveCustomAttributes(string nodeID, string xmlCustomAttributes)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Resolves the project id from the node's frame project and writes the entry. Exceptions
        /// are rethrown, including the NullReferenceException raised when neither frame-project
        /// lookup finds anything.
        /// </summary>
        public void SaveEngineeringData(string nodeID, byte[] engineeringData)
        {
            _nProjectHandle = FdtHelper.GetFdtProjectHandle();
            string[] stAuxiliaryFiles = SystemInstances.ObjectMgr.GetAuxiliaryFileEntries(_nProjectHandle);
            try
            {
                //Use theclient project ID for saving the auxiliary file, since the device id's may collide when two clients were added to the gateway
                //The dtm id referes to the gateway but the client dtm id can be assigned as well
                IFrameProject frameProject = FdtHelper.GetFrameProject(nodeID);
                if (frameProject == null)
                {
                    frameProject = FdtHelper.GetFrameProjectByCommDtmID(nodeID);
                }
                String stProjectId = frameProject.ProjectID;
                String stAuxiliaryTopologyRecordEntry = FdtConstants.IDSTR_TOPOLOGYRECORD + stProjectId + "." + nodeID;

                // When the entry already exists, unchanged data returns early; changed data first
                // gets the entry put with a null stream, and the new content is written after the
                // loop.
                foreach (String stAuxiliaryFile in stAuxiliaryFiles)
                {
                    if (stAuxiliaryFile.Equals(stAuxiliaryTopologyRecordEntry))
                    {
                        if (FdtHelper.ArrayEquals(LoadEngineeringData(nodeID), engineeringData))
                        {
                            //Nothing changed 
                            return;
                        }
                        SystemInstances.ObjectMgr.PutAuxiliaryFileEntry(_nProjectHandle, stAuxiliaryTopologyRecordEntry, null);
                    }
                }
                // Create a MemoryStream.
                MemoryStream memoryStream = new MemoryStream(engineeringData, false);
                // The read-only MemoryStream wraps engineeringData directly, and a null array
                // throws ArgumentNullException from its constructor.
                SystemInstances.ObjectMgr.PutAuxiliaryFileEntry(_nProjectHandle, stAuxiliaryTopologyRecordEntry, memoryStream);
            }
            catch
            {
                throw;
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

        /// <summary>
        /// Always succeeds and reports no other locking user.
        /// </summary>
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

        /// <summary>
        /// Clears only the flag; the stored user is kept for later data-changed events.
        /// </summary>
        public void Unlock()
        {
            _bIsLocked = false;
        }

        #endregion

        #endregion


    }
}
