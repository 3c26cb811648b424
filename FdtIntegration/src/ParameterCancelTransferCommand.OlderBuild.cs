/*
 * Offers a command that cancels a running parameter transfer of the selected object's DTM, through
 * the navigator context menu and the batch interface ("fdt parametercanceltransfer"). Enabled
 * stores the selection's project handle and GUID, locks a DTM instance and opens a proxy. It
 * reports true only while the DTM supports online functions and is busy. The proxy and instance
 * are disposed before Enabled returns. ExecuteBatch cancels the transfer for the handle and GUID
 * stored by the last Enabled or IsVisible call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

using PELTELOR.ElreVia.NavigatorControl;

using OEMFDTContainer.Runtime;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Function to integrate a dtm's parameter cancel transfer command to elrevia.
    /// </summary>
    [TypeGuid("{7612370F-1D8B-4cdd-8634-AA6336984A51}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class ParameterCancelTransferCommand : IStandardCommand
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "parametercanceltransfer" };
        private FdtIntegration _fdt;
        private int _nProjectHandle;
        private Guid _objectGuid;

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

        public Guid Category
        {
            get { return FdtConstants.GUID_FDTCOMMANDCATEGORY; }
        }

        public string Description
        {
            get { return Strings.CommandDtmParameterCancelTransfer_Name; }
        }

        public bool Enabled
        {
            get
            {
                Initialize();
                // Conditions short-circuit left to right, so the instance is locked only after the
                // project and selection checks pass.
                if ((_fdt != null) && _fdt.CheckProjectLoadFinished() && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) && DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
                {
                    IDTMProxy dtmProxy = _fdt.GetDtmProxy(_nProjectHandle, _objectGuid);
                    if (dtmProxy != null)
                    {
                        // Enabled is the inverse of the download and upload commands: the DTM must
                        // be busy, and it must support online functions.
                        if (dtmProxy.SupportsOnlineFunctions && dtmProxy.IsBusy)
                        {
                            // Proxy and instance are released on both outcomes, so evaluating the
                            // command state leaves no instance open.
                            DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, _objectGuid);
                            return true;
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
            // The selection is not read again here; the stored handle and GUID decide which DTM's
            // transfer is cancelled.
            _fdt.ParameterCancelTransfer(_nProjectHandle, _objectGuid);
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                Initialize();
                // Visibility needs only a DTM-enabled selection in a navigator view; the busy
                // check is left to Enabled.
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
            get { return Strings.CommandDtmParameterCancelTransfer_Name; }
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
}
