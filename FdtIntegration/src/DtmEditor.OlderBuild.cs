/*
 * Decides whether a device object with DTM attributes gets this editor, and builds the editor and
 * its pages. GetMatch checks the DTM attributes and the connector role, and records the
 * connector's module type. Create hands that module type to a new DtmEditor, so GetMatch must run
 * before Create. The editor locks the DTM instance to choose read-only mode and builds a main
 * page. It then adds one page per DTM function stored for its object, reusing pages by name and
 * disposing the host controls of pages it drops. It also listens for function-add events, which
 * store the function, rebuild the pages and select the matching tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Components;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Xml;

namespace PELTELOR.ElreVia.FdtIntegration
{
    [TypeGuid("{5046B4F9-5D3C-48d8-B943-0C4FA918076A}")]
    public class DtmEditorFactory : IConnectorEditorFactory
    {
        /// <summary>
        /// Identification type that switches the gateway case from parent connectors to child
        /// connectors.
        /// </summary>
        private const int GatewayDeviceType = 18;

        /// <summary>
        /// Module type of the connector from the most recent successful GetMatch. A failed match
        /// leaves it unchanged, and it is 0 until the first match.
        /// </summary>
        private int _nBusType;

        #region IConnectorEditorFactory Members

        /// <summary>
        /// Ignores all three arguments; the editor gets whatever module type the last successful
        /// GetMatch stored.
        /// </summary>
        public IConnectorEditor Create(PELTELOR.ElreVia.DeviceObject.IDeviceObject deviceObject, PELTELOR.ElreVia.DeviceObject.IConnector connector, PELTELOR.ElreVia.DeviceEditor.HideParameterDelegate paramFilter)
        {
            return new DtmEditor(_nBusType);
        }

        /// <summary>
        /// Returns 100 for a match and -1 otherwise, and stores the connector's module type only
        /// when returning 100.
        /// </summary>
        public int GetMatch(PELTELOR.ElreVia.DeviceObject.IDeviceObject deviceObject, PELTELOR.ElreVia.DeviceObject.IConnector connector)
        {
            string dtmType = deviceObject.Attributes["dtmType"];
            string dtmProgID = deviceObject.Attributes["dtmProgID"];
            string dtmTypeDeviceInfo = deviceObject.Attributes["dtmDeviceTypeInfo"];
            string supportFdtVersion = deviceObject.Attributes["supportedFdtVersion"];


            // All four attributes must be present, but only dtmType's value is inspected further.
            if(dtmType != null && dtmProgID != null && dtmTypeDeviceInfo != null && supportFdtVersion != null)
            {
                switch(dtmType)
                {
                    // Gateway DTMs whose identification type is 18 match only child connectors;
                    // any other type matches only parent connectors.
                    case "gateway":
                        if(deviceObject.DeviceIdentification.Type == GatewayDeviceType)
                        {
                            if(connector.ConnectorRole == ConnectorRole.Child)
                            {
                                _nBusType = connector.ModuleType;
                                return 100;
                            }
                        }
                        else if(connector.ConnectorRole == ConnectorRole.Parent)
                        {
                            _nBusType = connector.ModuleType;
                            return 100;
                        }
                        break;

                    case "communication":
                        // Communication DTMs match only implicit parent connectors; an explicit
                        // parent connector returns -1.
                        if((!connector.IsExplicit) && (connector.ConnectorRole == ConnectorRole.Parent))
                        {
                            _nBusType = connector.ModuleType;
                            return 100;
                        }
                        break;

                    // These three types share one rule: only child connectors match.
                    case "module":
                    case "device":
                    case "block":
                        if(connector.ConnectorRole == ConnectorRole.Child)
                        {
                            _nBusType = connector.ModuleType;
                            return 100;
                        }
                        break;
                }
                
            }
            // Reached for an unknown dtmType, a missing attribute or a connector with the wrong
            // role.
            return -1;
        }
        #endregion
    }

    public class DtmEditor : IConnectorEditor, IBaseDeviceEditor, IDisposable, ICustomBaseDeviceEditor
    {
        #region constructor/destructor

        /// <summary>
        /// Subscribes to the integration object's function-add event; Dispose removes the handler,
        /// so that object stops holding this editor.
        /// </summary>
        public DtmEditor(int nBusType)
        {
            _aInstanceNr = instanceCounter++;
            _nBusType = nBusType;
            _fdt = FdtHelper.GetFdtIntegration();
            _fdt.AddingNewDtmFunction += new AddingDtmFunctionEventHandler(OnAddingDtmFunction);
        }

        public void Dispose()
        {
            // Removing a fresh delegate works because delegates compare equal by target and
            // method.
            _fdt.AddingNewDtmFunction -= new AddingDtmFunctionEventHandler(OnAddingDtmFunction);
            _dtmMainEditorPage?.UnsubscribeFromDtmListEvents();
        }
        #endregion

        #region IConnectorEditor Members

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return _connectorEditorFrame;
            }
            set
            {
                // A null assignment is ignored and the previous frame is kept.
                if(value == null)
                    return;

                _connectorEditorFrame = value;
            }
        }

        public int ConnectorId
        {
            get
            {
                return _nConnectorId;
            }
            set
            {
                _nConnectorId = value;
            }
        }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        public bool HideGenericEditor
        {
            get 
            {
                return true;
            }
        }

        #endregion

        #region IBaseDeviceEditor Members
        public PELTELOR.ElreVia.DeviceEditor.IEditorPage[] Pages
        {
            get
            {
                // Returns a copy, so callers cannot change the editor's own list.
                return _editorPages.ToArray();
            }
        }

        /// <summary>
        /// Needs ConnectorEditorFrame set first, because the lock and RefreshPages use its editor's
        /// ObjectGuid. If the lock cannot be taken, the editor runs read-only.
        /// </summary>
        public void Reload()
        {
            _bReadOnly = !DtmInstanceController.LockDtmInstance(_connectorEditorFrame.Editor.ObjectGuid, false, true, false, false, false);

            // The old main page is unsubscribed before being replaced, so it stops getting list
            // events.
            _dtmMainEditorPage?.UnsubscribeFromDtmListEvents();
            _dtmMainEditorPage = new DtmMainEditorPage(_bReadOnly);
            _dtmMainEditorPage.ConnectorEditorFrame = this.ConnectorEditorFrame;
            _dtmMainEditorPage.ConnectorId = this.ConnectorId;
            _dtmMainEditorPage.BusType = _nBusType;
            _dtmMainEditorPage.Reload();

            RefreshPages();
        }

        public void Save(bool bCommit)
        {
            // Only the main page saves, and it exists only after Reload has run.
            _dtmMainEditorPage.Save(bCommit);
        }
        #endregion

		/// <summary>
		/// Builds a new page list with the main page first. In read-only mode, or when memory is
		/// short, it stops there. Otherwise it adds the default function once per editor, then
		/// every stored function except that default.
		/// </summary>
		internal void RefreshPages()
        {
			int nDefaultFunctionId = -1;
			List<IEditorPage> aNewPages = new List<IEditorPage>();
			DtmFunctionStorage dtmFunctionStorage = _fdt.DtmFunctionStorage;
            List<DTMFunctionElement> aFunctionList = dtmFunctionStorage.GetFunctionList(_connectorEditorFrame.Editor.ObjectGuid.ToString());
            if(_dtmMainEditorPage != null)
            {
                aNewPages.Add(_dtmMainEditorPage);
            }

            if(_bReadOnly)
            {
                ReplaceEditorPages(aNewPages);
                return;
            }

            // Runs only when the instance-count option is on and the free-memory check fails. The
            // error is logged, and ReplaceEditorPages disposes the function pages that are
            // dropped.
            if (FdtOptionHelper.RestrictDtmInstanceCount && !DtmInstanceController.CheckMinimumFreeMemory())
            {
                string stErrMsg = string.Format(Strings.ErrorExecutingDtmFunction_NotEnoughMemory, Strings.CommandCheckDtmInstances_Name);
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), stErrMsg);
                ReplaceEditorPages(aNewPages);
                return;
            }

            // The flag limits this to the first refresh. After that nDefaultFunctionId stays -1,
            // so the default function shows only if it is in the stored list.
            if(_fdt.OpenDefaultDtmFuncWithEditor && !_bOpenedDefaultDtmFuncWithEditor)
            {
                DTMFunctionElement dtmDefaultFunction = _fdt.GetDtmDefaultFunction(_connectorEditorFrame.Editor.ProjectHandle, _connectorEditorFrame.Editor.ObjectGuid);
                if(dtmDefaultFunction != null)
                {
                    _bOpenedDefaultDtmFuncWithEditor = true;
                    DtmEditorPage dtmEditorPage = CreateDtmFunctionPageWithChecks(dtmDefaultFunction);
                    if(dtmEditorPage != null)
                    {
                        aNewPages.Add(dtmEditorPage);
                    }
					// The ID is recorded even when no page was produced, so the loop below still
					// skips that function.
					nDefaultFunctionId = dtmDefaultFunction.FunctionID;
                }
            }

            if(aFunctionList != null)
            {
                for(int i = 0; i < aFunctionList.Count; i++)
                {
					// Skipping the default avoids a second page. Example: default ID 3 and stored
					// IDs 1, 3, 5 give main, 3, 1, 5.
					if (aFunctionList[i].FunctionID != nDefaultFunctionId)
					{
						DtmEditorPage dtmEditorPage = CreateDtmFunctionPageWithChecks(aFunctionList[i]);
						if (dtmEditorPage != null)
						{
							aNewPages.Add(dtmEditorPage);
						}
					}
                }
            }
            ReplaceEditorPages(aNewPages);
        }

        /// <summary>
        /// Disposes the host control of each function page in the old list that is not the same
        /// object in the new list; reused pages keep their controls.
        /// </summary>
        private void ReplaceEditorPages(List<IEditorPage> aNewPages)
        {
            foreach(IEditorPage editorPage in _editorPages)
            {
                DtmEditorPage dtmEditorPage = editorPage as DtmEditorPage;
                if(dtmEditorPage != null && !aNewPages.Contains(editorPage))
                {
                    dtmEditorPage.DtmHostControl.Dispose();
                }
            }
            _editorPages = aNewPages;
        }

        /// <summary>
        /// Acts only for events whose editor equals this frame's editor.
        /// </summary>
        void OnAddingDtmFunction(object sender, DtmFunctionEventArgs e)
        {
            DtmFunctionStorage dtmFunctionStorage = _fdt.DtmFunctionStorage;
            if(e.Editor.Equals(_connectorEditorFrame.Editor))
            {
                // Retries the lock, because a function is being opened, and reloads the main page
                // with the new read-only state.
                if(_bReadOnly)
                {
                    _bReadOnly = !DtmInstanceController.LockDtmInstance(_connectorEditorFrame.Editor.ObjectGuid, false, true, false, false, false);
                    _dtmMainEditorPage.ReadOnly = _bReadOnly;
                    _dtmMainEditorPage.Reload();
                }
                
                // Without a tab manager nothing further happens and the function is not stored.
                IEditorTabManager editorTabManager = e.Editor as IEditorTabManager;
                if(editorTabManager != null)
                {
                    DTMFunctionElement selectedDtmFunction = null;
                    DTMFunctionXml dtmFunctionXml = _fdt.GetDtmFunctionXml(e.Editor.ProjectHandle, e.Editor.ObjectGuid);
                    foreach(DTMFunction dtmFunction in dtmFunctionXml.Functions)
                    {
                        if(dtmFunction.FunctionID == e.FunctionId)
                        {
                            selectedDtmFunction = dtmFunction;
                            break;
                        }
                    }

                    // Standard functions are searched only when no regular function has the ID, so
                    // a regular function wins on a shared ID.
                    if(selectedDtmFunction == null)
                    {
                        foreach(DTMStandardFunction dtmFunction in dtmFunctionXml.StandardFunctions)
                        {
                            if(dtmFunction.FunctionID == e.FunctionId)
                            {
                                selectedDtmFunction = dtmFunction;
                                break;
                            }
                        }

                    }

                    if(selectedDtmFunction != null)
                    {
						// When storage does not accept the function, no refresh or new tab
						// follows; the tab is still selected below.
						if (dtmFunctionStorage.AddFunctionToStorage(selectedDtmFunction, e.Editor.ObjectGuid.ToString()))
                        { 
                            RefreshPages();
                            // The tab title follows the same Label-else-Name rule as the page
                            // name, so the tab matches the page.
                            if(selectedDtmFunction.Label != string.Empty)
                            {
                                editorTabManager.AddEditorTab(this, selectedDtmFunction.Label);
                            }
                            else
                            {
                                editorTabManager.AddEditorTab(this, selectedDtmFunction.Name);
                            }
                        }
                        
                        if(selectedDtmFunction.Label != string.Empty)
                        {
                            editorTabManager.SelectEditorTab(selectedDtmFunction.Label);
                        }
                        else
                        {
                            editorTabManager.SelectEditorTab(selectedDtmFunction.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always creates a new page, named by Label or, when Label is empty, by Name; null input
        /// gives null.
        /// </summary>
        private DtmEditorPage CreateDtmFunctionPageWithoutChecks(DTMFunctionElement dtmFunction)
        {
            if(dtmFunction != null)
            {
                if(dtmFunction.Label != string.Empty)
                {
                    return new DtmEditorPage(this, dtmFunction, dtmFunction.Label);
                }
                else
                {
                    return new DtmEditorPage(this, dtmFunction, dtmFunction.Name);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns an existing page whose name equals the function's non-empty Label or its Name,
        /// even when a Label exists. If that page is not a function page, such as the main page, it
        /// returns null and the caller adds nothing.
        /// </summary>
        private DtmEditorPage CreateDtmFunctionPageWithChecks(DTMFunctionElement dtmFunction)
        {
            if(_editorPages != null)
            {
                foreach(IEditorPage editorPage in _editorPages)
                {
                    if((dtmFunction.Label != string.Empty && editorPage.PageName == dtmFunction.Label) || editorPage.PageName == dtmFunction.Name)
                    {
                        return editorPage as DtmEditorPage;
                    }
                }
            }
            return CreateDtmFunctionPageWithoutChecks(dtmFunction);
        }

        /// <summary>
        /// Appends a delayed-initialization page directly, without a duplicate check. The next
        /// RefreshPages keeps it only if a stored function's name matches it; otherwise its host
        /// control is disposed there.
        /// </summary>
        internal DtmEditorPage AddDtmFunctionPage(DTMFunctionElement dtmFunction)
        {
            DtmEditorPage dtmEditorPage = null;
            if(dtmFunction != null)
            {
                if(dtmFunction.Label != string.Empty)
                {
                    dtmEditorPage = new DtmEditorPage(this, dtmFunction, dtmFunction.Label, true);
                }
                else
                {
                    dtmEditorPage = new DtmEditorPage(this, dtmFunction, dtmFunction.Name, true);
                }

                _editorPages.Add(dtmEditorPage);
            }
            return dtmEditorPage;
        }

        public bool SkipReload
        {
            get
            {
                return true;
            }
        }

        #region fields
        IConnectorEditorFrame _connectorEditorFrame;
        int _nConnectorId;
        /// <summary>
        /// Replaced as a whole by ReplaceEditorPages rather than edited in place, except by
        /// AddDtmFunctionPage.
        /// </summary>
        List<IEditorPage> _editorPages = new List<IEditorPage>();
        DtmMainEditorPage _dtmMainEditorPage;
        FdtIntegration _fdt;
        int _nBusType;
        bool _bReadOnly;

        /// <summary>
        /// Shared by all editors and incremented on each construction; the first editor gets 0.
        /// </summary>
        static int instanceCounter = 0;
        int _aInstanceNr;
        /// <summary>
        /// Set once the default function's page has been attempted, so later refreshes do not add
        /// it again.
        /// </summary>
        private bool _bOpenedDefaultDtmFuncWithEditor = false;
        #endregion
    }

    /// <summary>
    /// Wraps a DtmHostControl made by the field initializer and initialized in the constructor with
    /// the editor and function.
    /// </summary>
    public class DtmEditorPage : PELTELOR.ElreVia.DeviceEditor.IEditorPage, IEditorPageAppearance2, IEditorPageAppearance
    {
        internal DtmEditorPage(DtmEditor dtmEditor, DTMFunctionElement dtmFunction, string stName)
        {
            _stName = stName;
            // The three-argument form initializes the control without a delay.
            _hostControl.Initialize(dtmEditor, dtmFunction, false);
        }

        internal DtmEditorPage(DtmEditor dtmEditor, DTMFunctionElement dtmFunction, string stName, bool bDelayedInit)
        {
            _stName = stName;
            _hostControl.Initialize(dtmEditor, dtmFunction, bDelayedInit);
        }

        #region IEditorPage Members
        internal int FunctionId
        {
            get
            {
                return this._hostControl.FunctionId;
            }
        }

        /// <summary>
        /// Same object as Control; ReplaceEditorPages disposes it through this property.
        /// </summary>
        internal DtmHostControl DtmHostControl
        {
            get
            {
                return _hostControl;
            }
        }

        public Control Control
        {
            get
            {
                return _hostControl;
            }
        }

        #endregion

        #region IEditorPageAppearance Members

        public System.Drawing.Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// Holds the Label or Name, and CreateDtmFunctionPageWithChecks matches functions against
        /// it.
        /// </summary>
        public string PageName
        {
            get { return _stName; }
        }

        #endregion

        #region IEditorPageAppearance2 Members

        public string PageIdentifier
        {
            // One constant identifier shared by every function page.
            get { return "DtmEditorPage"; }
        }

        public bool HasOnlineMode
        {
            get { return true; }
        }

        #endregion

        #region fields
        string _stName;
        DtmHostControl _hostControl = new DtmHostControl();
        #endregion
    }
}
