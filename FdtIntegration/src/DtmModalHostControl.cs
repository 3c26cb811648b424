/*
 * Hosts a DTM user interface in a modal form and connects the form's life cycle to the FDT
 * container's window callback. The container builds the form from a bracketed DTM name and a
 * caption. It then calls AddActiveXControl, which fills the client area with either a managed
 * control or a COM control wrapped in ActiveXHost, hands over the callback through SetCallback,
 * and calls ShowModal. A close can come from the user through OnClosing, which is forwarded once
 * to the callback, or from the container through CloseWindow. Both routes share the
 * _bCloseRequested flag, so only the first close does any work, and each route that finishes
 * reports the closed editor for _objectGuid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.ActiveX;
using OEMFDTContainer.Runtime;
using System.Reflection;
using Microsoft.Win32;

namespace PELTELOR.ElreVia.FdtIntegration
{
    [SuppressMessage("AP.Patterns", "Pat002", Justification = "No F1 help available")]
    public partial class DtmModalHostControl : Form, IEnvironmentDialog, IEnvironmentWindow
    {
        /// <summary>
        /// Read by Resize. It starts true and is overwritten from the constructor argument.
        /// </summary>
        private bool _bSizable = true;
        /// <summary>
        /// Set by the first close from either route and never reset, so every later OnClosing or
        /// CloseWindow call does nothing.
        /// </summary>
        private bool _bCloseRequested;
        /// <summary>
        /// DTM name without its brackets, used only in the close error message.
        /// </summary>
        private String _stDtmName = String.Empty;
        /// <summary>
        /// AddActiveXControl sets at most one of these two fields: the COM wrapper here or the
        /// managed control below.
        /// </summary>
        private ActiveXHost _activeXHost;
        private Control _activeXControl;
        /// <summary>
        /// Stays null until SetCallback runs. While it is null, OnClosing only sets the flag and
        /// notifies nobody.
        /// </summary>
        private IEnvironmentWindowCallback _callback;

        /// <summary>
        /// Integration object that is told through TriggerDtmEditorClosed when this editor closes.
        /// </summary>
        private FdtIntegration _fdt;
        private Guid _objectGuid = Guid.Empty;

        public DtmModalHostControl(String stDtmNameInBrackets, String stCaption, bool bSizable, Guid objectGuid)
        {
            InitializeComponent();
            // Name and caption are joined without a separator, so any spacing must already be part
            // of stDtmNameInBrackets.
            Text = stDtmNameInBrackets + stCaption;
            Sizable = bSizable;
            _bSizable = bSizable;
            if (stDtmNameInBrackets != String.Empty && stDtmNameInBrackets.Length > 3)
            {
                // Drops the first character and the last two. For example, "[Abc] " (length 6)
                // gives Substring(1, 3) = "Abc". The Length > 3 check keeps the count positive;
                // names of three characters or fewer leave _stDtmName empty.
                _stDtmName = stDtmNameInBrackets.Substring(1, stDtmNameInBrackets.Length - 3);
            }
            _fdt = FdtHelper.GetFdtIntegration();
            _objectGuid = objectGuid;
        }

        #region IEnvironmentDialog Member

        public object AddActiveXControl(string progID)
        {
            this.SuspendLayout();
            // Layout is suspended here and resumed on the two paths that add a control.
            Type axType = FdtHelper.GetTypeFromProgID(progID);
            
            String guidString = axType != null ? axType.GUID.ToString() : String.Empty;
            // A type derived from Control is created directly as a managed object instead of going
            // through ActiveXHost.
            if (axType != null && axType.IsSubclassOf(typeof(Control)))
            {
                using (RegistryKey dotNetKey = Registry.ClassesRoot.OpenSubKey(
                    String.Format("CLSID\\{0}\\InProcServer32", axType.GUID.ToString("B"))))
                {
                    if (dotNetKey != null)
                    {
                        // The registry value has a form like "v4.0.30319". Substring(1) drops the
                        // leading "v", giving Version 4.0.30319. If the running runtime is older,
                        // the method throws before creating anything. A missing key or value skips
                        // this check.
                        String strRuntimeVersion = (String)dotNetKey.GetValue("RuntimeVersion");
                        if (strRuntimeVersion != null)
                        {
                            Version runtimeVersion = new Version(
                                strRuntimeVersion.Substring(1));
                            if (Environment.Version < runtimeVersion)
                            {
                                throw new InvalidOperationException(Strings.ErrorWrongDotNetVersion);
                            }
                        }
                    }
                }

                _activeXControl = (Control)Activator.CreateInstance(axType);
                if (_activeXControl != null)
                {

                    _activeXControl.TabIndex = 0;
                    _activeXControl.Dock = DockStyle.Fill;
                    // Docked to fill, and the client area takes the control's own size, so the
                    // form opens at the size the control was built with.
                    this.ClientSize = new Size(_activeXControl.Size.Width, _activeXControl.Size.Height);
                    this.Controls.Add(_activeXControl);
                    this.ResumeLayout();

                    return _activeXControl;
                }
            }
            else if (axType != null)
            {
                // Any other resolved type is treated as a COM class and wrapped by GUID. BeginInit
                // and EndInit bracket adding the wrapper to Controls.
                _activeXHost = new ActiveXHost(axType.GUID.ToString());

                ((System.ComponentModel.ISupportInitialize)(this._activeXHost)).BeginInit();

                _activeXHost.TabIndex = 0;
                this.Controls.Add(this._activeXHost);
                ((System.ComponentModel.ISupportInitialize)(this._activeXHost)).EndInit();
                this._activeXHost.Dock = DockStyle.Fill;
                this.ClientSize = new Size(_activeXHost.Size.Width, _activeXHost.Size.Height);
                this.ResumeLayout();

                // Returns the underlying OCX object, not the wrapper. An unknown ProgID, or a
                // managed control that could not be created, returns null.
                object dtm = _activeXHost.GetOcx();
                return (dtm);
            }
            return null;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!_bCloseRequested)
            {
                // The flag is set before the callback runs and stays set even if the user later
                // answers No. e.Cancel is never set in this method.
                _bCloseRequested = true;
                if (_callback != null)
                {
                    try
                    {
                        IEnvironmentWindowCallback2 callback2 = _callback as IEnvironmentWindowCallback2;
                        if (callback2 != null)
                        {
                            // A callback that also implements IEnvironmentWindowCallback2 receives
                            // only the two-argument request; the return skips the one-argument
                            // call.
                            callback2.CloseRequest(false, true);
                            return;
                        }
                        _callback.CloseRequest(false);
                    }
                    catch
                    {
                        // Reached only when the callback throws. The error is logged and the user
                        // is asked. On Yes, the close is forced, the hosted control is released,
                        // DialogResult becomes OK and the editor is reported closed. On No,
                        // nothing more happens.
                        string msg = String.Format(Strings.ErrorClosingDtmGui, _stDtmName);
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), msg, null);
                        PromptResult promptResult =
                            SystemInstances.MessageService.Prompt(msg, PromptChoice.YesNo, PromptResult.Yes, "Prompt_ErrorClosingDtmGui");
                        if (promptResult == PromptResult.Yes)
                        {
                            _callback.CloseRequest(true);
                            this.DisposeActiveX();
                            this.DialogResult = DialogResult.OK;
                            _fdt.TriggerDtmEditorClosed(_objectGuid);
                        }
                    }
                }
            }
        }

        public void CloseWindow()
        {
            if (!_bCloseRequested)
            {
                // The flag is set before DialogResult, so the OnClosing raised when the modal form
                // closes skips the callback. The container asked for this close itself.
                _bCloseRequested = true;
                this.DialogResult = DialogResult.OK;
                _fdt.TriggerDtmEditorClosed(_objectGuid);
            }
        }

        private void DisposeActiveX()
        {
            try
            {
                // A managed control takes precedence; after disposing it, the method returns
                // without touching ActiveXHost. The host is disposed and cleared only when its OCX
                // object's type is assignable to the type looked up under that ProgID. Any
                // exception is ignored.
                if (_activeXControl != null)
                {
                    if (!_activeXControl.Disposing)
                    {
                        _activeXControl.Dispose();
                    }
                    return;
                }
                if (_activeXHost != null)
                {
                    Object trans = _activeXHost.GetOcx();
                    if (trans != null)
                    {
                        Type comType = Type.GetTypeFromProgID("__ComObject");
                        if (comType.IsAssignableFrom(trans.GetType()))
                        {
                            if (!_activeXHost.Disposing)
                            {
                                _activeXHost.Dispose();
                            }
                            _activeXHost = null;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public void Resize(int length, int width)
        {
            // Ignored when the form is not sizable. The first argument becomes the width and the
            // second the height.
            if (_bSizable)
            {
                Size = new Size(length, width);
            }
        }

        public bool Sizable
        {
            get { return _bSizable; }
            // Only changes the flag that Resize checks; the form's border style is not touched.
            set { _bSizable = value; }
        }

        public void ShowModal()
        {
            try
            {
                // Blocks until the form closes. Exceptions are swallowed, so the caller cannot
                // tell a failure from a normal close.
                this.ShowDialog(this.Owner);
            }
            catch
            {
            }
        }

        #endregion IEnvironmentDialog

        /// <summary>
        /// Must be called before the user can close the form, or OnClosing has nobody to notify.
        /// </summary>
        internal void SetCallback(IEnvironmentWindowCallback callback)
        {
            _callback = callback;
        }
    }
}
