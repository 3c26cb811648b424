/*
 * Lists the standard functions declared by the selected object's DTM as subcommands and runs the
 * chosen one in batch mode. Reading Subcommands rebuilds _dtmFunctions from the DTM's function
 * XML, keeping only enabled, non-hidden entries, and returns their display names in the same
 * order. CreateBatchArguments encodes the chosen position as text, and ExecuteBatch parses it back
 * to index _dtmFunctions. Subcommands must therefore have been read for the current selection
 * before a subcommand runs. ExecuteBatch also reuses the project handle and object GUID last
 * captured by Enabled, IsVisible or Subcommands.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

using PELTELOR.ElreVia.NavigatorControl;

using OEMFDTContainer.Runtime.Xml;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Function to integrate a dtm's standard functions command to elrevia.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    [TypeGuid("{A4D7C288-B07E-4a36-9CCF-0B501D10699F}")]
    public class DtmStandardFunctions : IListCommand2
    {
        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "dtmstandardfunctions" };
        /// <summary>
        /// Parallel to the names returned by Subcommands: entry i here is the function behind name
        /// i.
        /// </summary>
        List<DTMFunctionElement> _dtmFunctions = new List<DTMFunctionElement>();
        private FdtIntegration _fdt;
        private int _nProjectHandle;
        private Guid _objectGuid;

        #region ICommand-members

        public string[] CreateBatchArguments(int nIndex, bool bInvokedByContextMenu)
        {
            // Only the position is passed on, so picking the third entry yields {"2"}; the
            // context-menu flag is not used.
            return new string[] { nIndex.ToString() };
        }

        public string[] Subcommands
        {
            get 
            {
                List<string> names = new List<string>();
                // Names are listed only for a loaded project with a DTM-enabled selection, and the
                // handle and GUID captured here are the ones ExecuteBatch uses.
                if (Enabled && (_fdt != null) && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
                {
                    // The list is cleared only after the checks pass; when they fail, the previous
                    // list stays while an empty name array is returned.
                    _dtmFunctions.Clear();
                    // If no instance can be locked the list stays empty and no names are returned.
                    if (DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
                    {
                        DTMFunctionXml xmlDesc = _fdt.GetDtmFunctionXml(_nProjectHandle, _objectGuid);
                        if (xmlDesc != null)
                        {
                            foreach (DTMStandardFunction standardFunction in xmlDesc.StandardFunctions)
                            {
                                // Functions without status information are skipped.
                                if (standardFunction.Status != null)
                                {
                                    if (standardFunction.Status.IsEnabled && !standardFunction.Status.IsHidden)
                                    {
                                        _dtmFunctions.Add(standardFunction);
                                        // The label shown is derived from the function's
                                        // application ID.
                                        names.Add(FdtHelper.GetNameForDtmApplicationID(standardFunction.ApplicationID));
                                    }
                                }
                            }
                        }
                    }
                }
                return names.ToArray();
            }
        }

        public string[] CreateBatchArguments(int nIndex)
        {
            return CreateBatchArguments(nIndex, false);
        }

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
                Initialize();
                if (_fdt == null)
                {
                    return false;
                }
                return _fdt.CheckProjectLoadFinished() && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid);
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            if (bContextMenu)
            {
                Initialize();
                if ((_fdt != null) && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
                {
                    INavigatorControl navigator = SystemInstances.Engine.Frame != null ? (SystemInstances.Engine.Frame.ActiveView as INavigatorControl) : null;
                    return navigator != null;
                }
            }
            return false;
        }

        #endregion

        #region IBatchCommand-members

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        public void ExecuteBatch(string[] arguments)
        {
            Initialize();
            // arguments[0] is the index written by CreateBatchArguments, so "2" selects
            // _dtmFunctions[2]. Convert.ToInt16 throws on non-numeric text, and an index outside
            // the current list throws as well.
            _fdt.ExecuteDtmFunction(_dtmFunctions[Convert.ToInt16(arguments[0])], true, _nProjectHandle, _objectGuid);
        }

        #endregion

        #region Common methods

        private void Initialize()
        {
            if (_fdt == null)
            {
                _fdt = FdtHelper.GetFdtIntegration();
            }
        }

        #endregion
    }
}
