/*
 * Offers a go-offline command for the selected object's DTM through the navigator context menu and
 * the batch interface ("fdt gooffline"). Enabled requires a loaded project, a DTM-enabled
 * selection and a successfully locked instance. It then asks the integration for the DTM state and
 * enables the command only for the two online states. ExecuteBatch reads the selection again
 * before calling GoOffline, so it acts on the object selected when it runs.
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
    /// Function to integrate a dtm's go offline command to elrevia.
    /// </summary>
    [TypeGuid("{C2B8FB4C-11EC-43a5-8CCB-6639190BCBD2}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class GoOfflineCommand : IStandardCommand
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "gooffline" };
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
            get { return Strings.CommandDtmGoOffline_Name; }
        }

        public bool Enabled
        {
            get
            {
                Initialize();
                // Short-circuit order means the instance lock is attempted only after the project
                // and selection checks pass.
                if ((_fdt != null) && _fdt.CheckProjectLoadFinished() && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) && DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
                {
                    // The state is read through the integration by handle and GUID; no proxy is
                    // opened or disposed here.
                    DTMStateEnum dtmState = _fdt.GetDtmState(_nProjectHandle, _objectGuid);
                    // Online and OnlineNotAvailable both enable the command; Offline or any other
                    // state leaves it disabled.
                    if (dtmState == DTMStateEnum.Online || dtmState == DTMStateEnum.OnlineNotAvailable)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void ExecuteBatch(string[] arguments)
        {
            Initialize();
            // If the current selection is not DTM-enabled nothing happens; otherwise the freshly
            // captured handle and GUID are used.
            if (_fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
            {
                // The false argument is a fixed value passed to GoOffline.
                _fdt.GoOffline(_nProjectHandle, _objectGuid, false);
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                Initialize();
                // Visibility checks only the selection and the active view, not the DTM state.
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
            get { return Strings.CommandDtmGoOffline_Name; }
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
