/*
 * Adds a context-menu command that takes the selected DTM offline. Enabled checks for a finished
 * project load and a DTM-enabled selection. It then locks the instance and allows the command only
 * while the DTM reports the Transfer or Online state. ExecuteBatch tests the selection again
 * rather than trusting the fields. It therefore acts on the current selection and does nothing if
 * that selection is not DTM-enabled.
 */
using System;
using System.Drawing;
using OEMFDTContainer.Runtime;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia;

namespace PELTELOR.ElreVia.FdtIntegration
{
	[TypeGuid("{C2B8FB4C-11EC-43a5-8CCB-6639190BCBD2}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class GoOfflineCommand : IStandardCommand
	{
		/// <summary>
		/// Selection written through out parameters by every selection test in this class.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		/// <summary>
		/// Keyword pair for running this command from a batch line.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "gooffline" };
		
		public string[] CreateBatchArguments()
		{
			return new string[0];
		}
		
		public void AddedToUI()
		{
			//no menu or toolbar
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
			get { return Strings.CommandDtmGoOffline_Name; }
		}

		public bool Enabled
		{
			get
			{
				if(FdtIntegration.Singleton.CheckProjectLoadFinished())
				{
					if(FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
					{
						// If the instance cannot be locked, the state is never read and the
						// command stays disabled.
						if(DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
						{
							// The state comes from GetDtmState, so this check opens no proxy of
							// its own.
							var dtmState = FdtIntegration.Singleton.GetDtmState(_nProjectHandle, _objectGuid);
							if(dtmState == DTMStateEnum.Transfer || dtmState == DTMStateEnum.Online) //enable in transfer and online state
								return true;
						}
					}
				}
				return false;
			}
		}

		public void ExecuteBatch(string[] arguments)
		{
			// The selection is read afresh here, so a change since the last Enabled call does not
			// send the call to the wrong object.
			if(FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
				FdtIntegration.Singleton.GoOffline(_nProjectHandle, _objectGuid, false);
		}

        public bool IsVisible(bool bContextMenu)
        {
            // Shown only in a context menu, for a DTM-enabled selection, while a navigator is the
            // active view.
            if (bContextMenu && FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
            {
                INavigatorControl active = APEnvironment.Engine.Frame != null ? APEnvironment.Engine.Frame.ActiveView as INavigatorControl : null;
                return active != null;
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
			//no menu or toolbar
		}

		public Icon SmallIcon 
		{
			get { return null; }
		}

		public string ToolTipText 
		{
			get { return Name; }
		}
    }
}
