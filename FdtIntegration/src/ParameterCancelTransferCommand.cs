/*
 * Adds a context-menu command that cancels a running parameter transfer on the selected DTM.
 * Enabled locks the instance and opens a temporary proxy. It allows the command only if the DTM
 * supports online transfer in some form and the proxy reports busy, which is the reverse of the
 * busy test in the upload and download commands. Every path that obtains a proxy disposes it
 * before returning. ExecuteBatch uses the handle and GUID stored by the last Enabled or IsVisible
 * call.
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
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{7612370F-1D8B-4cdd-8634-AA6336984A51}")]
    public class ParameterCancelTransferCommand : IStandardCommand
	{
		/// <summary>
		/// Selection written by Enabled and IsVisible and read by ExecuteBatch.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		
		/// <summary>
		/// Keyword pair for running the cancel command from a batch line.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "parametercanceltransfer" };
		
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
			get { return Strings.CommandDtmParameterCancelTransfer_Name; }
		}

		public bool Enabled
		{
			get
			{
				if(FdtIntegration.Singleton.CheckProjectLoadFinished())
				{
					if(FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
					{
						// Without the lock, no proxy is opened and cancel stays disabled.
						if(DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
						{
							IDTMProxy proxy = FdtIntegration.Singleton.GetDtmProxy(_nProjectHandle, _objectGuid);
							if(proxy != null)
							{
								// Every transfer kind except NotSupported passes, including
								// UploadOnly.
								if(proxy.SupportedOnlineTransfer != Fdt.Dtm.SupportedTransfer.NotSupported)
								{
									//transfer progress active
									if(proxy.IsBusy)
									{
										// Disposed before returning true, so only the cached
										// selection remains for ExecuteBatch.
										DtmInstanceController.DisposeDtmProxyAndInstance(proxy, _objectGuid);
										return true;
									}
								}
								// Reached whenever transfer is unsupported or the proxy is idle,
								// so those paths also release the proxy.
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
			// Does not re-read the selection; it depends on the fields being current.
			FdtIntegration.Singleton.ParameterCancelTransfer(_nProjectHandle, _objectGuid);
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
                return Strings.CommandDtmParameterCancelTransfer_Name;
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
