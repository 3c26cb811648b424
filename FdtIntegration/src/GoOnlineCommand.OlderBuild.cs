/*
 * Offers a go-online command for the selected object's DTM through the navigator context menu and
 * the batch interface ("fdt goonline"). Enabled requires a loaded project, a DTM-enabled selection
 * and a successfully locked instance. It then reads the DTM state through the integration and
 * enables the command only when that state is Offline. ExecuteBatch reads the selection again
 * before calling GoOnline, so it acts on the object selected when it runs rather than on values
 * stored earlier.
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
    /// Function to integrate a dtm's go online command to elrevia.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{93426757-3488-4cb2-B0B7-8351451CDC6A}")]
    public class GoOnlineCommand : IStandardCommand
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "goonline" };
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
            get { return Strings.CommandDtmGoOnline_Name; }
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
                    // Only Offline qualifies, so OnlineNotAvailable, Online and every other state
                    // leave the command disabled.
                    if (dtmState == DTMStateEnum.Offline)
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
            // captured handle and GUID are passed to GoOnline.
            if (_fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
            {
                _fdt.GoOnline(_nProjectHandle, _objectGuid);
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
            get { return Strings.CommandDtmGoOnline_Name; }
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
