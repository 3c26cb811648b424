/*
 * Adds a context-menu command that brings the selected DTM online. Enabled checks for a finished
 * project load and a DTM-enabled selection, locks the instance, and allows the command only in the
 * Offline state. ExecuteBatch re-tests the selection and calls GoOnline only when it is
 * DTM-enabled. Because the offline command accepts only Transfer or Online, at most one of the two
 * is enabled for a given state reading.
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
	[TypeGuid("{93426757-3488-4cb2-B0B7-8351451CDC6A}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class GoOnlineCommand : IStandardCommand
	{
		/// <summary>
		/// Selection written through out parameters by every selection test in this class.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		/// <summary>
		/// Keyword pair for running this command from a batch line.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "goonline" };
		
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
			get { return Strings.CommandDtmGoOnline_Name; }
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
							var dtmState = FdtIntegration.Singleton.GetDtmState(_nProjectHandle, _objectGuid);
							// Online and Transfer both leave this disabled, so a DTM that is
							// mid-transfer cannot be sent online again.
							if(dtmState == DTMStateEnum.Offline) //in offline state
								return true;
						}
					}
				}
				return false;
			}
		}

		public void ExecuteBatch(string[] arguments)
		{
			// The selection is read afresh rather than relying on the fields set during Enabled.
			if(FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
				FdtIntegration.Singleton.GoOnline(_nProjectHandle, _objectGuid);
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
			get { return Strings.CommandDtmGoOnline_Name; }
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
