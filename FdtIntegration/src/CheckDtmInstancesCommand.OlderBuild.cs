/*
 * Provides a menu and batch command ("fdt checkdtminstances") that opens a modal dialog listing
 * the DTM instances currently locked in DtmInstanceController. Enabled and IsVisible obtain the
 * shared FdtIntegration through Initialize. While checking, they store the selected object's
 * project handle and GUID in the instance fields. The context-menu entry appears only while
 * DtmInstanceController.RestrictDtmInstanceCount is set and a navigator view is active.
 * ExecuteBatch passes the locked-instance set and the integration object to the form.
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
    /// Function to integrate a command to control DTM-instance locking to elrevia.
    /// </summary>
    [TypeGuid("{A976797E-D088-4fe0-9709-D04EF7F68E3F}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class CheckDtmInstancesCommand : IStandardCommand
    {
        /// <summary>
        /// Token sequence under which the command is offered for batch execution; BatchCommand
        /// returns it unchanged.
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "checkdtminstances" };
        private FdtIntegration _fdt;
        /// <summary>
        /// Filled through out parameters by Enabled and IsVisible; ExecuteBatch in this class does
        /// not read it.
        /// </summary>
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
            get { return Strings.CommandCheckDtmInstances_Name; }
        }

        /// <summary>
        /// The command is enabled if the project has been loaded and a DTM-enabled object
        /// or a device object with children is selected.
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Enabled can be queried before any other member, so the integration is resolved
                // here first; a null result keeps the command disabled.
                Initialize();
                // The DTM-enabled check runs first and the device-with-children check runs only if
                // it fails, so the last check evaluated decides the stored handle and GUID.
                if ((_fdt != null) && _fdt.CheckProjectLoadFinished() && (_fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) || _fdt.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid)))
                {
                    return true;
                }
                return false;
            }
        }

        public void ExecuteBatch(string[] arguments)
        {
            Initialize();

            DtmInstanceControlForm dtmForm = new DtmInstanceControlForm();
            dtmForm.Initialize(DtmInstanceController.LockedInstances, _fdt);
            // ShowDialog blocks until the form is closed, with the main frame form as its owner.
            dtmForm.ShowDialog(SystemInstances.FrameForm);
        }

        public bool IsVisible(bool bContextMenu)
        {
            // Without an instance-count restriction the entry stays hidden in every menu.
            if (DtmInstanceController.RestrictDtmInstanceCount)
            {
                if (bContextMenu)
                {
                    Initialize();
                    if ((_fdt != null) && (_fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) || _fdt.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid)))
                    {
                        // The active view is looked up only when a frame exists; any view other
                        // than a navigator hides the entry.
                        INavigatorControl navigator = SystemInstances.Engine.Frame != null ? (SystemInstances.Engine.Frame.ActiveView as INavigatorControl) : null;
                        return navigator != null;
                    }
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
            get { return Strings.CommandCheckDtmInstances_Name; }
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

        /// <summary>
        /// Caches the integration on first use; a null result is requested again on the next call.
        /// </summary>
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
