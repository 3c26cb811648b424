/*
 * Shows the live master state by watching the online variable named after the associated device
 * object plus ".State" in the active application, and decoding its bits into read-only flags.
 * createWatchPoints subscribes UpdateState to the watch, and removeWatchPoints unsubscribes and
 * releases it, so the two are called in pairs to hold one watch at a time. Editor must be set
 * before createWatchPoints, because the name is taken from its frame. Each flag raises its own
 * property change.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorASInterface.Util;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    class MasterStatusModel : AbstractViewModel
    {
        /// <summary>
        /// Last raw state word; every flag below is derived from it in UpdateState.
        /// </summary>
        private UInt16 _byStatus = 0;
        private bool _bConfigOK = false;
        private bool _bAddress0Slave = false;
        private bool _bPowerFailure = false;
        private bool _bPeripheryFailure = false;
        private bool _bAutoAddressingEnabled = false;

        private IConnectorEditor _editor;
        private IOnlineVarRef stateRef;

        public bool ConfigOK
        {
            get { return _bConfigOK; }
        }

        public bool Address0Slave
        {
            get { return _bAddress0Slave; }
        }

        public bool PowerFailure
        {
            get { return _bPowerFailure; }
        }

        public bool PeripheryFailure
        {
            get { return _bPeripheryFailure; }
        }

        public bool AutoAddressingEnabled
        {
            get { return _bAutoAddressingEnabled; }
        }

        public IConnectorEditor Editor { set { _editor = value; } get { return _editor; } }

        public override void LoadData(IConnector con)
        {   
        }

        public override void SaveData(IConnector con)
        {
        }

        public void removeWatchPoints()
        {
            // Release watch variables
            if (stateRef != null)
            {
                // The handler is detached before Release and the field is cleared, so a second
                // call does nothing.
                stateRef.Changed -= UpdateState;
                stateRef.Release();
                stateRef = null;
            }
        }

        public void createWatchPoints()
        {
            string functionPath = GetFunctionBlockName() + ".";
            if (functionPath != string.Empty)
            {
                // If there is no primary project or the path is flagged illegal, stateRef stays
                // null and no flags are ever updated.
                stateRef = CreateWatchParameter(functionPath + "State");
                if (stateRef != null)
                {
                    stateRef.Changed += UpdateState;
                    // A value fetched before the handler was attached is decoded at once rather
                    // than waiting for the next change.
                    if (stateRef.State == VarRefState.IntialFetched)
                    {
                        UpdateState(stateRef);
                    }
                }
            }
        }

        public void UpdateState(IOnlineVarRef stateRef)
        {
            // Values in any other state are ignored, so the flags keep their previous values.
            if (stateRef.State == VarRefState.IntialFetched)
            {
                object val = stateRef.Value;
                _byStatus = Convert.ToUInt16(val);

                // Example: a state of 0x0105 sets ConfigOK and AutoAddressingEnabled and clears
                // Address0Slave and PowerFailure; because bit 0x0100 is set, PeripheryFailure is
                // cleared too.
                _bConfigOK = ((_byStatus & 0x0001) == 0x0001);
                NotifyPropertyChanged("ConfigOK");

                _bAddress0Slave = ((_byStatus & 0x0002) == 0x0002);
                NotifyPropertyChanged("Address0Slave");

                _bPowerFailure = ((_byStatus & 0x0040) == 0x0040);
                NotifyPropertyChanged("PowerFailure");

                // Bit 0x0100 reports the periphery as OK, so the failure flag is its inverse; a
                // state of 0 therefore reports a periphery failure.
                bool bPeripheryOK = ((_byStatus & 0x0100) == 0x0100);
                _bPeripheryFailure = !bPeripheryOK;
                NotifyPropertyChanged("PeripheryFailure");

                _bAutoAddressingEnabled = ((_byStatus & 0x0004) == 0x0004);
                NotifyPropertyChanged("AutoAddressingEnabled");
            }
        }

        private string GetFunctionBlockName()
        {
            IDeviceObject device = Editor.ConnectorEditorFrame.GetAssociatedDeviceObject(false);
            string fbName = null;

            if (device != null)
            {
                fbName = device.MetaObject.Name;
            }

            // Null when the frame has no associated device object.
            return fbName;
        }

        private IOnlineVarRef CreateWatchParameter(string path)
        {
            Guid guid = Guid.Empty;
            // The watch is bound to the primary project's active application; without a primary
            // project, null is returned.
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project != null)
            {
                guid = project.ActiveApplication;
                Core.LanguageModel.IVarRef varRef = SystemInstances.LanguageModelMgr.GetVarReference(guid, path);
                bool illegal = varRef.GetFlag(Core.LanguageModel.VarRefFlag.IllegalPath);
                if (!illegal)
                    return SystemInstances.OnlineMgr.CreateWatch(varRef);
            }
            return null;
        }
    }
}
