/*
 * Offers an export command for the selected object's DTM through the navigator context menu and
 * the batch interface ("fdt exportdtm"). Enabled resolves the shared integration, stores the
 * selection's project handle and GUID, and locks a DTM instance. It then opens a proxy to check
 * whether the DTM is busy or online, and disposes the proxy and instance before returning.
 * ExecuteBatch exports using the handle and GUID stored by the last Enabled or IsVisible call,
 * without reading the selection again.
 */
using System;
using System.Drawing;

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
    /// Function to integrate a dtm's export command to elrevia.
    /// </summary>
    [TypeGuid("{A5E16B1B-B0E9-4645-A084-EC17B9EEB69E}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class ExportDtmCommand : IStandardCommand
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "exportdtm" };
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
            get { return Strings.CommandExportDtm_Name; }
        }

        public bool Enabled
        {
            get
            {
                Initialize();
                // Conditions short-circuit left to right, so an instance is locked only after the
                // project is loaded and a DTM-enabled object is selected.
                if ((_fdt != null) && (_fdt.CheckProjectLoadFinished()) && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) && DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
                {
                    IDTMProxy dtmProxy = _fdt.GetDtmProxy(_nProjectHandle, _objectGuid);
                    if (dtmProxy != null)
                    {
                        // Export is offered only while the DTM is neither busy nor online.
                        if (!dtmProxy.IsBusy && !dtmProxy.IsOnline)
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
            string error;
            // The false flag and the two empty strings are fixed values; the error text returned
            // through the out parameter is not used.
            _fdt.DtmExport(_nProjectHandle, _objectGuid, false, string.Empty, string.Empty, out error);
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                Initialize();
                // Visibility needs only a DTM-enabled selection in a navigator view; project-load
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
            get { return Strings.CommandExportDtm_Name; }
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
