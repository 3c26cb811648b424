/*
 * Offers a parameter upload for the selected object's DTM through the navigator context menu and
 * the batch interface ("fdt parameterupload"). Enabled stores the selection's project handle and
 * GUID, locks a DTM instance and opens a proxy. It enables the command only when the DTM supports
 * online functions, is not busy and is in one of three accepted states. The proxy and instance are
 * disposed before Enabled returns. ExecuteBatch uploads for the handle and GUID stored by the last
 * Enabled or IsVisible call and does not read the selection again.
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
    /// Function to integrate a dtm's parameter upload command to elrevia.
    /// </summary>
    [TypeGuid("{F5793D5B-11B2-46aa-9C01-97DFE0FE6FD0}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class ParameterUploadCommand : IStandardCommand
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "parameterupload" };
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
            get { return Strings.CommandDtmParameterUpload_Name; }
        }

        /// <summary>
        /// The command is enabled if there is one of the following states:
        /// <list type="bullet">
        /// <item>offline</item>
        /// <item>online not available</item>
        /// <item>online</item>
        /// </list>
        /// </summary>
        /// <remarks>
        /// Supports only the states listed above.
        /// </remarks>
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
                        // Besides the listed states, the DTM must support online functions and
                        // must not be busy; a busy DTM disables the command even when it is
                        // Online.
                        if (dtmProxy.SupportsOnlineFunctions && !dtmProxy.IsBusy)
                        {
                            // Any state outside these three falls through to the disposal below
                            // and leaves the command disabled.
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
            // true is a fixed argument; if no Enabled or IsVisible call has run, the fields still
            // hold their default values.
            _fdt.ParameterUpload(_nProjectHandle, _objectGuid, true);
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
            get { return Strings.CommandDtmParameterUpload_Name; }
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
