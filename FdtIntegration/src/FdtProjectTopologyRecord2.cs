/*
 * Reads and writes the topology engineering data of one DTM node, kept in a project-level
 * dictionary keyed "<project ID>.<object GUID>.<node ID>". LoadEngineeringData finds the node's
 * project object and looks the key up first in the FdtProjectTopologyProperty2 dictionary, then in
 * the ProjectTopologyProperty one. It returns null on any miss or exception. SaveEngineeringData
 * resolves the frame project ID, updates the entry in FdtProjectTopologyProperty2, swaps the
 * property on the modified object and commits it. Locking exists only in memory.
 */
using PELTELOR.ElreVia.Core.Objects;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime;
using System;

namespace PELTELOR.ElreVia.FdtIntegration
{
    internal class FdtProjectTopologyRecord2 : ITopologyRecord2, IDBRecord2
    {
        bool _bIsLocked;
        string _stId = string.Empty;
        /// <summary>
        /// Replaced by a fresh FdtHelper.GetFdtProjectHandle() at the start of every load and save,
        /// so those methods never use the value passed to the constructor.
        /// </summary>
        int _nProjectHandle;
        Guid _objectGuid;

        private DBRecordEvents2 _dbRecordEvents = new DBRecordEvents2();

        private UserInformation _userInformation;


        internal FdtProjectTopologyRecord2(string stId, int nProjectHandle, Guid objectGuid)
        {
            _stId = stId;
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
        }

        #region ITopologyRecord2 Members

        /// <summary>
        /// Topology records keep no custom attributes: this returns empty, and SaveCustomAttributes
        /// discards whatever it gets.
        /// </summary>
        public string LoadCustomAttributes()
        {
            return string.Empty;
        }

        public byte[] LoadEngineeringData()
        {
            byte[] engineeringData = null;

            _nProjectHandle = FdtHelper.GetFdtProjectHandle();

            try
            {
                // ProjectID of the Node (is it a Device or DTMBlock)
                string stProjectID = FdtHelper.GetProjectIDFromMetaObject(_nProjectHandle, _objectGuid, true);

                // The second lookup, with the flag set to false, runs only when the first one
                // gives null or empty.
                if (string.IsNullOrEmpty(stProjectID))
                {
                    stProjectID = FdtHelper.GetProjectIDFromMetaObject(_nProjectHandle, _objectGuid, false);
                }

                // Specify Key (this is how it should be in the HashTable)
                string st = stProjectID + "." + _objectGuid.ToString() + "." + _stId;

                // new Guid throws FormatException when the ID is not GUID text; the empty catch
                // below turns that, like every other failure, into a null result.
                IMetaObjectStub po = APEnvironment.ObjectMgr.GetMetaObjectStub(_nProjectHandle, new Guid(stProjectID));

                // IF the old Property FdtProjectTopologyProperty exists, the project was created with an older version of ElreVia (ie., Hashtable HasSizeLimitation (limited to 1023 Keys)) or Dictionary (unlimited Keys)
                if (po != null)
                {
                    // new property
                    FdtProjectTopologyProperty2 projectTopologyProperty2 = po.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY_2) as FdtProjectTopologyProperty2;

                    // If the new property exists but lacks the key, the old property is not
                    // consulted and the result stays null.
                    if (projectTopologyProperty2 != null)
                        projectTopologyProperty2.ProjectTopologyDictionary.TryGetValue(st, out engineeringData);

                    else // try "old" one
                    {
                        ProjectTopologyProperty projectTopologyProp = po.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY) as ProjectTopologyProperty;

                        if (projectTopologyProp != null)
                            projectTopologyProp.ProjectTopologyDictionary.TryGetValue(st, out engineeringData);
                    }
                }
            }
            catch
            { }

            return engineeringData;
        }

        #endregion

        #region IDBRecord2 Members

        public string NodeID
        {
            get { return _stId; }
        }

        public void SaveCustomAttributes(string xmlCustomAttributes)
        {
        }

        public void SaveEngineeringData(byte[] engineeringData)
        {
            SaveEngineeringData(engineeringData, null);
        }

        /// <summary>
        /// With a null stFrameProjectID the ID is resolved in order: the frame project found by
        /// node ID, then by communication DTM ID, then the first key of the old topology property
        /// on the pending-conversion object. A non-null argument skips all of this.
        /// </summary>
        public void SaveEngineeringData(byte[] engineeringData, string stFrameProjectID)
        {
            try
            {
                IMetaObject obj = null;

                // If not stFrameProjectID is specified, store data in the very old FrameProject, else store it in new one
                _nProjectHandle = FdtHelper.GetFdtProjectHandle();
                IFrameProject frameProject;

                if (stFrameProjectID == null)
                {
                    frameProject = FdtHelper.GetFrameProject(_stId);

                    if (frameProject == null)
                    {
                        frameProject = FdtHelper.GetFrameProjectByCommDtmID(_stId);

                        if (frameProject != null)
                            stFrameProjectID = frameProject.ProjectID;
                        else if (APEnvironment.ObjectMgr.ExistsObject(_nProjectHandle, FdtIntegration.Singleton.PendingFrameProjectConversionGuid))
                        {
                            obj = APEnvironment.ObjectMgr.GetObjectToRead(_nProjectHandle, FdtIntegration.Singleton.PendingFrameProjectConversionGuid);
                            ProjectTopologyProperty projectTopologyProperty = obj.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY) as ProjectTopologyProperty;

                            if (projectTopologyProperty != null && projectTopologyProperty.Keys != null && projectTopologyProperty.Keys.Count > 0)
                            {
                                System.Collections.IEnumerator ienu = projectTopologyProperty.Keys.GetEnumerator();
                                ienu.MoveNext();

                                string str = ienu.Current as string;

                                // Takes the text before the first dot, so key "A.B.C" gives "A";
                                // IndexOf > 0 also rejects keys with no dot or a leading dot,
                                // which leaves the ID null.
                                if (str != null && str.IndexOf(".") > 0)
                                    stFrameProjectID = str.Substring(0, str.IndexOf("."));
                            }    
                        }   
                    }
                    else
                        stFrameProjectID = frameProject.ProjectID;
                }

                // Nothing is written when no frame project could be found, and the caller is not
                // told.
                if (string.IsNullOrEmpty(stFrameProjectID))
                    return; // nothing to store

                string st = stFrameProjectID + "." + _objectGuid.ToString() + "." + _stId;
                // The frame project ID must be GUID text, otherwise the Guid constructor throws
                // and the catch below logs the failure.
                obj = APEnvironment.ObjectMgr.GetObjectToModify(_nProjectHandle, new Guid(stFrameProjectID));

                // Retrieve already stored Projecttopology
                FdtProjectTopologyProperty2 fdtProjectTopologyProperty = obj.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY_2) as FdtProjectTopologyProperty2;

                if (fdtProjectTopologyProperty == null)
                { // no Topology yet => Add new Property
                    fdtProjectTopologyProperty = new FdtProjectTopologyProperty2(stFrameProjectID, _objectGuid.ToString(), _stId, engineeringData);
                }
                else // append to already stored Projecttopology
                {
                    // Remove followed by Add replaces the value of an existing key, while the
                    // other entries of the dictionary are kept.
                    if (fdtProjectTopologyProperty.ProjectTopologyDictionary.ContainsKey(st))
                    {
                        fdtProjectTopologyProperty.ProjectTopologyDictionary.Remove(st);
                    }
                    fdtProjectTopologyProperty.ProjectTopologyDictionary.Add(st, engineeringData);
                }

                // remove first, because must be unique
                obj.RemoveProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY_2);
                
                // add with new Data in dictionary
                obj.AddProperty(fdtProjectTopologyProperty);

                // Finds the first open editor showing this object, or leaves null, and hands it to
                // SetObject with the modified object.
                IEditor ed = null;
                IEditor[] eds = APEnvironment.Engine.EditorManager.GetEditors();

                foreach (IEditor e in eds)
                {
                    if (e.ObjectGuid == obj.ObjectGuid)
                    {
                        ed = e;
                        break;
                    }
                }

                APEnvironment.ObjectMgr.SetObject(obj, true, ed);
            }
            #region Catch
            catch (Exception ex)
            {
                // Failures are logged as errors instead of thrown, so callers cannot tell a failed
                // save from a successful one.
                FdtHelper.LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.LogEventTypeError, this.ToString(), "Failed to save Project Topology Record: " + ex.Message);
            }
            #endregion
        }

        public DBRecordEvents2 Events
        {
            get
            {
                return _dbRecordEvents;
            }
        }

        public bool IsLocked
        {
            get { return _bIsLocked; }
        }

        /// <summary>
        /// Always succeeds and reports no holder, even when already locked; it only sets the flag
        /// and remembers the user for later events.
        /// </summary>
        public bool Lock(UserInformation userInformation, out UserInformation lockedByUser)
        {
            _bIsLocked = true;
            lockedByUser = null;
            _userInformation = userInformation;

            return true;
        }

        /// <summary>
        /// Passes the user from the last Lock call, or null if Lock was never called.
        /// </summary>
        public void TriggerDataChangedEvent(string changedData, string changeInfo)
        {
            _dbRecordEvents.OnDataChanged(this, _userInformation, changedData, changeInfo);
        }

        /// <summary>
        /// Clears the flag only; the user from the last Lock stays and is still reported by
        /// TriggerDataChangedEvent.
        /// </summary>
        public void Unlock()
        {
            _bIsLocked = false;
        }
        #endregion
    }
}
