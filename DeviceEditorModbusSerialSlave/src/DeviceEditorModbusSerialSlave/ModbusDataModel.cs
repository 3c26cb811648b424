/*
 * Holds the four Modbus start addresses of the serial slave, their enabled flag and an overlay
 * flag; each setter raises a change notification for views bound to it. LoadData and SaveData map
 * the addresses to the members of struct parameter 30 in the connector's host parameter set.
 * CheckReload tells the page to reload when that parameter changes. SaveData writes whatever the
 * properties hold, so callers set them first, as the page does.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.Util;
using PELTELOR.ElreVia.Core.ComponentModel;
using PELTELOR.ElreVia.Core.Components;


namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave
{
    // ###################################################
    // # Model
    // ###################################################

    public class ModbusDataModel : AbstractViewModel
    {


        UInt16 _StartAddressCoils;
        /// <summary>
        /// Every set raises the notification, even when the value is unchanged; the other setters
        /// below behave the same way.
        /// </summary>
        public UInt16 StartAddressCoils
        {
            get { return _StartAddressCoils; }
            set
            {
                _StartAddressCoils = value;
                NotifyPropertyChanged("StartAddressCoils");
            }
        }

        UInt16 _StartAddressDiscreteInputs;
        public UInt16 StartAddressDiscreteInputs
        {
            get { return _StartAddressDiscreteInputs; }
            set
            {
                _StartAddressDiscreteInputs = value;
                NotifyPropertyChanged("StartAddressDiscreteInputs");
            }
        }

        UInt16 _StartAddressHoldingRegister;
        public UInt16 StartAddressHoldingRegister
        {
            get { return _StartAddressHoldingRegister; }
            set
            {
                _StartAddressHoldingRegister = value;
                NotifyPropertyChanged("StartAddressHoldingRegister");
            }
        }

        UInt16 _StartAddressInputRegister;
        public UInt16 StartAddressInputRegister
        {
            get { return _StartAddressInputRegister; }
            set
            {
                _StartAddressInputRegister = value;
                NotifyPropertyChanged("StartAddressInputRegister");
            }
        }
        



        /// <summary>
        /// Read-only from outside: only LoadData sets it, from whether parameter 30 exists.
        /// </summary>
        Boolean _StartAddressesEnabled;
        public Boolean StartAddressesEnabled
        {
            get { return _StartAddressesEnabled; }
            private set
            {
                _StartAddressesEnabled = value;
                NotifyPropertyChanged("StartAddressesEnabled");
            }
        }

        Boolean _OverlayIO;
        public Boolean OverlayIO
        {
            get { return _OverlayIO; }
            set
            {
                _OverlayIO = value;
                NotifyPropertyChanged("OverlayIO");
            }
        }


        Boolean _OverlayIOEnabled;
        public Boolean OverlayIOEnabled
        {
            get { return _OverlayIOEnabled; }
            private set
            {
                _OverlayIOEnabled = value;
                NotifyPropertyChanged("OverlayIOEnabled");
            }
        }




        /// <summary>
        /// Only a change of the start-address struct, parameter 30, forces the view to reload.
        /// </summary>
        public override bool CheckReload(object sender, ParameterChangedEventArgs e)
        {
            Int64 paramID = e.Parameter.Id;

            switch (paramID)
            {
                case 30:
                {
                    return true;
                }
            }
            return false;
        }


        public override void LoadData(IConnector con)
        {
            // adopt interal value
            ParameterSetAdapter configParameters = new ParameterSetAdapter(con.HostParameterSet as IParameterSet2);

            // The struct is looked up by id 30 on every load; Exists tells whether the device
            // defines it.
            StructParameter startAddress = configParameters.ReadStruct(30);
            // Devices without parameter 30 keep the address fields disabled and at their defaults.
            // SaveData then writes nothing.
            StartAddressesEnabled = startAddress.Exists;

            if (startAddress.Exists)
            {
                // Each member is read as a UInt16 under the same name that SaveData writes. When
                // parameter 30 is absent, the properties keep whatever they held before this call.
                StartAddressCoils = startAddress.ReadNumber<UInt16>("Coils");
                StartAddressDiscreteInputs = startAddress.ReadNumber<UInt16>("DiscreteInputs");
                StartAddressHoldingRegister = startAddress.ReadNumber<UInt16>("HoldingRegister");
                StartAddressInputRegister = startAddress.ReadNumber<UInt16>("InputRegister");
            }
        }


        public override void SaveData(IConnector con) 
        {
            // adopt interal value
            ParameterSetAdapter configParameters = new ParameterSetAdapter(con.HostParameterSet as IParameterSet2);

            // The struct is looked up again rather than kept from LoadData, so the write goes to
            // the connector passed in.
            StructParameter startAddress = configParameters.ReadStruct(30);
            if (startAddress.Exists)
            {
                // The member names must match those LoadData reads, or a reload would show other
                // values than the ones saved.
                startAddress.Write("Coils", StartAddressCoils);
                startAddress.Write("DiscreteInputs", StartAddressDiscreteInputs);
                startAddress.Write("HoldingRegister", StartAddressHoldingRegister);
                startAddress.Write("InputRegister", StartAddressInputRegister);
            }
        }
    }
}
