/*
 * Adds a context-menu command that opens a modal dialog listing the DTM instances currently locked
 * by DtmInstanceController. Enabled and IsVisible both test the navigator selection. Each test
 * writes the selected project handle and object GUID into this object's fields through out
 * parameters. The command appears only while DTM instance counts are restricted and the active
 * view is a navigator. Running it does not depend on the selection: the dialog is filled from the
 * controller's locked-instance list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia;
using OEMFDTContainer.Runtime;
using Fdt.Dtm;

namespace PELTELOR.ElreVia.FdtIntegration
{
	/// <summary>
	/// The command takes no batch arguments and has no icons; the tooltip and description both
	/// reuse the command name string.
	/// </summary>
	[TypeGuid("{A976797E-D088-4fe0-9709-D04EF7F68E3F}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class CheckDtmInstancesCommand : IStandardCommand
	{
		/// <summary>
		/// The selection's project handle and object GUID are overwritten whenever Enabled or
		/// IsVisible calls a selection test, because out parameters are always assigned.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		
		/// <summary>
		/// Keyword pair under which this command is run from a batch line.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "checkdtminstances" };
		
		public string[] CreateBatchArguments()
		{
			// An empty argument list suffices, because ExecuteBatch reads the locked-instance list
			// and not any argument.
			return new string[0];
		}
		
		public void AddedToUI()
		{
			//dummy
		}

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }
		
		public Guid Category
		{
			get { return FdtConstants.GUID_FDTCOMMANDCATEGORY; }
		}

		public string Description
		{
			get { return Strings.CommandCheckDtmInstances_Name; }
		}

		public bool Enabled
		{
			get
			{
                // Nothing is enabled until the project has finished loading; the selection is
                // examined only after that.
                if (FdtIntegration.Singleton.CheckProjectLoadFinished())
                {
					// Either kind of selection enables the command; with the short-circuiting ||,
					// the second test runs and rewrites the fields only when the first returns
					// false.
					if (FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) || FdtIntegration.Singleton.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid))
						return true;
                }
				return false;
			}
		}

		public void ExecuteBatch(string[] arguments)
		{
			// The dialog is filled from the controller's locked instances and shown modally over
			// the main frame, so ExecuteBatch returns only once it is closed.
			DtmInstanceControlForm dlg = new DtmInstanceControlForm();
			dlg.Initialize(DtmInstanceController.LockedInstances);
			dlg.ShowDialog(APEnvironment.FrameForm);
		}

        public bool IsVisible(bool bContextMenu)
        {
            // Outside restricted-instance mode the command is never visible, in the main menu or
            // in the context menu.
            if (DtmInstanceController.RestrictDtmInstanceCount)
            {
                if (bContextMenu)
                {
                    if (FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid) || FdtIntegration.Singleton.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid))
                    {
                        // A missing frame counts as "no navigator", so the command stays hidden
                        // instead of dereferencing null.
                        INavigatorControl active = APEnvironment.Engine.Frame != null ? APEnvironment.Engine.Frame.ActiveView as INavigatorControl : null;
                        return active != null;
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
            get
            {
                return Strings.CommandCheckDtmInstances_Name;
            }
		}

		public void RemovedFromUI()
		{
			//dummy.
		}

		public Icon SmallIcon 
		{
			get { return null; }
		}

		public string ToolTipText
		{
			get { return Name;  }
		}
    }
}
