/*
 * Context-menu command that gathers a DTM's online help entries, enabled documents and printable
 * functions into one flat subcommand list and runs the entry picked. Subcommands rebuilds three
 * side lists in step with the labels. Each group that has entries starts with a header label, and
 * its list gets an extra element at position 0 for that header. A label's index minus the sizes of
 * the earlier lists is therefore the index into its own list. ExecuteBatch relies on that layout
 * and on the lists, handle and GUID left by the last Subcommands read; a group's header position
 * runs nothing.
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
    [TypeGuid("{18C3647E-10F6-4cd9-B91E-66A48758CB77}")]
    [SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public class DtmRootElementDocumentation : IListCommand2
    {
        #region Private data members

        /// <summary>
        /// Fetched lazily by Initialize; while it is null the command reports itself disabled and
        /// invisible.
        /// </summary>
        private FdtIntegration _fdt = null;
        private int _nProjectHandle;
        private Guid _objectGuid;

        /// <summary>
        /// Document entries; when any exist, element 0 repeats the first document and stands for
        /// the header label.
        /// </summary>
        private List<OEMFDTContainer.Runtime.Xml.DTMDocument> _dtmDocumentList = new List<OEMFDTContainer.Runtime.Xml.DTMDocument>();
        /// <summary>
        /// Help entries laid out the same way, with element 0 duplicating the first entry for the
        /// header label.
        /// </summary>
        private List<OEMFDTContainer.Runtime.HelpInfo> _dtmHelpInfos = new List<OEMFDTContainer.Runtime.HelpInfo>();
        /// <summary>
        /// Printable function IDs as strings; element 0 holds the header text instead of an ID.
        /// </summary>
        private List<string> _dtmPrintableFuncInfos = new List<string>();

        #endregion
    
        #region IBatchCommand Members
        /// <summary>
        /// The index is sent as a decimal string and parsed back with Convert.ToInt32 in
        /// ExecuteBatch.
        /// </summary>
        public string[] CreateBatchArguments(int nIndex, bool bInvokedByContextMenu)
        {
            return new string[] { nIndex.ToString() };
        }
        #endregion

        #region ISubCommand Members
        public string[] Subcommands
        {
            get
            {
                // Calls Initialize directly and does not check project loading, only whether the
                // selection has an enabled DTM.
                Initialize();
                List<string> subCommands = new List<string>();
                // All three lists are cleared on every read, so a disabled selection or a failed
                // lock leaves them empty, along with the labels.
                _dtmHelpInfos.Clear();
                _dtmDocumentList.Clear();
                _dtmPrintableFuncInfos.Clear();

                if ((_fdt != null) && (_fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid)))
                {
                        // Tracks whether the current group's header has been emitted; reset before
                        // each group.
                        bool bNeedsInit = false;

                        if (DtmInstanceController.LockDtmInstanceForCommand(_objectGuid))
                        {
                            OEMFDTContainer.Runtime.HelpInfo[] helpInfos = _fdt.GetDtmHelpInfos(_nProjectHandle, _objectGuid);

                            if (helpInfos != null)
                            {
                                foreach (OEMFDTContainer.Runtime.HelpInfo helpInfo in helpInfos)
                                {
                                    // On the first help entry the header label and a duplicate
                                    // entry are added first, e.g. two help entries give labels
                                    // header, h1, h2 and a list h1, h1, h2.
                                    if (bNeedsInit == false)
                                    {
                                        bNeedsInit = true;
                                        _dtmHelpInfos.Add(helpInfo);
                                        subCommands.Add(Strings.OnlineHelp);
                                    }

                                    _dtmHelpInfos.Add(helpInfo);
                                    subCommands.Add("   - " + helpInfo.Label);
                                }
                            }

                            // Documents and printable functions both come from this XML; when it
                            // is null, both groups stay empty.
                            OEMFDTContainer.Runtime.Xml.DTMFunctionXml dtmFunctionXml = _fdt.GetDtmFunctionXml(_nProjectHandle, _objectGuid);
                            if (dtmFunctionXml != null)
                            {
                                bNeedsInit = false;
                         
                                foreach (OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement baseElement in dtmFunctionXml.RootElements)
                                {
                                    // Only root elements that are documents are listed, and only
                                    // when their status exists, is enabled and is not hidden.
                                    OEMFDTContainer.Runtime.Xml.DTMDocument dtmDoc = baseElement as OEMFDTContainer.Runtime.Xml.DTMDocument;
                                    if (dtmDoc != null)
                                    {
                                        if (baseElement.Status != null && baseElement.Status.IsEnabled == true && baseElement.Status.IsHidden == false)
                                        {
                                            if (bNeedsInit == false)
                                            {
                                                _dtmDocumentList.Add(dtmDoc);
                                                subCommands.Add(Strings.OnlineDocu);
                                                bNeedsInit = true;
                                            }

                                            _dtmDocumentList.Add(dtmDoc);
                                            subCommands.Add("   - " + baseElement.Label);
                                        }
                                    }
                                }
                            }

                            // Reset once for the printable group and not between its two loops, so
                            // standard and ordinary printable functions share a single header.
                            bNeedsInit = false;
                            if (dtmFunctionXml != null)
                            {
                                foreach (OEMFDTContainer.Runtime.Xml.DTMStandardFunction function1 in dtmFunctionXml.StandardFunctions)
                                {
                                    if (function1.IsPrintable == true)
                                    {
                                        if (bNeedsInit == false)
                                        {
                                            _dtmPrintableFuncInfos.Add(Strings.PrintableFunction);
                                            subCommands.Add(Strings.PrintableFunction);
                                            bNeedsInit = true;
                                        }

                                        // The ID is stored as text by concatenating it to an empty
                                        // string.
                                        _dtmPrintableFuncInfos.Add("" + function1.FunctionID);
                                        subCommands.Add("   - " + function1.Label);
                                    }
                                }

                                foreach (OEMFDTContainer.Runtime.Xml.DTMFunction function2 in dtmFunctionXml.Functions)
                                {
                                    if (function2.IsPrintable == true)
                                    {
                                        if (bNeedsInit == false)
                                        {
                                            _dtmPrintableFuncInfos.Add(Strings.PrintableFunction);
                                            subCommands.Add(Strings.PrintableFunction);
                                            bNeedsInit = true;
                                        }

                                        _dtmPrintableFuncInfos.Add("" + function2.FunctionID);
                                        subCommands.Add("   - " + function2.Label);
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
            get { return Strings.CommandDtmRootElementDocument_Name; }
        }

        public string Description
        {
            get { return Strings.CommandDtmRootElementDocument_Name; }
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
                Initialize();
                
                if (_fdt == null)
                {
                    return false;
                }
                else
                {
                    // Short-circuit: the selection is queried, refreshing the stored handle and
                    // GUID, only after project loading has finished.
                    return ((_fdt.CheckProjectLoadFinished())
                        && (_fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid)));
                }
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            //only visible in context-menu; not in menu
            if (bContextMenu == true)
            {
                Initialize();
                
                if (_fdt != null && _fdt.IsSelectedObjectDtmEnabled(out _nProjectHandle, out _objectGuid))
                {
                    // Visible only when an existing frame's active view is a navigator control.
                    INavigatorControl navi = Core.SystemInstances.Engine.Frame != null ? Core.SystemInstances.Engine.Frame.ActiveView as INavigatorControl : null;
                    return (navi != null);
                }
            }
            return false;
        }

        #endregion
        
        #region IBatchableCommand Members

        private static readonly string[] BATCH_COMMAND = new string[] { "fdt", "dtmrootelementdocumentation" };

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        public void ExecuteBatch(string[] arguments)
        {
            Initialize();

            // Worked example with two help entries, one document and one printable function:
            // labels are 0 help header, 1 and 2 help, 3 document header, 4 document, 5 print
            // header, 6 print, while the help list has 3 elements and the document list 2. Index 4
            // falls in the second range and maps to document element 4-3=1, and index 6 maps to
            // print element 6-5=1.
            int nIndex = Convert.ToInt32(arguments[0]);

            // Index 0 is always a header, whichever group comes first, so the help range starts
            // above 0.
            if ((nIndex > 0) && (nIndex < _dtmHelpInfos.Count))
            {
                _dtmHelpInfos[nIndex].Run();
            }
            else if ((nIndex >= _dtmHelpInfos.Count) && (nIndex < (_dtmHelpInfos.Count + _dtmDocumentList.Count)))
            {
                nIndex = nIndex - _dtmHelpInfos.Count;
                // An offset of 0 is the document header and runs nothing.
                if (nIndex > 0)
                {
                    _fdt.ExecuteDtmDocumentation(_dtmDocumentList[nIndex]);
                }
            }
            else
            {
                // Any index past the help and document ranges lands here; a result of 0 or below,
                // such as the print header or index 0 when help entries exist, runs nothing.
                // Printing uses the DTM ID looked up from the stored handle and GUID.
                nIndex = nIndex - (_dtmHelpInfos.Count + _dtmDocumentList.Count);
                if (nIndex > 0)
                {
                    _fdt.OnDtmPrint(this, _fdt.GetDtmIDFromMetaObject(_nProjectHandle, _objectGuid), _dtmPrintableFuncInfos[nIndex]);
                }
            }
        }

        #endregion

        /// <summary>
        /// Repeats the lookup only while _fdt is null; every public entry that uses _fdt calls this
        /// first.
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
