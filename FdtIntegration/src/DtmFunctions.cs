/*
 * Context-menu command that lists the enabled, visible functions of the DTM behind the selected
 * navigator object as subcommands and runs the one picked. Reading Subcommands locks the DTM
 * instance for the command, fetches its function XML and fills _dtmFunctions in the same order as
 * the labels it returns. A label's position is therefore the index that CreateBatchArguments
 * encodes and ExecuteBatch later uses. Enabled, IsVisible and Subcommands each refresh the shared
 * project handle and object GUID through IsSelectedObjectDtmEnabled, and ExecuteBatch uses
 * whichever pair was stored last.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using System.Windows.Forms;
using PELTELOR.ElreVia.FdtIntegration;
using System.Diagnostics.CodeAnalysis;
using PELTELOR.ElreVia.NavigatorControl;


namespace PELTELOR.ElreVia.FdtIntegration
{
    [TypeGuid("{D780E95A-9F7F-474a-828C-9AEEB2B2E118}")]
    [SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class DtmFunctions : IListCommand2
    {
        #region Private data members

        /// <summary>
        /// Fetched lazily by Initialize; while it is still null, Enabled and IsVisible return
        /// false.
        /// </summary>
        private FdtIntegration _fdt = null;
        /// <summary>
        /// Project handle and GUID are written through out parameters by every
        /// IsSelectedObjectDtmEnabled call in this class and read by ExecuteBatch.
        /// </summary>
        private int _nProjectHandle;
        private Guid _objectGuid;
        /// <summary>
        /// Functions shown by the last Subcommands read, index-aligned with the labels it returned.
        /// </summary>
        private List<OEMFDTContainer.Runtime.Xml.DTMFunction> _dtmFunctions = new List<OEMFDTContainer.Runtime.Xml.DTMFunction>();
        #endregion

        #region IBatchCommand Members
        public string[] CreateBatchArguments(int nIndex, bool bInvokedByContextMenu)
        {
            // The index travels as a decimal string that ExecuteBatch converts back with
            // Convert.ToInt16; the context-menu flag is not encoded.
            return new string[] { nIndex.ToString() };
        }
        #endregion
       
        #region ISubCommand Members
        public string[] Subcommands
        {
            get
            {
                List<string> subCommands = new List<string>();
                // Enabled calls Initialize, so _fdt is set before the null check here; the
                // selection is then queried again, which refreshes the stored handle and GUID.
                if ((Enabled == true) && (_fdt != null) && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
                {
                    // Cleared before the lock attempt, so a failed lock or missing XML leaves no
                    // stale functions behind an empty label list.
                    _dtmFunctions.Clear();
                    if (DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
                    {
                        OEMFDTContainer.Runtime.Xml.DTMFunctionXml dtmFunctionXml = _fdt.GetDtmFunctionXml(_nProjectHandle, _objectGuid);
                        if (dtmFunctionXml != null)
                        {
                            foreach (OEMFDTContainer.Runtime.Xml.DTMFunction function in dtmFunctionXml.Functions)
                            {
                                // Only functions whose status exists, is enabled and is not hidden
                                // are offered; adding the function and its label together keeps
                                // both lists in step, e.g. if the second of three functions is
                                // hidden, label 1 maps to the third function.
                                if (function.Status != null
                                    && function.Status.IsEnabled == true
                                    && function.Status.IsHidden == false)
                                {
                                    _dtmFunctions.Add(function);
                                    subCommands.Add(function.Label);
                                }
                            }
                        }
                    }
                }
                return subCommands.ToArray();
            }
        }

        public string[] CreateBatchArguments(int nIndex)
        {
            return CreateBatchArguments(nIndex,false);
        }

        #endregion
        
        #region ICommand Members

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public Guid Category
        {
            get { return FdtConstants.GUID_FDTCOMMANDCATEGORY; }
        }

        public string Name
        {
            get { return Strings.CommandDtmFunctions_Name; }
        }

        public string Description
        {
            get { return Strings.CommandDtmFunctions_Name; }
        }

        public string ToolTipText
        {
            get { return this.Name; }
        }

        public System.Drawing.Icon SmallIcon
        {
            get { return null; }
        }

        public System.Drawing.Icon LargeIcon
        {
            get { return null; }
        }

        public bool Enabled
        {
            get 
            {
                // Ensures _fdt is looked up before it is tested.
                Initialize();

                if (_fdt == null)
                {
                    return false;
                }
                else
                {
                    // Short-circuit: the selection, and with it the stored handle and GUID, is
                    // queried only once project loading has finished.
                    return ((_fdt.CheckProjectLoadFinished())
                        && (_fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid)));
                }
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            //only visible in context menu; not in menu
            if (bContextMenu == true)
            {
                Initialize();

                if (_fdt != null && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
                {
                    // Shown only when the frame's active view is a navigator control; a missing
                    // frame counts as no navigator.
                    INavigatorControl navi = Core.SystemInstances.Engine.Frame != null ? Core.SystemInstances.Engine.Frame.ActiveView as INavigatorControl : null;
                    return (navi != null);
                }
            }
            return false;
        }
        #endregion
        
        #region IBatchableCommand Members

        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "dtmfunctions" };

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        public void ExecuteBatch(string[] arguments)
        {
            Initialize();

            // Indexes the list built by the most recent Subcommands read, so a batch call needs
            // that read to have happened for the same selection; the function's HasGUI flag is
            // passed with the stored handle and GUID.
            OEMFDTContainer.Runtime.Xml.DTMFunction func = _dtmFunctions[Convert.ToInt16(arguments[0])];
            _fdt.ExecuteDtmFunction(func, func.HasGUI, _nProjectHandle, _objectGuid);
        }

        #endregion

        /// <summary>
        /// Called at the start of every public entry that uses _fdt; repeats the lookup only while
        /// the field is still null.
        /// </summary>
        private void Initialize()
        {
            if (_fdt == null)
            {
                _fdt = FdtHelper.GetFdtIntegration();
            }
        }
    }
}
