/*
 * Holds the editable CAN slave settings (node ID, vendor and product names, access rights) and its
 * object dictionary, reading them from a connector's host parameters and writing them back.
 * ReadConfig fills the fields, builds a new dictionary and then lets the IO and SDO range helpers
 * read; SaveConfig writes general settings, then ranges, then the dictionary. The CODB database is
 * created on first use and reloaded from a profile list: 301, 304 when IsSafety, and the profile
 * taken from object 0x1000. Dictionary changes come back through ODChanged, which refreshes
 * profiles and database for 0x1000, copies a string 0x1008 into the product name and sets
 * bChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.SdoRanges;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public class CANSlaveParameter
    {
        int _nProjectHandle;
        Guid _deviceguid;

        /// <summary>
        /// Created on first UpdateDatabase and dropped and rebuilt when the node ID changes.
        /// </summary>
        private CODB_Database _database;
        /// <summary>
        /// Replaced by UpdateProfiles; UpdateDatabase reads it, so every path that builds the
        /// database runs UpdateProfiles first.
        /// </summary>
        private List<uint> _lProfiles;
        private CANObjectDictionary _OD;
        private uint _uiNodeID = 0;

        public int ProjectHandle
        {
            get { return _nProjectHandle; }
            private set { _nProjectHandle = value; }
        }
        public Guid ObjectGuid
        {
            get { return _deviceguid; }
            private set { _deviceguid = value; }
        }

        public bool bChanged = false;

        /// <summary>
        /// Whether the device repository holds the description of the edited device; without it
        /// the pages only show the configuration.
        /// </summary>
        public bool IsDevdescAvailable
        {
            get
            {
                // Checked first so a missing object returns false instead of being read.
                if (!APEnvironment.ObjectMgr.ExistsObject(_nProjectHandle, _deviceguid))
                    return false;
                IDeviceObject dev = DeviceHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(_nProjectHandle, _deviceguid));
                return dev != null && APEnvironment.DeviceRepository.GetDevice(dev.DeviceIdentification) != null;
            }
        }

        private string _stDatatypeNamespace = "_3SCSS";
        /// <summary>
        /// Without an editor or associated device, project handle and GUID keep their defaults;
        /// both range helpers get this instance.
        /// </summary>
        public CANSlaveParameter(CANBusLocalDeviceEditor editor)
        {
            Editor = editor;
            if (editor != null && editor.ConnectorEditorFrame != null)
            {
                IDeviceObject dev = editor.ConnectorEditorFrame.GetAssociatedDeviceObject(false);
                if (dev != null)
                    (this._nProjectHandle, this._deviceguid) = (dev.MetaObject.ProjectHandle, dev.MetaObject.ObjectGuid);
            }
            IoRangeMgr = new IoRangeHelper(this);
            SdoRangeMgr = new SdoRangeHelper(this);
        }

        /// <summary>
        /// Every read recomputes the profile list and reloads the database, so it follows the
        /// current value of object 0x1000.
        /// </summary>
        public CODB_Database Database
        {
            get
            {
                UpdateProfiles();
                UpdateDatabase();
                return _database;
            }
        }

        public string DatatypeNamespace
        {
            get { return _stDatatypeNamespace; }
            set { _stDatatypeNamespace = value; }
        }

        public virtual bool IsSafety { get => false; }

        /// <summary>
        /// An index counts as existing if the dictionary or either range helper has it; a null
        /// dictionary or helper counts as not found.
        /// </summary>
        public virtual bool CheckObjectExisting(uint uiIndex)
        {
            if (OD?.GetObject(uiIndex) == null)
            {
                if (IoRangeMgr?.CheckObjectExisting(uiIndex) != true && SdoRangeMgr?.CheckObjectExisting(uiIndex) != true)
                {
                    return false;
                }
            }
            return true;
        }

        public CANObjectDictionary OD
        {
            get => _OD;
            // Moves the ODChanged handler from the old dictionary to the new one, so a replaced
            // dictionary no longer marks this instance changed.
            set
            {
                if (_OD != null)
                {
                    _OD.ODChanged -= _OD_ODChanged;
                }
                _OD = value;
                if (_OD != null)
                {
                    _OD.ODChanged += _OD_ODChanged;
                }
            }
        }

        public uint uiNodeID
        {
            get => _uiNodeID;
            set
            {
                // On a real change with a built database, the database is discarded and rebuilt;
                // with no database yet only the field changes.
                if (_uiNodeID != value && _database != null)
                {
                    _database = null;
                    UpdateDatabase();
                }
                _uiNodeID = value;
            }
        }
        public AccessRight nodeIdAccess;

        public AccessRight ProductNameAccess;
        public string stProductName;

        public AccessRight vendorNameAccess;
        public string stVendorName;

        public AccessRight VendorNumberAccess;

        public AccessRight ProductNumberAccess;

        public AccessRight RevisionNumberAccess;

        public uint uiDeviceType = 0;

        public IoRangeHelper IoRangeMgr;
        public SdoRangeHelper SdoRangeMgr;

        /// <summary>
        /// Each host parameter is read only if present; its access right is taken even when its
        /// value is empty.
        /// </summary>
        public virtual void ReadConfig(IConnector con)
        {
            ConfiguratorOptions ConfigInfo = new ConfiguratorOptions(con);

            if (con.HostParameterSet.Contains(CANConstants.CAN_DEVICE_NODEID))
            {
                IParameter para = con.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_NODEID);
                // An empty or non-numeric value such as "abc" keeps the current node ID; "12" sets
                // 12 through the property so the database is rebuilt.
                if (!string.IsNullOrEmpty(para.Value) && uint.TryParse(para.Value, out uint nodeId))
                {
                    uiNodeID = nodeId;
                }
                nodeIdAccess = para.GetAccessRight(false);
            }
            if (con.HostParameterSet.Contains(CANConstants.CAN_DEVICE_VENDORDNAME))
            {
                IParameter para = con.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_VENDORDNAME);
                if (!string.IsNullOrEmpty(para.Value))
                {
                    // Strips the single quotes the IEC string literal carries, e.g. 'Drive'
                    // becomes Drive; SaveGeneralSettings adds them back.
                    stVendorName = para.Value.Replace("'", "");
                }
                vendorNameAccess = para.GetAccessRight(false);
            }
            if (con.HostParameterSet.Contains(CANConstants.CAN_DEVICE_PRODUCTNAME))
            {
                IParameter para = con.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_PRODUCTNAME);
                if (!string.IsNullOrEmpty(para.Value))
                {
                    stProductName = para.Value.Replace("'", "");
                }
                ProductNameAccess = para.GetAccessRight(false);
            }

            // Number fields default to writable and are lowered to read-only only where the
            // configurator options say so.
            VendorNumberAccess = AccessRight.ReadWrite;
            ProductNumberAccess = AccessRight.ReadWrite;
            RevisionNumberAccess = AccessRight.ReadWrite;

            if (ConfigInfo.VendorNumberReadOnly)
            {
                VendorNumberAccess = AccessRight.Read;
            }
            if (ConfigInfo.ProductNumberReadOnly)
            {
                ProductNumberAccess = AccessRight.Read;
            }
            if (ConfigInfo.RevisionNumberReadOnly)
            {
                RevisionNumberAccess = AccessRight.Read;
            }

            DatatypeNamespace = ConfigInfo.ConfigTypesNamespace;

            CANObjectDictionary od = new CANObjectDictionary();
            od.LoadFromConfig(con);
            // Assigned through the property so the ODChanged handler is attached to the new
            // dictionary.
            OD = od;

            IoRangeMgr.ReadConfig(con);
            SdoRangeMgr.ReadConfig(con);
        }
        /// <summary>
        /// Expects ReadConfig to have set OD; the dictionary is written last, after general
        /// settings and ranges.
        /// </summary>
        public virtual void SaveConfig(IConnector contomodify)
        {
            SaveGeneralSettings(contomodify);
            IoRangeMgr.SaveConfig(contomodify);
            SdoRangeMgr.SaveConfig(contomodify);
            OD.SaveToConfig(this, contomodify);
        }
        protected virtual void _OD_ODChanged(object sender, ODObjectEventArgs e)
        {
            // A null object means a change to the dictionary as a whole, so profiles are refreshed
            // just as for a change to 0x1000.
            if (e.Object == null || e.Object.Index == 0x1000u)
            {
                UpdateProfiles();
                UpdateDatabase();
            }
            if (e.Object != null && e.Object.Index == 0x1008u)
            {
                // Only a VISIBLE_STRING 0x1008 updates the product name, using its default value.
                if ((e.Object as ISimpleObject) is ISimpleObject stObject && stObject.DataType == DataTypes.VISIBLE_STRING)
                {
                    stProductName = stObject.DefaultValue;
                }
            }
            Editor?.ConnectorEditorFrame.GetAssociatedDeviceObject(true);
            bChanged = true;
        }

        public CANBusLocalDeviceEditor Editor;

        private void SaveGeneralSettings(IConnector contomodify)
        {
            if (contomodify.HostParameterSet.Contains(CANConstants.CAN_DEVICE_NODEID))
            {
                IParameter para = contomodify.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_NODEID);
                para.Value = uiNodeID.ToString();
            }
            if (contomodify.HostParameterSet.Contains(CANConstants.CAN_DEVICE_VENDORDNAME))
            {
                IParameter para = contomodify.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_VENDORDNAME);
                // Wraps the name in single quotes as an IEC string literal, e.g. Drive becomes
                // 'Drive'.
                para.Value = "'" + stVendorName + "'";
            }
            if (contomodify.HostParameterSet.Contains(CANConstants.CAN_DEVICE_PRODUCTNAME))
            {
                IParameter para = contomodify.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_PRODUCTNAME);
                para.Value = "'" + stProductName + "'";
            }
        }

        private void UpdateDatabase()
        {
            if (_database == null)
            {
                _database = new CODB_Database(this);
            }

            // If any loaded profile is no longer wanted, all are unloaded; e.g. loaded {301, 401},
            // wanted {301, 402} unloads both, then loads 301 and 402.
            foreach (uint profile in _database.CurrentProfiles)
                if (!_lProfiles.Contains(profile))
                {
                    _database.UnloadProfiles();
                    break;
                }
            foreach (uint profile in _lProfiles)
            {
                _database.LoadProfile(profile);
            }
        }
        private void UpdateProfiles()
        {
            // A new list each call, so profiles from an earlier 0x1000 value do not linger.
            _lProfiles = new List<uint>();
            _lProfiles.Clear();
            _lProfiles.Add(301);
            if (IsSafety)
                _lProfiles.Add(304);
            if (_OD != null)
            {
                if ((_OD.GetObject(0x1000u) is ISimpleObject stObject))
                {
                    // Reads 0x1000 with default 0 and keeps the low 16 bits: 0x000F0191 gives
                    // 0x0191, profile 401; a result of 0 adds nothing.
                    uint proFileNumber = ODValueConverter.GetUIntValue(stObject, 0u);
                    proFileNumber &= 0xffff;
                    if (proFileNumber != 0)
                    {
                        _lProfiles.Add(proFileNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Both converters are fetched once, when the type is first used, and shared by all
        /// instances.
        /// </summary>
        public static PELTELOR.ElreVia.Core.LanguageModel.IConverterFromIEC2 conFromIEC =
            (PELTELOR.ElreVia.Core.LanguageModel.IConverterFromIEC2)APEnvironment.LanguageModelMgr.GetConverterFromIEC();
        public static PELTELOR.ElreVia.Core.LanguageModel.IConverterToIEC4 convToIEC =
            (PELTELOR.ElreVia.Core.LanguageModel.IConverterToIEC4)APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true,
            PELTELOR.ElreVia.Core.LanguageModel.DisplayMode.Default);
    }
}
