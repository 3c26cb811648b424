/*
 * Defines two download commands. ParameterDownloadCommand ("fdt parameterdownload") downloads
 * parameters for the selected object's own DTM. ChildParameterDownloadCommand ("fdt
 * childparameterdownload") starts a download for the child DTMs of a selected device object. Both
 * resolve the shared FdtIntegration lazily. Both store the selection's project handle and GUID
 * while Enabled or IsVisible runs, and their ExecuteBatch uses those stored values without reading
 * the selection again. Only the single-DTM command locks an instance and opens a proxy to inspect
 * the DTM before enabling itself.
 */
using System.Drawing;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

using PELTELOR.ElreVia.DeviceEditor;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Xml;

using PELTELOR.ElreVia.NavigatorControl;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Function to integrate a dtm's parameter download command to elrevia.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{B151F132-57E4-4813-A227-BCB1C76F97EE}")]
    public class ParameterDownloadCommand : IStandardCommand
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "parameterdownload" };
        private FdtIntegration _fdt;
        private int _nProjectHandle;
        private System.Guid _objectGuid;

        #region ICommand-members

        public string[] CreateBatchArguments()
        {
            return new string[] { };
        }

        public void AddedToUI()
        {
        }

        #endregion

        #region IBatchCommand-members

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        #endregion

        #region IStandardCommand-members

        public System.Guid Category
        {
            get { return FdtConstants.GUID_FDTCOMMANDCATEGORY; }
        }

        public string Description
        {
            get { return Strings.CommandDtmParameterDownload_Name; }
        }

        public bool Enabled
        {
            get
            {
                Initialize();
                // Conditions short-circuit left to right, so the instance is locked only after the
                // project is loaded and a DTM-enabled object is selected.
                if ((_fdt != null) && _fdt.CheckProjectLoadFinished() && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) && DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
                {
                    IDTMProxy dtmProxy = _fdt.GetDtmProxy(_nProjectHandle, _objectGuid);
                    if (dtmProxy != null)
                    {
                        // The DTM must support online functions and be idle; a busy DTM disables
                        // the command whatever its state.
                        if (dtmProxy.SupportsOnlineFunctions && !dtmProxy.IsBusy)
                        {
                            // Only these three states enable the command. For example, an idle
                            // Offline DTM qualifies, and any other state falls through to the
                            // disposal below.
                            if (dtmProxy.DTMState == DTMStateEnum.Online || dtmProxy.DTMState == DTMStateEnum.Offline || dtmProxy.DTMState == DTMStateEnum.OnlineNotAvailable)
                            {
                                // Proxy and instance are released on both outcomes, so evaluating
                                // the command state leaves no instance open.
                                DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, _objectGuid);
                                return true;
                            }
                        }
                        DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, _objectGuid);
                    }
                }
                return false;
            }
        }

        public void ExecuteBatch(string[] arguments)
        {
            Initialize();
            // Uses the handle and GUID stored by the last Enabled or IsVisible call; true is a
            // fixed argument.
            _fdt.ParameterDownload(_nProjectHandle, _objectGuid, true);
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                Initialize();
                // Visibility needs only a DTM-enabled selection in a navigator view; the online
                // and state checks are left to Enabled.
                if ((_fdt != null) && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
                {
                    INavigatorControl navigator = SystemInstances.Engine.Frame != null ? (SystemInstances.Engine.Frame.ActiveView as INavigatorControl) : null;
                    return navigator != null;
                }
            }
            return false;
        }

        public Icon LargeIcon
        {
            get { return null; }
        }

        public string Name
        {
            get { return Strings.CommandDtmParameterDownload_Name; }
        }

        public void RemovedFromUI()
        {
        }

        public Icon SmallIcon
        {
            get { return null; }
        }

        public string ToolTipText
        {
            get { return Name; }
        }

        #endregion

        #region Common methods

        private void Initialize()
        {
            if (_fdt == null)
            {
                _fdt = FdtHelper.GetFdtIntegration();
            }
        }

        #endregion
    }

    /// <summary>
    /// Function to integrate a parameter download command for the child dtms of a device to elrevia.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{979785EF-8CE9-4d27-9EE2-335C68D2EAB7}")]
    public class ChildParameterDownloadCommand : IStandardCommand
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "childparameterdownload" };
        private FdtIntegration _fdt;
        private int _nProjectHandle;
        private System.Guid _objectGuid;

        #region ICommand-members

        public string[] CreateBatchArguments()
        {
            return new string[] { };
        }

        public void AddedToUI()
        {
        }

        #endregion

        #region IBatchCommand-members

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        #endregion

        #region IStandardCommand-members

        public System.Guid Category
        {
            get { return FdtConstants.GUID_FDTCOMMANDCATEGORY; }
        }

        public string Description
        {
            get { return Strings.CommandChildParameterDownload_Name; }
        }

        public bool Enabled
        {
            get
            {
                Initialize();
                // Unlike the single-DTM command, no instance is locked and no proxy state is
                // checked; a loaded project and a device object with children are enough.
                if ((_fdt != null) && _fdt.CheckProjectLoadFinished() && _fdt.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid))
                {
                        return true;
                }
                return false;
            }
        }

        public void ExecuteBatch(string[] arguments)
        {
            Initialize();
            // Passes the stored handle and GUID of the parent device; true is a fixed argument.
            _fdt.TriggerDtmParameterDownload(_nProjectHandle, _objectGuid, true);
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                Initialize();
                // This class checks the navigator before the selection, so the selection fields
                // are refreshed only when a navigator view is active.
                INavigatorControl navigator = SystemInstances.Engine.Frame != null ? (SystemInstances.Engine.Frame.ActiveView as INavigatorControl) : null;
                if (navigator != null)
                {
                    // A null integration hides the entry without running the selection check.
                    return ((_fdt != null) && _fdt.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid));
                }
            }
            return false;
        }

        public System.Drawing.Icon LargeIcon
        {
            get { return null; }
        }

        public string Name
        {
            get { return Strings.CommandChildParameterDownload_Name; }
        }

        public void RemovedFromUI()
        {
        }

        public System.Drawing.Icon SmallIcon
        {
            get { return null; }
        }

        public string ToolTipText
        {
            get { return Name; }
        }

        #endregion

        #region Common methods

        private void Initialize()
        {
            if (_fdt == null)
            {
                _fdt = FdtHelper.GetFdtIntegration();
            }
        }

        #endregion
    }
}
