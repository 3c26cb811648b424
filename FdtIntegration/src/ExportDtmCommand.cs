/*
 * Adds a context-menu command that exports the selected DTM. Enabled locks the DTM instance and
 * opens a temporary proxy. It allows the export only when the DTM is neither busy nor online, and
 * disposes the proxy and instance before returning. ExecuteBatch splits an optional file path
 * argument into a folder and a file name. It passes them to DtmExport together with the handle and
 * GUID left by the last Enabled or IsVisible call.
 */
using System;
using System.Drawing;
using OEMFDTContainer.Runtime;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia;
using Fdt.Dtm;

namespace PELTELOR.ElreVia.FdtIntegration
{
	[TypeGuid("{A5E16B1B-B0E9-4645-A084-EC17B9EEB69E}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class ExportDtmCommand : IStandardCommand
	{
		/// <summary>
		/// Selection written by Enabled and IsVisible and read by ExecuteBatch.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		
		/// <summary>
		/// Keyword pair for running the export from a batch line; an extra argument names the file.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "exportdtm" };
		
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
			get { return Strings.CommandExportDtm_Name; }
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
						// export stays disabled.
						if(DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
						{
							IDTMProxy proxy = FdtIntegration.Singleton.GetDtmProxy(_nProjectHandle, _objectGuid);
							if(proxy != null)
							{ 
								// Both conditions are required: a busy proxy or an online DTM
								// disables export.
								if(!proxy.IsBusy && !proxy.IsOnline)
								{
                                    DtmInstanceController.DisposeDtmProxyAndInstance(proxy, _objectGuid);
                                    return true;
								}
                                // The proxy is disposed on the false path as well, so no proxy or
                                // instance outlives the check.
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
            // With no argument, both the folder and the file name are empty strings. With one, a
            // relative path is first made absolute against the current directory, so "a.zip"
            // becomes the current folder plus "a.zip".
            string stError;
            // The window gives no file (the export asks for it); a batch line names the zip file.
            string stFile = arguments != null && arguments.Length > 0 ? System.IO.Path.GetFullPath(arguments[0]) : null;

            // The error text is not used here; the call is made only for the export itself.
            FdtIntegration.Singleton.DtmExport(_nProjectHandle, _objectGuid, false, stFile != null ? System.IO.Path.GetDirectoryName(stFile) : string.Empty,
                stFile != null ? System.IO.Path.GetFileName(stFile) : string.Empty, out stError);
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
                return Strings.CommandExportDtm_Name;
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
