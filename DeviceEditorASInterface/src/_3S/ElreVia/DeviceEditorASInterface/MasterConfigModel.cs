/*
 * Holds the master's editable settings, auto addressing and module number, and moves them between
 * the host parameter set and the view. LoadData reads the values, decides whether the module
 * number may be edited, takes its allowed range from the parameter when it has one, and sets the
 * profile from a device parameter. SaveData writes the settings back. The IDataErrorInfo indexer
 * checks the module number against that range, so LoadData must run first for the range to match
 * the device.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorASInterface.Util;
using PELTELOR.ElreVia.Core;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    class MasterConfigModel : AbstractViewModel, IDataErrorInfo
    {
        /// <summary>
        /// Host parameter IDs read in LoadData and written in SaveData.
        /// </summary>
        internal const long EnableAutoAddressingID = 0x100;
        internal const long ModuleNumberID = 0x101;
        internal const long ScanImportDeviceIdentifierID = 0x102;

        private bool _bEnableAutoAddressing = false;
        private byte _byModuleNumber = 0;
        private bool _bModuleNumberExists = false;
        /// <summary>
        /// The default range 0..100 applies until LoadData finds a range-typed module number
        /// parameter.
        /// </summary>
        private byte _nMasterNrMin = 0;
        private byte _nMasterNrMax = 100;
        private MasterProfile _masterProfile = MasterProfile.M0;

        public bool EnableAutoAddressing
        {
            set { _bEnableAutoAddressing = value; NotifyPropertyChanged("EnableAutoAddressing"); }
            get { return _bEnableAutoAddressing; }
        }

        public byte ModuleNumber
        {
            set { _byModuleNumber = value; NotifyPropertyChanged("ModuleNumber"); }
            get { return _byModuleNumber; }
        }

        public bool ModuleNumberExists
        {
            // Set only by LoadData and, unlike ModuleNumber's setter, raises no change
            // notification.
            private set { _bModuleNumberExists = value; }
            get { return _bModuleNumberExists; }
        }

        internal MasterProfile MasterProfile
        {
            set { _masterProfile = value; }
            get { return _masterProfile; }
        }

        public byte MasterNrMin
        {
            set { _nMasterNrMin = value;}
            get { return _nMasterNrMin;}
        }

        public byte MasterNrMax
        {
            set {_nMasterNrMax = value;}
            get {return _nMasterNrMax;}
        }

        public override void LoadData(IConnector con)
        {
            ParameterSetAdapter adapter = new ParameterSetAdapter(con.HostParameterSet
                as IParameterSet2);

            EnableAutoAddressing = adapter.ReadBool(EnableAutoAddressingID).BooleanValue;
            RangeParameter<byte> moduleNumberParam = adapter.ReadRange<byte>(ModuleNumberID);
            ModuleNumber = moduleNumberParam.NumericValue;
            if (moduleNumberParam.Exists)
            {
                AccessRight access = moduleNumberParam.Parameter.GetAccessRight (false);
                // The number is editable only when the access right is neither None nor Read; a
                // missing parameter also counts as not editable.
                ModuleNumberExists = access != AccessRight.None && access != AccessRight.Read;
            }
            else
            {
                ModuleNumberExists = false;
            }
            // Without a range type the previous limits stay, which are the 0..100 defaults on a
            // fresh model.
            if (moduleNumberParam.Exists && moduleNumberParam.Parameter.IsRangeType)
            {
                MasterNrMax = moduleNumberParam.Maximum;
                MasterNrMin = moduleNumberParam.Minimum;
            }
            
            // Check if it is a M4 or M0 Device
            ParameterSetAdapter deviceAdapter = new ParameterSetAdapter (
                con.GetDeviceObject().DeviceParameterSet as IParameterSet2);
            // Device parameter 300 holds a type string; only the exact value "M4" changes the
            // profile, and any other value leaves it as it was, M0 on a fresh model.
            String type = deviceAdapter.ReadString(300).Value;
            if (type == "M4")
            {
                MasterProfile = MasterProfile.M4;
            }
        }

        public override void SaveData(IConnector con)
        {
             ParameterSetAdapter adapter = new ParameterSetAdapter(con.HostParameterSet
                as IParameterSet2);
            adapter.Write(EnableAutoAddressingID, EnableAutoAddressing);
            // The module number is written as a string and only when its parameter exists, while
            // auto addressing is written unconditionally.
            NumberParameter<byte> num = adapter.ReadNumber<byte>(ModuleNumberID);
            if (num.Exists)
            {
                adapter.Write(ModuleNumberID, ModuleNumber.ToString());
            }
        }


        public string Error
        {
            // There is no object-level error; validation happens per property through the indexer.
            get { return string.Empty; }
        }

        public string this[string columnName]
        {
            get
            {
                if (columnName == "ModuleNumber")
                {
                    // Example: with limits 1 and 31, a module number of 0 or 40 returns the
                    // formatted range message, and 5 returns an empty string, meaning valid.
                    if (ModuleNumber < MasterNrMin || ModuleNumber > MasterNrMax)
                    {
                        string message = String.Format(Res.ErrorValueNotInRange, MasterNrMin, MasterNrMax);
                        return message;
                    }
                }
                
                return string.Empty;
            }
        }
    }
}
