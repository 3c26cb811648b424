using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceEditorModbusSerialSlave;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    #region class AbstractDeviceEditor

    /// <summary>
    /// provides basic support for use in system
    /// NOTE: your editor class has to support a parameterless constructor
    /// </summary>
    public abstract class AbstractDeviceEditor : IConnectorEditor, IBaseDeviceEditor
        #region IConnectorEditor Members

    {
        HideParameterDelegate _ParameterDelegate;

        public HideParameterDelegate ParameterDelegate
        {
            get { return _ParameterDelegate; }
            set { _ParameterDelegate = value; }
        }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }
        int _ConnectorId;
        
        public int ConnectorId
        {
            get { return _ConnectorId; }
            set { _ConnectorId = value; }
        }


        public abstract bool HideGenericEditor { get; }

        private IConnectorEditorFrame _ParentFrame;
        
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get { return _ParentFrame; }
            set
            {
                // The old frame is unsubscribed first, so switching frames never leaves a double
                // subscription. Setting null unsubscribes but keeps the old reference.
                if (_ParentFrame != null)
                {
                    IParameterSetEditorFrame parentFrame = _ParentFrame as IParameterSetEditorFrame;
                    parentFrame.ParameterChanged -= new ParameterChangedEventHandler(OnParameterChanged);
                }
                if (value != null)
                {
                    _ParentFrame = value;
                    IParameterSetEditorFrame parentFrame = _ParentFrame as IParameterSetEditorFrame;
                    parentFrame.ParameterChanged += new ParameterChangedEventHandler(OnParameterChanged);
                }
            }
        }

        /// <summary>
        /// this method will be called by the default implementation when the
        /// eventmonitor notifies of a pending ParameterChanged-Event. Subscribe for
        /// events when your connector requires live-updates.
        /// </summary>
        /// <param name="sender">the editorwindow</param>
        protected abstract void OnParameterChanged(object sender, ParameterChangedEventArgs e);

        #endregion

        public abstract IEditorPage[] Pages { get; }

        /// <summary>
        /// (re)load gui objects
        /// </summary>
        public abstract void Reload();

        /// <summary>
        /// save gui objects
        /// </summary>
        public abstract void Save(bool bCommit);
    }
    #endregion
}
namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// basic functionality for the device manager package
    /// </summary>
    public abstract class DeviceObjectManager : Core.Components.ISystemInstanceRequiresInitialization
    {
        public void OnAllSystemInstancesAvailable()
        {
            RegisterObjectEvents();
        }

        protected abstract void RegisterObjectEvents();

        public static IDeviceObject GetDevice(ObjectEventArgs e)
        {
            // The stub type is checked first, so objects that are not devices are never loaded for
            // reading.
            IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
            {
                IMetaObject o = APEnvironment.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid);
                if (o != null && typeof(IDeviceObject).IsAssignableFrom(o.Object.GetType()))
                {
                    return o.Object as IDeviceObject;
                }
            }
            return null;
        }
    }
}
