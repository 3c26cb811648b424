using System;
using System.IO;
using System.Collections.Generic;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.IniFiles;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB
{
    /// <summary>
    /// Holds the entries of every loaded profile file and builds the ProfileDatabase from them on
    /// demand. Any load or unload discards the built database, so the next access rebuilds it.
    /// </summary>
    public class CODB_Database
    {
        ProfileDatabase _ProfileDatabase;
        CODBReader _reader = new CODBReader();
        List<uint> _CurrentProfiles;
        string _stProfilePath;
        CANSlaveParameter _slaveParams;

        public event DatabaseChangedHandler DatabaseChanged;

        internal void OnDatabaseChanged()
        {
            if (DatabaseChanged != null)
                DatabaseChanged(this, EventArgs.Empty);
        }

        public CODB_Database(CANSlaveParameter slaveParameter)
        {
            _slaveParams = slaveParameter;
            _ProfileDatabase = new ProfileDatabase(_slaveParams);
            _CurrentProfiles = new List<uint>();

            // Resolved once per instance; later changes to settings or customization are not
            // picked up.
            _stProfilePath = GetDatabaseFolder();
        }

        /// <summary>
        /// Read configuration value of CODB database root.
        /// Obtain in the following order:
        /// 1) custom user or company settings from RepositoryLocations.ini
        /// 2) value "RootFolder" of OEM customizing section "SystemCANopenProfileRepository"
        ///    Please note: Only access if there is not value available from RepositoryLocations.ini
        /// 3) "install directory\CANopen Profiles"
        /// </summary>
        /// <returns></returns>
        public static string GetDatabaseFolder()
        {
            string stPath = string.Empty;

            // check settigns for user or company path
            try
            {
                // Errors while reading the settings file are swallowed below, so a broken file
                // falls back to the OEM value or the install directory.
                string stPath_RepositoryLocationsFile = System.IO.Path.Combine(
                    ComponentManager.Singleton.RootFolder,
                    "Settings", "RepositoryLocations.ini");

                if (AuthFile.Exists(stPath_RepositoryLocationsFile))
                {
                    IniFile IF_Locations = new IniFile();
                    IF_Locations.Load(stPath_RepositoryLocationsFile);

                    // check section for current profile
                    string stProfile = APEnvironment.ProfileName;
                    // A section for the current profile takes precedence over the "Default"
                    // section.
                    IniSection IS_Profile = IF_Locations.ReadSection(stProfile);
                    if (IS_Profile == null)
                    {
                        IS_Profile = IF_Locations.ReadSection("Default");    // check related default executable
                    }

                    if (IS_Profile != null)
                    {
                        IniSectionEntry ISSE_CANopenPath = IS_Profile.GetSectionEntry("CANopen Profiles");
                        if (ISSE_CANopenPath != null)
                        {
                            stPath = ISSE_CANopenPath.GetValue();
                        }
                    }
                }
            }
            catch
            {}
            // end check settigns for user or company path

            // check OEM database path
            if(string.IsNullOrEmpty(stPath) 
                && ((IEngine3)APEnvironment.Engine).OEMCustomization.HasValue("SystemCANopenProfileRepository", "RootFolder"))
            {
                // Only consulted when the settings gave no path or an empty one.
                stPath = ((IEngine3)APEnvironment.Engine).OEMCustomization.GetStringValue("SystemCANopenProfileRepository", "RootFolder");
            }
            //end OEM database path

            // set standard path
            if (string.IsNullOrEmpty(stPath))
            {
                //Path = install directory + "\CANopen Profiles\"
                stPath = System.IO.Path.Combine(
                    ComponentManager.Singleton.RootFolder, "CANopen Profiles");
            }

            // end Path = install directory + "\CANopen Profiles\"
            
            return stPath;
        }

        /// <summary>
        /// Gets the valid database for the device description
        /// </summary>
        public ProfileDatabase ProfileDatabase
        {
            get
            {
                // Null marks the database as stale after a load or unload.
                if (_ProfileDatabase == null)
                    InitDatabase();
                return _ProfileDatabase;
            }
        }

        private bool InitDatabase()
        {
            try
            {
                _ProfileDatabase  = new ProfileDatabase(_slaveParams);
                _ProfileDatabase.BeginUpdate();
                
                // Aliases from the last file read are still pending; resolving them here makes
                // them objects as well.
                _reader.ResolveObjectAssignments();

                _reader.CODBEntries.Values.ToLList().ForEach(entry =>
                {
                    _ProfileDatabase.AddCODBObject(entry, ObjectOwner.User);
                });
            }
            catch
            {
                return false;
            }
            finally
            {
                // Runs even when adding an object throws, keeping BeginUpdate and EndUpdate
                // paired.
                _ProfileDatabase.EndUpdate();
            }
            return true;
        }

        /// <summary>
        /// Returns true when the profile is already loaded or was read now, and false when the file
        /// is missing or reading throws. Lines that fail inside the file do not make it false.
        /// </summary>
        public bool LoadProfile(uint uiProfile)
        {
            if (!_CurrentProfiles.Contains(uiProfile))
            {
                try
                {
                    //Profile number is added to file name
                    string stFile = "v" + uiProfile.ToString() + ".codb";

                    //Path is combined together
                    string stProfile = Path.Combine(_stProfilePath, stFile);
                    // The file name uses the decimal profile number: profile 401 looks for
                    // "v401.codb" in the profile folder.
                    if (AuthFile.Exists(stProfile))
                    {
                        //Read the database file
                        _reader.ReadCODBFile(stProfile);

                        // Recorded only after a read without an exception, so a failed load can be
                        // tried again.
                        _CurrentProfiles.Add(uiProfile);
                        //Mark databaase as dirty
                        _ProfileDatabase = null;
                        OnDatabaseChanged();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public void UnloadProfiles()
        {
            // Also drops pending aliases, since Clear replaces both collections.
            _reader.Clear();
            _CurrentProfiles.Clear();
            //Mark database as dirty
            _ProfileDatabase = null;
            OnDatabaseChanged();
        }

        /// <summary>
        /// Creates the specific object from database
        /// </summary>
        /// <param name="uiIndex">Index of the object</param>
        /// <param name="iSubIndex">SubIndex of the object</param>
        /// <param name="owner">Ownership of new object</param>
        /// <returns>CODB Object not in object list, object has to be added on usage</returns>
        public IODObject CreateCODBObject(uint uiIndex, int iSubIndex, ObjectOwner owner, bool bOnlyMandatorySubObjects = false)
        {
            //Get the object from the internal database
            IODObject retObj = ProfileDatabase.GetObject(uiIndex, iSubIndex);

            if (retObj != null)
            {
                // Change owner of object to user
                retObj.Owner = owner;
                if (retObj is IStructuredObject)
                {
                    //Remove optional subObjects
                    IStructuredObject stObj = retObj as IStructuredObject;

                    if (bOnlyMandatorySubObjects)
                    {
                        // Keeps only the sub-objects that the database marks as mandatory.
                        stObj.SubObjectList.RemoveAll(subobj => !ProfileDatabase.IsMandatoryObject(subobj.Index, subobj.SubIndex));
                    }
                }
            }

            return retObj;
        }

        public List<uint> CurrentProfiles
        {
            get { return _CurrentProfiles; }
        }

        /// <summary>
        /// Returns null when the index or sub-index is unknown. Only pending aliases are looked up
        /// here, because resolved ones are already plain entries. The alias clone is built on each
        /// call and is not stored.
        /// </summary>
        public CODBEntry GetDatabaseEntry(uint uiIndex, int iSubIndex)
        {
            CODBEntry retEntry = null;
            CODBEntry mainEntry = null;
            //Get records for this Index
            if (!_reader.CODBEntries.TryGetValue(uiIndex, out mainEntry))
            {
                //Maybe its an alias of another index
                uint uiAlias = 0;
                if (_reader.ObjectAssignment.TryGetValue(uiIndex, out uiAlias))
                {
                    if (_reader.CODBEntries.TryGetValue(uiAlias, out mainEntry))
                    {
                        mainEntry = mainEntry.Clone() as CODBEntry;
                        mainEntry.uiIndex = uiIndex;
                    }
                }
            }
            //If main Object found, try to get SubEntry
            if (iSubIndex == -1)
            {
                // A sub-index of -1 asks for the main entry itself.
                retEntry = mainEntry;
            }
            else if (mainEntry != null)
            {
                //Search in child list the appropriate subIndex
                mainEntry.lChilds.TryGetValue((uint)iSubIndex, out retEntry);
            }
            return retEntry;
        }
    }
}
