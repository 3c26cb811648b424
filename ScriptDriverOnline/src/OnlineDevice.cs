/*
 * Wraps an online device for scripts and pairs it with the script object for the same device. Each
 * constructor works out the missing half from what it is given. The connection opens lazily on
 * first use through EnsureConnection, and Dispose undoes it. Equality and hashing depend only on
 * the script object.
 */
using System;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Project;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ScriptEngine.BasicFunctionality;
using PELTELOR.ElreVia.ScriptEngine;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.ScriptDriverOnline
{
    class OnlineDevice : IScriptOnlineDevice, IDisposable, IEquatable<OnlineDevice>
    {
        private readonly IExtendedObject<IScriptObject> _scriptObject;
        private readonly IOnlineDevice7 _onlineDevice;
        private readonly ScriptExecutionEventArgs _executionArgs;
        private bool _bConnected;

        internal OnlineDevice(IExtendedObject<IScriptObject> device, ScriptExecutionEventArgs args)
        {
            _executionArgs = args;
            _scriptObject = device;
            // The device's guid is looked up in the online manager, and any device that does not
            // support IOnlineDevice7 is rejected.
            _onlineDevice = SystemInstances.OnlineMgr.GetOnlineDevice((Guid)device.BaseObject.guid) as IOnlineDevice7;
            if (_onlineDevice == null)
                throw new InvalidOperationException(Resources.ThisOperationNeedsAtLeastIOnlineDevice7);
        }

        internal OnlineDevice(IOnlineDevice onlineDevice, ScriptExecutionEventArgs args)
        {
            _executionArgs = args;
            IOnlineDevice10 onlineDevice10 = onlineDevice as IOnlineDevice10;
            if (onlineDevice10 == null)
                throw new InvalidOperationException(Resources.ThisOperationNeedsAtLeastIOnlineDevice10);
            // The script object is rebuilt from the device's object guid in the primary script
            // project, so this constructor needs IOnlineDevice10 for DeviceObjectGuid.
            Guid objGuid = onlineDevice10.DeviceObjectGuid;
            IExtendedObject<IScriptProject> proj = ScriptOnline.Projects.PrimaryScriptProject;
            _scriptObject = ScriptOnline.Projects.CreateScriptObject(proj, objGuid);
            _onlineDevice = onlineDevice10; 
        }

        public void reset_origin()
        {
            this.EnsureConnection();
            this._onlineDevice.ResetOrigin();
        }

        private void EnsureConnection()
        {
            // The flag makes SharedConnect and Register run once per instance, so later calls do
            // nothing.
            if (!_bConnected)
            {
                this._onlineDevice.SharedConnect(this);
                OnlineInstanceRegister.Register(_executionArgs, this);
                _bConnected = true;
            }
        }

        public IExtendedObject<IScriptObject> device
        {
            get { return this._scriptObject; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Unregister and disconnect run only after a connection was made, so a repeated
            // Dispose or one on an unused instance does nothing.
            if (_bConnected)
            {
                OnlineInstanceRegister.Unregister(_executionArgs, this);
                _onlineDevice.SharedDisconnect(this);
                _bConnected = false;
            }
        }
        #endregion

        #region IScriptOnlineDevice Members

        public override bool Equals(object obj)
        {
            return this.Equals(obj as OnlineDevice);
        }

        #endregion

        #region IEquatable<OnlineDevice> Members

        public bool Equals(OnlineDevice other)
        {
            // Two instances are equal when their script objects are equal, whichever constructor
            // built them.
            return other != null && _scriptObject.Equals(other._scriptObject);
        }
        #endregion

        public override int GetHashCode()
        {
            // Hashes the same field Equals compares, which keeps the two consistent.
            return _scriptObject.GetHashCode();
        }
    }
}
