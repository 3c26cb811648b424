/*
 * Holds editable copies of one slave's address, IO code, three ID codes and parameter byte for an
 * editor, checks them through IDataErrorInfo, and writes them into SlaveConfig on save. LoadData
 * reads the device-description flags and bit descriptions once, loads SlaveConfig, pushes its
 * values through the property setters, then loads the sibling slaves and the parent master config
 * that validation compares against. The parameter byte and its four bit properties update each
 * other, with the _bAdjusting flag stopping the loop. A valid, free address and IdCode0 reach
 * SlaveConfig at once; the other values reach it only through UpdateConfig during SaveData.
 */
using PELTELOR.ElreVia.DeviceEditorASInterface.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// View model behind the slave editor. It keeps UI-side copies of the fields and copies them
    /// into SlaveConfig on save.
    /// </summary>
    class SlaveConfigModel : AbstractViewModel, IDataErrorInfo
    {
        /// <summary>
        /// The object that is loaded from and saved to the connector; the Address and IdCode0
        /// setters also write into it before any save.
        /// </summary>
        private SlaveConfig _slaveConfig = new SlaveConfig();
        /// <summary>
        /// Holds the sibling slaves that address validation compares against; LoadData replaces its
        /// list on every call.
        /// </summary>
        private ASiAddressManager _addressManager = new ASiAddressManager();
        /// <summary>
        /// Replaced in LoadData only when a parent connector exists; CheckM3Profile reads its
        /// MasterProfile.
        /// </summary>
        private MasterConfigModel _masterConfig = new MasterConfigModel();
        
        private string _stDeviceID = string.Empty;
        internal string DeviceID
        {
            get { return _stDeviceID; }
            set { _stDeviceID = value; }
        }

        private Guid _objectGuid = Guid.Empty;
        internal Guid ObjectGuid
        {
            get { return _objectGuid; }
            set { _objectGuid = value; }
        }

        internal SlaveConfig SlaveConfig
        {
            get { return _slaveConfig; }
        }

        public ASiAddressManager AddressManager
        {
            get { return _addressManager; }
        }

        private string _stAddress;
        public string Address
        {
            get { return _stAddress; }
            set
            {
                if (!string.Equals(_stAddress, value))
                {
                    _stAddress = value;
                    NotifyPropertyChanged("Address");
                    // The slave address is changed only when the text parses and no other slave
                    // uses it. Otherwise the text is kept for validation to report.
                    TryUpdateAddress(value);
                }
            }

        }

        /// <summary>
        /// Parses the text and, only if the address is free, writes it into SlaveConfig and reports
        /// the slave to the address manager; on any failure nothing changes.
        /// </summary>
        private void TryUpdateAddress(string address)
        {
            byte addr = 0;
            if (ASiAddressParser.TryParseAddress(address, out addr))
            {
                // The slave itself is passed along with the candidate address, so the manager can
                // compare it against the other slaves.
                if (_addressManager != null && !_addressManager.CheckAddressUsed(_slaveConfig, addr))
                {
                    _slaveConfig.Address = addr;
                    _addressManager.UpdateAddress(_slaveConfig);
                }
            }
        }

        private byte _byIoCode = 0;
        public byte IoCode
        {
            get { return _byIoCode; }
            set
            {
                if (_byIoCode != value)
                {
                    _byIoCode = value;
                    NotifyPropertyChanged("IoCode");
                }
            }
        }

        private byte _byIdCode0 = 0;
        public byte IdCode0
        {
            get { return _byIdCode0; }
            set
            {
                if (_byIdCode0 != value)
                {
                    _byIdCode0 = value;
                    // Unlike the other codes, IdCode0 is pushed straight into SlaveConfig,
                    // probably because the address manager reads it before save.
                    _slaveConfig.IdCode0 = _byIdCode0;
                    NotifyPropertyChanged("IdCode0");
                    // IdCode0 10 disables parameter bit 3.
                    UpdateParameterBit3Enabled(value != 10);
                }
            }
        }

        private byte _byIdCode1 = 0;
        public byte IdCode1
        {
            get { return _byIdCode1; }
            set
            {
                if (_byIdCode1 != value)
                {
                    _byIdCode1 = value;
                    NotifyPropertyChanged("IdCode1");
                }
            }
        }

        private byte _byIdCode2 = 0;
        public byte IdCode2
        {
            get { return _byIdCode2; }
            set
            {
                if (_byIdCode2 != value)
                {
                    _byIdCode2 = value;
                    NotifyPropertyChanged("IdCode2");
                }
            }
        }

        private byte _byParameter = 0;
        public byte Parameter
        {
            get { return _byParameter; }
            set
            {
                if (_byParameter != value)
                {
                    _byParameter = value;
                    NotifyPropertyChanged("Parameter");
                    AdjustParameterBits(_byParameter);
                }
            }
        }

        /// <summary>
        /// Splits the byte into the four bit properties. For example, Parameter 5 (binary 101)
        /// gives Bit0 true, Bit1 false, Bit2 true.
        /// </summary>
        private void AdjustParameterBits(byte parameter)
        {
            // The flag blocks AdjustParameter, so setting the bit properties from the byte does
            // not feed back into Parameter.
            _bAdjusting = true;

            ParameterBit0 = ((parameter & 1) > 0);
            ParameterBit1 = ((parameter & 2) > 0);
            ParameterBit2 = ((parameter & 4) > 0);
            // When bit 3 is disabled the checkbox shows false, but the bit stays set in Parameter.
            ParameterBit3 = ((parameter & 8) > 0) && ParameterBit3Enabled;

            _bAdjusting = false;
        }

        private bool _bParameterBit3Enabled = true;
        public bool ParameterBit3Enabled
        {
            get { return _bParameterBit3Enabled; }
        }

        /// <summary>
        /// Notifies even when the value is unchanged, so bindings refresh on every call.
        /// </summary>
        public void UpdateParameterBit3Enabled(bool value)
        {
            _bParameterBit3Enabled = value;
            NotifyPropertyChanged("ParameterBit3Enabled");
        }

        /// <summary>
        /// Writes one checkbox back into the parameter byte. For example, Parameter 5 with mask 2
        /// set gives 7.
        /// </summary>
        private void AdjustParameter(byte bitMask, bool set)
        {
            // While AdjustParameterBits runs, the bit setters land here and are ignored, so the
            // byte is not rebuilt from half-updated bits.
            if (!_bAdjusting)
            {
                byte newParam;
                if (set)
                {
                    newParam = (byte)(Parameter | bitMask);
                }
                else
                {
                    // ~bitMask is computed as an int and cast back to a byte; for example 7 with
                    // mask 2 cleared gives 5.
                    newParam = (byte)(Parameter & ~bitMask);
                }
                if (newParam != Parameter)
                {
                    // The Parameter setter then runs AdjustParameterBits, which resets all four
                    // bit properties to match the new byte.
                    Parameter = newParam;
                }
            }
        }

        private bool _bParameterBit0;
        public bool ParameterBit0
        {
            get { return _bParameterBit0; }
            set
            {
                if (_bParameterBit0 != value)
                {
                    _bParameterBit0 = value;
                    NotifyPropertyChanged("ParameterBit0");
                    AdjustParameter(1, ParameterBit0);
                }
            }
        }

        private bool _bParameterBit1;
        public bool ParameterBit1
        {
            get { return _bParameterBit1; }
            set
            {
                if (_bParameterBit1 != value)
                {
                    _bParameterBit1 = value;
                    NotifyPropertyChanged("ParameterBit1");
                    AdjustParameter(2, ParameterBit1);
                }
            }
        }

        private bool _bParameterBit2;
        public bool ParameterBit2
        {
            get { return _bParameterBit2; }
            set
            {
                if (_bParameterBit2 != value)
                {
                    _bParameterBit2 = value;
                    NotifyPropertyChanged("ParameterBit2");
                    AdjustParameter(4, ParameterBit2);
                }
            }
        }

        private bool _bParameterBit3;
        public bool ParameterBit3
        {
            get { return _bParameterBit3; }
            set
            {
                if (_bParameterBit3 != value)
                {
                    _bParameterBit3 = value;
                    NotifyPropertyChanged("ParameterBit3");
                    AdjustParameter(8, ParameterBit3);
                }
            }
        }

        /// <summary>
        /// Read once in LoadData from boolean parameter 100; SaveData uses it to decide whether IO
        /// channels are rebuilt.
        /// </summary>
        private bool _bIsProfileEditable;
        public bool IsProfileEditable
        {
            get { return _bIsProfileEditable; }
        }

        /// <summary>
        /// Stays true unless boolean parameter 101 exists in the device description.
        /// </summary>
        private bool _bProjectSlaveSupported = true;
        public bool ProjectSlaveSupported
        {
            get { return _bProjectSlaveSupported; }
        }

        /// <summary>
        /// Bound labels for the four parameter bits; they remain empty unless the device object is
        /// an IDeviceObject6.
        /// </summary>
        private string _stP0Description = String.Empty;
        private string _stP1Description = String.Empty;
        private string _stP2Description = String.Empty;
        private string _stP3Description = String.Empty;

        public string P0Description
        {
            get { return _stP0Description; }
        }

        public string P1Description
        {
            get { return _stP1Description; }
        }

        public string P2Description
        {
            get { return _stP2Description; }
        }

        public string P3Description
        {
            get { return _stP3Description; }
        }

        /// <summary>
        /// True only while AdjustParameterBits copies the byte into the bit properties.
        /// </summary>
        private bool _bAdjusting = false;
        /// <summary>
        /// Set on the first LoadData so the device-description values are not read again.
        /// </summary>
        private bool _bInit = false;

        /// <summary>
        /// Changes to the channel parameters 1000 and 2000, which SaveData itself rewrites, do not
        /// force a reload of the editor.
        /// </summary>
        public override bool CheckReload(object sender, ParameterChangedEventArgs e)
        {
            // Any parameter id other than 1000 and 2000 causes a reload.
            long nParamID = e.Parameter.Id;

            if (nParamID == 1000 ||
                nParamID == 2000)
            {
                return false;
            }

            return true;
        }

        public override void LoadData(IConnector con)
        {
            // The flags and descriptions come from the device description and are read once. Slave
            // values are reloaded on every call.
            if (!_bInit)
            {
                _bInit = true;

                IParameterSet2 ps = con.GetDeviceObject().DeviceParameterSet as IParameterSet2;
                // Parameter 100 is read without an existence check, while parameter 101 below is
                // applied only when present, so its true default survives a missing entry.
                _bIsProfileEditable = new ParameterSetAdapter(ps).ReadBool(100).BooleanValue;
                BooleanParameter bp = new ParameterSetAdapter(ps).ReadBool(101);

                if (bp.Exists)
                {
                    _bProjectSlaveSupported = bp.BooleanValue;
                }

                IDeviceObject6 doi = con.GetDeviceObject() as IDeviceObject6;
                if (doi != null)
                {
                    string stPreffix = "local";
                    // Keys are resolved under the "local" prefix with an empty string as default.
                    doi.StringTable.ResolveString(stPreffix, "ParamBit0.Desc", string.Empty, out _stP0Description);
                    doi.StringTable.ResolveString(stPreffix, "ParamBit1.Desc", string.Empty, out _stP1Description);
                    doi.StringTable.ResolveString(stPreffix, "ParamBit2.Desc", string.Empty, out _stP2Description);
                    doi.StringTable.ResolveString(stPreffix, "ParamBit3.Desc", string.Empty, out _stP3Description);
                }
            }

            // SlaveConfig is loaded first so its values can be pushed through the setters below,
            // running their notifications and side effects.
            _slaveConfig.LoadData(con);

            // Setting Address runs TryUpdateAddress before the slave list below is loaded, so the
            // used-address check runs against the previous list.
            Address = ASiAddressParser.Format(_slaveConfig.Address);

            IoCode = _slaveConfig.IoCode;
            // The IdCode0 setter updates the bit 3 flag only when the value changes, so a reload
            // with the same IdCode0 relies on the explicit call below.
            IdCode0 = _slaveConfig.IdCode0;
            IdCode1 = _slaveConfig.IdCode1;
            IdCode2 = _slaveConfig.IdCode2;
            // Bit 3 is enabled before Parameter is set, so AdjustParameterBits masks it correctly.
            UpdateParameterBit3Enabled(IdCode0 != 10);
            // The setter splits the byte into the bit properties only when the value differs from
            // the current one.
            Parameter = _slaveConfig.Parameter;
            
            // Without a parent connector the slave list is empty and _masterConfig keeps its
            // previous instance.
            IConnector masterCon = ConfigManager.GetParentConnector(con);
            if (null != masterCon)
            {
                // The sibling slave list is what address checks in TryUpdateAddress and the
                // indexer compare against.
                _addressManager.Slaves = ConfigManager.LoadExistingSlaves(masterCon);
                _masterConfig = new MasterConfigModel();
                _masterConfig.LoadData(masterCon);
            }
            else
            {
                _addressManager.Slaves = new List<SlaveConfig>();
            }
        }

        public override void SaveData(IConnector con)
        {
            // Copies the UI values into SlaveConfig before it writes itself to the connector.
            UpdateConfig();
            _slaveConfig.SaveData(con);
            // Channels are rebuilt only for devices flagged editable by boolean parameter 100.
            if (IsProfileEditable)
            {
                // Runs after SaveData, so the channels are built from the values just written.
                _slaveConfig.AdjustIOChannel(con);
            }
        }

        /// <summary>
        /// Copies every editable field into SlaveConfig; the address is the only one that is
        /// checked first.
        /// </summary>
        private void UpdateConfig()
        {
            byte addr = 0;
            // An unparsable or already used address keeps the last valid one instead of saving garbage.
            if (ASiAddressParser.TryParseAddress(Address, out addr) &&
                (_addressManager == null || !_addressManager.CheckAddressUsed(_slaveConfig, addr)))
            {
                _slaveConfig.Address = addr;
            }

            // These are copied unconditionally, including any value the indexer currently reports
            // as an error.
            _slaveConfig.Parameter = Parameter;
            _slaveConfig.IoCode = IoCode;
            _slaveConfig.IdCode0 = IdCode0;
            _slaveConfig.IdCode1 = IdCode1;
            _slaveConfig.IdCode2 = IdCode2;
        }

        #region IDataErrorInfo

        /// <summary>
        /// Returns whatever the last indexer call left in _lastError, so it reflects the most
        /// recently validated property.
        /// </summary>
        public string Error
        {
            get { return _lastError; }
        }

        private string _lastError = string.Empty;
        /// <summary>
        /// Each call overwrites _lastError; properties without a rule, IdCode1 among them, clear
        /// it.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // An empty or null address falls through to the last branch and reports no error.
                if (columnName == "Address" && !String.IsNullOrEmpty(Address))
                {
                    byte addr = 0;
                    if (ASiAddressParser.TryParseAddress(Address, out addr))
                    {
                        if(_addressManager != null )
                        {
                            // CheckAddress writes its message, possibly empty, straight into
                            // _lastError.
                            _addressManager.CheckAddress(_slaveConfig, addr, out _lastError);
                        }
                        else
                        {
                            _lastError = string.Empty;
                        }
                    }
                    else
                    {
                        // Text that does not parse as an address reports the invalid-address
                        // message without asking the address manager.
                        _lastError = Strings.ErrorInvalidAddress;
                    }
                }
                else if ( columnName == "IoCode" )
                {
                    // Only a slave with extended addressing (ID code A) loses data bit 3.
                    if (IdCode0 == 10 && !IoConfig.IsDataBit3Enabled(IoCode))
                    {
                        _lastError = Strings.ErrorProfileNotInExtAdressing;
                    }
                    else
                    {
                        _lastError = string.Empty;
                        // The profile is checked only when extended addressing is allowed, so the
                        // extended addressing error is kept.
                        CheckM3Profile();
                    }
                }
                else if (columnName == "IdCode0")
                {
                    // IdCode0 and IdCode2 both feed the combined transaction type, so they run
                    // only the profile check.
                    CheckM3Profile();
                }
                else if (columnName == "IdCode2")
                {
                    CheckM3Profile();
                }
                else
                {
                    _lastError = string.Empty;
                }

                return _lastError;
            }
        }

        /// <summary>
        /// An M0 master accepts only profiles whose combined transaction type is at most Type1.
        /// </summary>
        private void CheckM3Profile ()
        {
            // Example: on an M0 master a combined type of 2 reports the unsupported-profile
            // message; any other master profile clears the error.
            if (  (MasterProfile.M0 == _masterConfig.MasterProfile) && 
                (CombinedTransaction.GetType(IoCode, IdCode0, IdCode2) > 1))
            {
                _lastError = Strings.ErrorProfileNotSupported;
            }
            else
            {
                _lastError = string.Empty;
            }
        }
        #endregion
    }
}
