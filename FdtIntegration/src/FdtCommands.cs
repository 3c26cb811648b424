/*
 * Declares the FDT command category and a context-menu command that imports a DTM for the selected
 * device. ImportDtmCommand fetches the integration object on first use. Each time the UI queries
 * IsVisible or Enabled, it stores the project handle and object GUID of the selected DTM host.
 * ExecuteBatch later passes those stored values to DtmImport. FdtCommandCategory supplies the
 * category texts and exposes the GUID from its own TypeGuid attribute.
 */
using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;
using System.Windows.Forms;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia.DeviceObject;
using System.Reflection;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Only offered in the context menu. IsVisible returns false for every other place; the
    /// window gives ExecuteBatch no file (the import asks for it), a batch line names the zip file.
    /// </summary>
    [SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{90105DD8-2E8F-410a-9774-AFC90030B8EC}")]
    public class ImportDtmCommand : IStandardCommand
    {
        public String[] CreateBatchArguments()
        {
            // Produces no arguments; any file name comes only from whoever calls ExecuteBatch.
            return new String[0];
        }

        public void AddedToUI()
        {
        }

        public String[] BatchCommand
        {
            get { return ImportDtmCommand.BATCH_COMMAND; }
        }

        public Guid Category
        {
            get { return FdtConstants.GUID_FDTCOMMANDCATEGORY; }
        }

        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "importdtm" };
        private FdtIntegration _fdt;
        /// <summary>
        /// Filled as out arguments by IsSelectedObjectDtmHost in Enabled and IsVisible, then read
        /// by ExecuteBatch.
        /// </summary>
        private int _nProjectHandle;
        private Guid _objectGuid;

        public string Description
        {
            get { return Strings.CommandImportDtm_Name; }
        }

        public bool Enabled
        {
            get
            {
                Initialize();
                // Short-circuits, so the selection is checked only when the integration object
                // exists and project loading has finished.
                return ((_fdt != null) && _fdt.CheckProjectLoadFinished() && (_fdt.IsSelectedObjectDtmHost(out _nProjectHandle, out _objectGuid)));
            }
        }

        public void ExecuteBatch(String[] arguments)
        {
            Guid processID;
            string stDevErrMessage;
            // Passes the first argument as the file, or an empty string when there is none. The
            // process ID and error message returned by DtmImport are discarded.
            _fdt.DtmImport(_nProjectHandle, _objectGuid, false, arguments != null && arguments.Length > 0 ? arguments[0] : String.Empty, out processID, out stDevErrMessage);
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                Initialize();
                // Shown only when the active view of the frame is the navigator and a DTM host is
                // selected.
                INavigatorControl navigator = (SystemInstances.Engine.Frame != null) ? (SystemInstances.Engine.Frame.ActiveView as INavigatorControl) : null;
                return ((navigator != null) && (_fdt != null) && (_fdt.IsSelectedObjectDtmHost(out _nProjectHandle, out _objectGuid)));
            }
            return false;
        }

        public Icon LargeIcon
        {
            get { return null; }
        }

        public string Name
        {
            get { return Strings.CommandImportDtm_Name; }
        }

        public void RemovedFromUI()
        {
        }

        public Icon SmallIcon
        {
            get { return null; }
        }

        public String ToolTipText
        {
            get { return Name; }
        }

        private void Initialize()
        {
            // Fetched once and then reused by every later call.
            if (_fdt == null)
                _fdt = FdtHelper.GetFdtIntegration();
        }
    }

    [TypeGuid("{1260DD67-6E1D-4e7b-BB9F-351070E52587}")]
    public class FdtCommandCategory : ICommandCategory
    {
        public string Description
        {
            get { return Strings.CommandFdtCategory; }
        }

        public string Text
        {
            get { return Strings.CommandFdtCategory; }
        }

        /// <summary>
        /// Reads the first TypeGuid attribute on this class through reflection on each access.
        /// </summary>
        public static Guid Guid { get { return ((TypeGuidAttribute)typeof(FdtCommandCategory).GetCustomAttributes(typeof(TypeGuidAttribute), false)[0]).Guid; } }
    }
}
