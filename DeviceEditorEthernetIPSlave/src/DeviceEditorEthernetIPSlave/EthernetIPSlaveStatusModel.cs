using PELTELOR.ElreVia.DeviceEditor.Util;
using System;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave
{
    /// <summary>
    /// Read-only view of live values while online. It is filled only by watchpoint callbacks.
    /// LoadData and SaveData do nothing, so reloads and saves through UpdateHandler leave it
    /// unchanged.
    /// </summary>
    internal class EthernetIPSlaveStatusModel : AbstractViewModel
    {
        // member variables
        private WatchpointManager wm = new WatchpointManager();

        private byte _InputAssemblyInstance;
        private byte _OutputAssemblyInstance;
        private byte _InputAssemblySize;
        private byte _OutputAssemblySize;
        /// <summary>
        /// Read as UInt32, unlike the byte-sized assembly values. The GetValue type argument in
        /// CreateWatchpoints must match this type.
        /// </summary>
        private UInt32 _RequestPacketInterval;

        /// <summary>
        /// WPF bindig
        /// </summary>
        public byte InputAssemblyInstance
        {
            get { return _InputAssemblyInstance; }
            set
            {
                _InputAssemblyInstance = value;
                NotifyPropertyChanged("InputAssemblyInstance");
            }
        }

        /// <summary>
        /// WPF bindig
        /// </summary>
        public byte OutputAssemblyInstance
        {
            get { return _OutputAssemblyInstance; }
            set
            {
                _OutputAssemblyInstance = value;
                NotifyPropertyChanged("OutputAssemblyInstance");
            }
        }

        /// <summary>
        /// WPF bindig
        /// </summary>
        public byte InputAssemblySize
        {
            get { return _InputAssemblySize; }
            set
            {
                _InputAssemblySize = value;
                NotifyPropertyChanged("InputAssemblySize");
            }
        }

        /// <summary>
        /// WPF bindig
        /// </summary>
        public byte OutputAssemblySize
        {
            get { return _OutputAssemblySize; }
            set
            {
                _OutputAssemblySize = value;
                NotifyPropertyChanged("OutputAssemblySize");
            }
        }

        /// <summary>
        /// WPF bindig
        /// </summary>
        public UInt32 RequestPacketInterval
        {
            get { return _RequestPacketInterval; }
            set
            {
                _RequestPacketInterval = value;
                NotifyPropertyChanged("RequestPacketInterval");
            }
        }


        #region AbstractViewModel Override

        /// <summary>
        /// Loads device parameters from the ParameterSet of a connector to the data model
        /// </summary>
        /// <remarks>Connector may be simulation or configuration</remarks>
        /// <param name="con">Connector may be simulation or configuration</param>
        public override void LoadData(IConnector con)
        {
            // no valid scenario yet
            // data for the model is updated from the device by watchpoints while online
        }

        /// <summary>
        /// Saves the values from data model to the ParameterSet of the connector
        /// </summary>
        /// <param name = "con">The connector must be a configuration connector (not a simulation connector) with writable paramterset</param>
        public override void SaveData(IConnector con)
        {
            // no valid scenario
        } 
        #endregion

        /// <summary>
        /// Each callback assigns a property, which raises PropertyChanged for the bound view. Pair
        /// every call with RemoveWatchpoints.
        /// </summary>
        internal void CreateWatchpoints(IConnector con)
        {
            IParameterSet pset = con.HostParameterSet;
            // Parameters are looked up by the online ids 100 to 104, not by the configuration ids
            // 0 to 3.
            wm.CreateWatchpoint(pset.GetParameter(OnlineParamIDs.InputAssemblyInstance),
                (IOnlineVarRef varRef) => InputAssemblyInstance = wm.GetValue<byte>(varRef));
            wm.CreateWatchpoint(pset.GetParameter(OnlineParamIDs.InputAssemblySize),
                (IOnlineVarRef varRef) => InputAssemblySize = wm.GetValue<byte>(varRef));
            wm.CreateWatchpoint(pset.GetParameter(OnlineParamIDs.OutputAssemblyInstance),
                (IOnlineVarRef varRef) => OutputAssemblyInstance = wm.GetValue<byte>(varRef));
            wm.CreateWatchpoint(pset.GetParameter(OnlineParamIDs.OutputAssemblySize),
                (IOnlineVarRef varRef) => OutputAssemblySize = wm.GetValue<byte>(varRef));
            wm.CreateWatchpoint(pset.GetParameter(OnlineParamIDs.RequestPacketInterval),
                (IOnlineVarRef varRef) => RequestPacketInterval = wm.GetValue<UInt32>(varRef));
        }

        /// <summary>
        /// Removes the watchpoints held by wm. The properties then keep their last received values.
        /// </summary>
        internal void RemoveWatchpoints()
        {
            wm.RemoveWatchpoints();
        }
    }
}
