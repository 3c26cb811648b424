/*
 * Hosts a DTM's user interface inside an editor view, either as a .NET control or as a COM control
 * wrapped in an ActiveX host. Initialize and SetCallback prepare the control; AddActiveXControl
 * creates the UI, and OnHandleCreated, unless init is delayed, locks the DTM instance, executes
 * the function through a DTM proxy and then adds any .NET control that was created. Closing can
 * start from the frame's ViewClosing event, from handle destruction or Dispose, or from
 * CloseWindow, and the _bCloseRequested flag keeps these paths from sending a close request twice.
 * After the close request the hosted COM host or .NET control is disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.Components;
using OEMFDTContainer.Runtime.Xml;
using OEMFDTContainer.Runtime.Callbacks;
using Microsoft.Win32;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <exclude/>
    public partial class DtmHostControl : UserControl, IEnvironmentWindow
    {
        private DtmEditor _dtmEditor;
        private DTMFunctionElement _dtmFunction;
        private OEMFDTContainer.Runtime.ActiveX.ActiveXHost _activeXHost;
        private System.Windows.Forms.Control _activeXControl;
        private IEnvironmentWindowCallback _callback;
        private FdtIntegration _fdt;
        /// <summary>
        /// Set once a close request was sent or CloseWindow ran; it is reset only when the user
        /// chooses to keep the view open after a failed close in OnViewClosing.
        /// </summary>
        private bool _bCloseRequested = false;
        /// <summary>
        /// When true, OnHandleCreated does not execute the function, and AddActiveXControl adds a
        /// .NET control to Controls at once instead.
        /// </summary>
        private bool _bDelayedInit = false;

        #region Life cycle
        /// <exclude/>
        public DtmHostControl()
        {
            _fdt = FdtHelper.GetFdtIntegration();

            this.InitializeComponent();

            // The subscription is made only when the frame supports IFrame4;
            // StopWatchingViewClosing undoes it under the same test.
            if (SystemInstances.Engine.Frame != null)
            {
                IFrame4 frame = SystemInstances.Engine.Frame as IFrame4;
                if (frame != null)
                {
                    frame.ViewClosing += OnViewClosing;
                }
            }
        }

        private void CloseDtmAndDispose()
        {
            // Runs at most once. Without a callback only the flag is set and nothing is disposed.
            if (!_bCloseRequested)
            {     
                _bCloseRequested = true;
                if (_callback != null)
                {
                    try
                    {
                        IEnvironmentWindowCallback2 callback2 = _callback as IEnvironmentWindowCallback2;
                        if (callback2 != null)
                        {
                            // The first argument is true here, the value OnViewClosing passes only
                            // after the user declines to keep the view open.
                            callback2.CloseRequest(true, true);
                        }
                        else
                        {
                            _callback.CloseRequest(true);
                        }

                    }
                    catch
                    {
                        // If the close request throws, the hosted control is left in place and not
                        // disposed.
                        return;
                    }

                    if (_activeXHost != null)
                    {
                        try
                        {
                            object ocx = _activeXHost.GetOcx();
                            if (ocx != null)
                            {
                                Type type = ocx.GetType();
                                // Only a COM-backed OCX (runtime type name __ComObject) leads to
                                // disposing the host; in that case the field is cleared even when
                                // Dispose throws.
                                if (type != null && type.Name == "__ComObject")
                                {
                                    try
                                    {
                                        if (!_activeXHost.Disposing)
                                        {
                                            _activeXHost.Dispose();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    finally
                                    {
                                        _activeXHost = null;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (_activeXControl != null)
                    {
                        if (!_activeXControl.Disposing)
                        {
                            _activeXControl.Dispose();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Ends the subscription to the frame's ViewClosing that the constructor made.
        /// </summary>
        private void StopWatchingViewClosing()
        {
            if (SystemInstances.Engine.Frame != null)
            {
                IFrame4 frame = SystemInstances.Engine.Frame as IFrame4;
                if (frame != null)
                {
                    frame.ViewClosing -= OnViewClosing;
                }
            }
        }

        private void OnViewClosing(object sender, ViewCancelEventArgs e)
        {
            // Walks from this control up the parent chain; the event only concerns this control
            // when the sender is this control or one of its ancestors.
            if (!_bCloseRequested)
            {
                Control ctrl = this;
                do
                {
                    if (ctrl == sender)
                    {
                        IEditorView editor = e.View as IEditorView;
                        if (editor != null)
                        {
                            // Acts only when a callback exists and the closing view edits the same
                            // object as this DTM editor; otherwise the walk stops without closing.
                            if (_callback != null && ((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid == editor.Editor.ObjectGuid)
                            {
                                try
                                {
                                    _bCloseRequested = true;
                                    IEnvironmentWindowCallback2 callback2 = _callback as IEnvironmentWindowCallback2;
                                    if (callback2 != null)
                                    {
                                        callback2.CloseRequest(false, true);
                                    }
                                    else
                                    {
                                        _callback.CloseRequest(false);
                                    }
                                    
                                    StopWatchingViewClosing();
                                }
                                catch
                                {
                                    string message = String.Format(Strings.ErrorClosingDtmGui, ((IView)_dtmEditor.ConnectorEditorFrame).Caption);
                                    FdtHelper.LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.Error, ToString(), message, null);

                                    // Yes keeps the view open, cancelling the frame's close and
                                    // clearing the flag so a later close can try again; No forces
                                    // the close and continues with disposal.
                                    PromptResult r = SystemInstances.MessageService.Prompt(message, PromptChoice.YesNo, PromptResult.No, "Prompt_ErrorClosingDtmGui");
                                    if (r == PromptResult.No)
                                    {
                                        _callback.CloseRequest(true);
                                        
                                        StopWatchingViewClosing();
                                    }
                                    else
                                    {
                                        e.Cancel = true;
                                        _bCloseRequested = false;
                                        break;
                                    }
                                }

                                if (_activeXHost != null)
                                {
                                    try
                                    {
                                        object ocx = _activeXHost.GetOcx();
                                        if (ocx != null)
                                        {
                                            Type type = ocx.GetType();
                                            if (type != null && type.Name == "__ComObject")
                                            {
                                                try
                                                {
                                                    if (!_activeXHost.Disposing)
                                                    {
                                                        _activeXHost.Dispose();
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Unlike CloseDtmAndDispose, the host field is cleared here
                                    // whatever the OCX type.
                                    _activeXHost = null;
                                }
                                else if (_activeXControl != null)
                                {
                                    if (!_activeXControl.Disposing)
                                    {
                                        _activeXControl.Dispose();
                                    }
                                }
                                // The request has been handled, so the parent walk ends.
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    ctrl = ctrl.Parent;
                } while (ctrl != null);
            }
        }

        /// <summary>
        /// Must run before the handle is created, because OnHandleCreated, CloseWindow and
        /// FunctionId dereference these fields.
        /// </summary>
        internal void Initialize(DtmEditor dtmEditor, DTMFunctionElement dtmFunction, bool bDelayedInit)
        {
            _dtmEditor = dtmEditor;
            _dtmFunction = dtmFunction;
            _bDelayedInit = bDelayedInit;
        }
        #endregion //#region Life cycle

        internal int FunctionId
        {
            get { return _dtmFunction.FunctionID; }
        }

        internal void SetCallback(IEnvironmentWindowCallback callback)
        {
			_callback = callback; 
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
            if (_bDelayedInit)
            {
                return;
            }

			// The DTM instance is locked for the edited object before the proxy is fetched; the
			// proxy and instance are released afterwards whether the function ran or failed.
			DtmInstanceController.LockDtmInstance(((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid, false, true, false, true, false);
			OEMFDTContainer.Runtime.IDTMProxy oDTMProxy = _fdt.GetDtmProxy(((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ProjectHandle, ((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid);
			
			if (oDTMProxy != null)
			{
				try
				{
					oDTMProxy.ExecuteFunction(_dtmFunction.FunctionID.ToString());
					// A .NET control created by AddActiveXControl is added only after the function
					// has executed.
					if (_activeXControl != null)
					{
						Controls.Add(_activeXControl);
						ResumeLayout();
					}
				}
				catch
				{
					// Failures are logged and not rethrown, so handle creation still completes.
					FdtHelper.LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.Error, ToString(), Strings.ErrorExecutingDtmFunction);
				}

				DtmInstanceController.DisposeDtmProxyAndInstance(oDTMProxy, ((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid);
			}
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Destroying the handle with a hosted control still present closes the DTM first.
			if (_activeXHost != null || _activeXControl != null)
			{
				CloseDtmAndDispose();
			}

			base.OnHandleDestroyed(e);
		}

		#region IEnvironmentWindow Members
		/// <exclude/>
		public object AddActiveXControl(string progID)
		{
			SuspendLayout();

			Type type = FdtHelper.GetTypeFromProgID(progID);
			if (type == null)
				return null;
			Guid guid = type.GUID;

			// A type deriving from Control is instantiated directly; any other type is treated as
			// a COM class and hosted by CLSID.
			if (type.IsSubclassOf(typeof(Control)))
			{
				// The registered RuntimeVersion has its first character dropped before parsing,
				// e.g. v4.0.30319 becomes 4.0.30319, and a running runtime lower than that is
				// refused; a missing key or value skips the check.
				RegistryKey subKey = Registry.ClassesRoot.OpenSubKey(string.Format("CLSID\\{0}\\InProcServer32", guid.ToString("B")));
				if (subKey != null)
				{
					using (subKey)
					{
						string runtimeVersion = (string)subKey.GetValue("RuntimeVersion");
						if (runtimeVersion != null)
						{
							Version version = new Version(runtimeVersion.Substring(1));
							if (Environment.Version < version)
							{
								throw new InvalidOperationException(Strings.ErrorWrongDotNetVersion);
							}
						}
					}
				}

				_activeXControl = Activator.CreateInstance(type) as Control;
				if (_activeXControl != null)
				{
					_activeXControl.TabIndex = 0;
					_activeXControl.Dock = DockStyle.Fill;
					// This control takes the new control's initial size.
					ClientSize = new System.Drawing.Size(_activeXControl.Size.Width, _activeXControl.Size.Height);

					if(_bDelayedInit && _activeXControl != null)
					{
						Controls.Add(_activeXControl);
						ResumeLayout();
					}

					return _activeXControl;
				}
			}
			else
			{
				// The host is added to Controls between BeginInit and EndInit, and the caller
				// receives the OCX object rather than the host.
				_activeXHost = new OEMFDTContainer.Runtime.ActiveX.ActiveXHost(guid.ToString());
				if (_activeXHost != null)
				{
					_activeXHost.BeginInit();
					_activeXHost.TabIndex = 0;
					Controls.Add(_activeXHost);
					_activeXHost.EndInit();
					_activeXHost.Dock = DockStyle.Fill;
					ClientSize = new System.Drawing.Size(_activeXHost.Size.Width, _activeXHost.Size.Height);
					ResumeLayout();

					object ocx = _activeXHost.GetOcx();
					return ocx;
				}
			}

			// Reached when the type derives from Control but the created instance is not a
			// Control.
			return null;
		}

		/// <exclude/>
		public void CloseWindow()
		{
			// The first call fires the editor-closed notification, removes the function from
			// storage, refreshes pages and removes the tab; after OnViewClosing or
			// CloseDtmAndDispose set the flag, only the notification, storage removal and refresh
			// run, and only when CloseDtmFunctionsWithEditor is set.
			if (!_bCloseRequested)
			{
                _bCloseRequested = true;
                _fdt.TriggerDtmEditorClosed(((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid);

                _fdt.DtmFunctionStorage.RemoveFunctionFromStorage(_dtmFunction.FunctionID, ((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid.ToString());

                _dtmEditor.RefreshPages();

                //Delete editor tab
                IEditorView[] editorViews = SystemInstances.Engine.Frame.GetEditorViews(((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ProjectHandle, ((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid);
                foreach (IEditorView view in editorViews)
                {
                    IEditorTabManager manager = view.Editor as IEditorTabManager;

                    if (manager != null)
                    {
                        // The tab is identified by the function's label, or by its name when the
                        // label is empty.
                        if (_dtmFunction.Label != string.Empty)
                        {
                            manager.RemoveEditorTab(_dtmEditor, _dtmFunction.Label);
                        }
                        else
                        {
                            manager.RemoveEditorTab(_dtmEditor, _dtmFunction.Name);
                        }
                    }

                    //Close page
                    if (_fdt.CloseDtmFunctionsWithEditor)
                    {
                        // Closing the view raises ViewClosing, but the flag is already set, so
                        // OnViewClosing ignores it.
                        SystemInstances.Engine.Frame.CloseView(view);
                    }
                }
            }
			else
			{
				//Close page
				if (_fdt.CloseDtmFunctionsWithEditor)
				{
					_fdt.TriggerDtmEditorClosed(((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid);
					_fdt.DtmFunctionStorage.RemoveFunctionFromStorage(_dtmFunction.FunctionID, ((IEditorView)_dtmEditor.ConnectorEditorFrame).Editor.ObjectGuid.ToString());

					_dtmEditor.RefreshPages();
				}
			}
		}

		/// <exclude/>
		public void Resize(int length, int width)
		{
		}

		/// <exclude/>
		public bool Sizable
		{
			// Always reports sizable; the setter ignores the value.
			get { return true; }
			set { }
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// The close runs even when finalizing, but the frame subscription is removed only on
			// explicit disposal.
			if (_activeXHost != null || _activeXControl != null)
			{
				CloseDtmAndDispose();
			}

			if (disposing)
			{
				StopWatchingViewClosing();
			}
			
			base.Dispose(disposing);
		}
	}
}
