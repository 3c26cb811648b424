/*
 * Adds two context-menu commands that start a parameter download. One acts on a single DTM-enabled
 * object and the other on a device object with children. The single-object Enabled check locks the
 * DTM instance and opens a temporary proxy. It then inspects the proxy's transfer support, busy
 * flag and state, and disposes the proxy and instance before it answers. Both ExecuteBatch methods
 * pass on the project handle and object GUID left in the fields by the most recent Enabled or
 * IsVisible call, so one of those must have run against the current selection first.
 */
using System;
using System.Drawing;
using OEMFDTContainer.Runtime;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Object;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia;

namespace PELTELOR.ElreVia.FdtIntegration
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{B151F132-57E4-4813-A227-BCB1C76F97EE}")]
    public class ParameterDownloadCommand : IStandardCommand
	{
		/// <summary>
		/// Selection written through out parameters by Enabled and IsVisible, then read by
		/// ExecuteBatch.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		
		/// <summary>
		/// Keyword pair for running the single-object download from a batch line.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "parameterdownload" };
		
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
			get { return Strings.CommandDtmParameterDownload_Name; }
		}

		public bool Enabled
		{
			get
			{
				if(FdtIntegration.Singleton.CheckProjectLoadFinished())
				{
					if(FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
					{
						// If the instance cannot be locked for a command, no proxy is created and
						// the command stays disabled.
						if(DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
						{
							// This proxy exists only for the checks below; every path that
							// receives a non-null proxy disposes it together with the instance
							// before returning.
							IDTMProxy proxy = FdtIntegration.Singleton.GetDtmProxy(_nProjectHandle, _objectGuid);
							if(proxy != null)
							{
								// A download needs the transfer kind to allow writing to the
								// device, so NotSupported and UploadOnly both leave the command
								// disabled.
								if(proxy.SupportedOnlineTransfer != Fdt.Dtm.SupportedTransfer.NotSupported && proxy.SupportedOnlineTransfer != Fdt.Dtm.SupportedTransfer.UploadOnly)
								{
									//transfer progress is inactive
									if(!proxy.IsBusy)
									{
										// The DTM must be in the Online, Offline or Transfer
										// state; any other state disables the command.
										if(proxy.DTMState == DTMStateEnum.Online || proxy.DTMState == DTMStateEnum.Offline || proxy.DTMState == DTMStateEnum.Transfer)
										{
											// Disposed before returning true, so the check leaves
											// no live proxy or instance behind.
											DtmInstanceController.DisposeDtmProxyAndInstance(proxy, _objectGuid);
											return true;
										}
									}
								}
								// Every failed test after the proxy exists falls through to here,
								// so the false paths dispose the proxy as well.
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
			// Uses the handle and GUID from the last Enabled or IsVisible call and does not
			// re-read the selection.
			FdtIntegration.Singleton.ParameterDownload(_nProjectHandle, _objectGuid, true);
		}

        public bool IsVisible(bool bContextMenu)
        {
            // Shown only in a context menu, for a DTM-enabled selection, while the active view is
            // a navigator.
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
                return Strings.CommandDtmParameterDownload_Name;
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


    /// <summary>
    /// This variant is for a device object with children. It neither locks an instance nor opens a
    /// proxy, so transfer support and DTM state are not checked here.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{979785EF-8CE9-4d27-9EE2-335C68D2EAB7}")]
    public class ChildParameterDownloadCommand : IStandardCommand
    {
        private int _nProjectHandle;
        private Guid _objectGuid;

        /// <summary>
        /// Keyword pair for running the child download from a batch line.
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "childparameterdownload" };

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
            get { return Strings.CommandChildParameterDownload_Name; }
        }

        public bool Enabled
        {
            get
            {
                if (FdtIntegration.Singleton.CheckProjectLoadFinished())
                {
                    // The out parameters are rewritten even when this test fails.
                    if (FdtIntegration.Singleton.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void ExecuteBatch(string[] arguments)
        {
            // Hands the parent object to TriggerDtmParameterDownload rather than to
            // ParameterDownload.
            FdtIntegration.Singleton.TriggerDtmParameterDownload(_nProjectHandle, _objectGuid, true);
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                INavigatorControl active = APEnvironment.Engine.Frame != null ? APEnvironment.Engine.Frame.ActiveView as INavigatorControl : null;
                // The navigator check comes first, so the selection test, and its writes to the
                // fields, run only when the active view is a navigator.
                return active != null && FdtIntegration.Singleton.SelectedObjectHasChildsAndIsDeviceObject(out _nProjectHandle, out _objectGuid);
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
                return Strings.CommandChildParameterDownload_Name;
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
            get { return Name; }
        }
    }
}
