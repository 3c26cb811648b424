/*
 * Adds a list command whose subcommands are the standard functions of the selected DTM, one menu
 * entry per function. Reading Subcommands locks the instance and fetches the DTM's function items.
 * It keeps the shown, enabled ones with a named ApplicationId and fills the entry names and
 * _functions in matching order. The chosen entry's index returns as the only batch argument, and
 * ExecuteBatch uses it to index _functions. Subcommands must therefore have been read for the same
 * selection before ExecuteBatch runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.NavigatorControl;
using OEMFDTContainer.Runtime;
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using PELTELOR.ElreVia;
using Math = System.Math;
using ApplicationId = Fdt.ApplicationId;

namespace PELTELOR.ElreVia.FdtIntegration
{
	[TypeGuid("{A4D7C288-B07E-4a36-9CCF-0B501D10699F}")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class DtmStandardFunctions : IListCommand2
	{
		/// <summary>
		/// Selection shared by Subcommands, Enabled, IsVisible and ExecuteBatch; each selection
		/// test overwrites it.
		/// </summary>
		private int _nProjectHandle;
		private Guid _objectGuid;
		
        #region IListCommand2 Members
		private static readonly string[] BATCH_COMMAND = new string[] {"fdt", "dtmstandardfunctions" };

		/// <summary>
		/// The only argument is the entry index as a decimal string; the context-menu flag does not
		/// change it. For example, index 2 gives { "2" }.
		/// </summary>
		public string[] CreateBatchArguments(int nIndex, bool bInvokedByContextMenu)
		{
			return new string [] {nIndex.ToString()};
		}

		public string[] Subcommands
		{
			get 
			{	
				List<string> list = new List<string>();
				
				// Enabled already tests the selection; the second test writes the handle and GUID
				// again.
				if(Enabled && FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
				{
					// The list is cleared only once the selection test passes; when it fails, an
					// empty array is returned but _functions keeps its earlier contents.
					_functions.Clear();

					// Without the lock, no functions are read and the menu gets no entries.
					if(DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
					{
						int nReturn;
						List<FunctionItem> functions = FdtIntegration.Singleton.GetDtmFunctionItems(_nProjectHandle, _objectGuid, out nReturn);
						// A null list or an empty list both yield no entries.
						if (functions != null && functions.Count > 0)
						{ 
							foreach(FunctionItem function in functions)
							{
								// An item qualifies only if it is an ExecutableFunction that is
								// not hidden, is enabled and has an ApplicationId.
								if (function is ExecutableFunction && !(function as ExecutableFunction).Hidden && (function as ExecutableFunction).Enabled)
								{
									ApplicationId? id = (function as ExecutableFunction).ApplicationId;
									if (id != null)
									{
										// The function's ApplicationId is compared by name with
										// each named enum member. A value with no member name
										// prints as a number and never matches. The break adds
										// each function at most once.
										foreach (ApplicationId val in Enum.GetValues(typeof(ApplicationId)))
										{
											string name = Enum.GetName(typeof(ApplicationId), val);

										    ApplicationId? applicationId = (function as ExecutableFunction).ApplicationId;
										    if (applicationId != null)
										    {
										        string strVal = applicationId.Value.ToString();

										        if (strVal == name)
										        {
										            // The function and its display name are added
										            // together, so an entry's index in the returned
										            // array equals its index in _functions.
										            _functions.Add(function as ExecutableFunction);
										            list.Add(FdtHelper.GetNameForFdtApplicationID((function as ExecutableFunction).ApplicationId));
										            break;
										        }
										    }
										}
									}
								}
							}
						}
					}
				}
				return list.ToArray();
			}
		}

		public string[] CreateBatchArguments(int nIndex)
		{
			// Same as the two-argument form with the context-menu flag set to false.
			return CreateBatchArguments(nIndex, false);
		}

		public void AddedToUI()
		{
			//dummy
		}

		public void RemovedFromUI()
		{
			//dummy.
		}
        #endregion

        #region ICommand Members
	
		public Guid Category
		{
			get { return FdtConstants.GUID_FDTCOMMANDCATEGORY; }
		}

		public string Name
		{
			get { return Strings.CommandDtmStandardFunctions_Name; }
		}

		public string Description
		{
			get { return Strings.CommandDtmStandardFunctions_Name; }
		}

		public string ToolTipText
		{
			get { return Name; }
		}
	
		public Icon SmallIcon 
		{
			get { return null; }
		}
	
		public Icon LargeIcon 
		{
			get { return null; }
		}

		public bool Enabled 
		{
			get
            {
                // Requires a finished project load and a DTM-enabled selection; the selection test
                // also refreshes the handle and GUID.
                return (FdtIntegration.Singleton.CheckProjectLoadFinished() &&
                FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid));
            }
		}

		public bool IsVisible(bool bContextMenu)
		{
            if (bContextMenu && FdtIntegration.Singleton.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
            {
                INavigatorControl active = APEnvironment.Engine.Frame != null ? APEnvironment.Engine.Frame.ActiveView as INavigatorControl : null;
                return active != null;
            }
            return false;
		}

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

		public void ExecuteBatch(string[] arguments)
		{
            // arguments[0] is the index produced by CreateBatchArguments and is parsed with
            // Convert.ToInt16. It must fall inside _functions as built by the last read of
            // Subcommands.
            FdtIntegration.Singleton.ExecuteDtmFunction(_functions[Convert.ToInt16(arguments[0])], true, _nProjectHandle, _objectGuid);
		}
        #endregion

        /// <summary>
        /// Functions behind the current subcommand entries, in the same order; only Subcommands
        /// rebuilds this list.
        /// </summary>
        private List<ExecutableFunction> _functions = new List<ExecutableFunction>();
    }
}
