/*
 * Adds a context-menu command that uploads parameters from the selected DTM's device. Enabled
 * locks the instance and opens a temporary proxy. It requires a transfer kind other than
 * NotSupported or OnlineTransferNotActive, an idle proxy, and the Online, Offline or Transfer
 * state. Each path that gets a proxy disposes it and the instance before answering. ExecuteBatch
 * passes the handle and GUID left by the last Enabled or IsVisible call to ParameterUpload.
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
	[TypeGuid("{F5793D5B-11B2-46aa-9C01-97DFE0FE6FD0}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class ParameterUploadCommand : IStandardCommand
	{
		/// <summary>
		/// Selection written by Enabled and IsVisible and read by ExecuteBatch.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		
		/// <summary>
		/// Keyword pair for running the upload from a batch line.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "parameterupload" };
		
		public string[] CreateBatchArguments()
		{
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
			get { return Strings.CommandDtmParameterUpload_Name; }
		}

		public bool Enabled
		{
			get
			{
				if(FdtIntegration.Singleton.CheckProjectLoadFinished())
				{
					if(FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
					{
						// Without the lock, no proxy is opened and upload stays disabled.
						if(DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
						{
							IDTMProxy proxy = FdtIntegration.Singleton.GetDtmProxy(_nProjectHandle, _objectGuid);
							if(proxy != null)
							{
								// UploadOnly passes this test, whereas the download command
								// rejects it; OnlineTransferNotActive is rejected here instead.
								if(proxy.SupportedOnlineTransfer != Fdt.Dtm.SupportedTransfer.NotSupported && proxy.SupportedOnlineTransfer != Fdt.Dtm.SupportedTransfer.OnlineTransferNotActive)
								{
									//transfer progress is inactive
									if(!proxy.IsBusy)
									{
										// Any state other than these three disables the upload
										// even when the proxy is idle.
										if(proxy.DTMState == DTMStateEnum.Online || proxy.DTMState == DTMStateEnum.Offline || proxy.DTMState == DTMStateEnum.Transfer)
										{
											// Disposed before returning true, so the check leaves
											// no live proxy behind.
											DtmInstanceController.DisposeDtmProxyAndInstance(proxy, _objectGuid);
											return true;
										}
									}
								}
								// Every failed test after the proxy exists ends here, so the false
								// paths dispose the proxy too.
								DtmInstanceController.DisposeDtmProxyAndInstance(proxy, _objectGuid);
							}
						}
					}
				}
				return false;
			}
		}

		public void ExecuteBatch(string[] arguments)
		{
			// Uses the cached handle and GUID without re-reading the selection.
			FdtIntegration.Singleton.ParameterUpload(_nProjectHandle, _objectGuid, true);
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
            get
            {
                return Strings.CommandDtmParameterUpload_Name;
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
