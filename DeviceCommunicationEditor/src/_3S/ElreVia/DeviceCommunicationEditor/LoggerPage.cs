/*
 * Shows a device's log entries in a tree table and lets the user filter, sort, export and import
 * them. The page binds one AbstractLoggerModel at a time to the view: an OnlineLoggerModel by
 * default, or an ElreViaLoggerModel while the logging checkbox is checked. Every model swap runs
 * RemoveEventCallbacks, creates the new model, then runs SetEventCallbacks, so only the current
 * model's events refresh the combos, severity counts and button states. Starting and stopping the
 * online logger always goes through the checked state of _LoggerUpdateButton. Device login,
 * application logout and tab visibility click that button automatically unless an OEM setting
 * forbids it. Initialize must run before the handle is created, because OnHandleCreated builds the
 * first model from the editor's device.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

using System.Collections.Generic;
using System.Diagnostics;

using System.Threading;

using PELTELOR.ElreVia;

using PELTELOR.ElreVia.DeviceObject;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Application;
using PELTELOR.ElreVia.Core.Online;

using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Common;
using PELTELOR.ElreVia.Controls.Controls;

using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Utilities;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.InteropServices;

using PELTELOR.ElreVia.UserManagement;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    [AssociatedOnlineHelpTopic("elrevia.chm::/_fenvavel_edt_device_log.htm")]
    [AssociatedOnlineHelpTopic("elrevia.chm::/Log_device.htm")]
    public class LoggerPage : UserControl, IEditorPage, IEditorPageAppearance3, IEditorPageAppearance2, IEditorPageAppearance, IVisibleEditor
    {
        /// <summary>
        /// The owning editor, set by Initialize. It supplies the device object and the classic com
        /// page, and it is passed to every logger model this page creates.
        /// </summary>
        private DeviceCommunicationEditor _comEditor;
        /// <summary>
        /// The model currently bound to the tree view. It is replaced whole when the logging
        /// checkbox toggles or ReInitialize runs, and each replacement is bracketed by
        /// RemoveEventCallbacks and SetEventCallbacks so no handler stays attached to a discarded
        /// model.
        /// </summary>
        private AbstractLoggerModel _loggerModel;
        /// <summary>
        /// Set while the component combo is refilled or reselected in code, so
        /// OnCmpIDComboBoxSelectedItemChanged ignores those changes instead of pushing them into
        /// the model.
        /// </summary>
        private bool _bInUpdateComponents;
        /// <summary>
        /// The same guard for the logger-name combo. While it is true,
        /// OnLoggerNameComboBoxSelectedItemChanged does nothing, so rebuilding the list never stops
        /// and restarts the logger.
        /// </summary>
        private bool _bInUpdateLoggers;
        /// <summary>
        /// Remembered UTC choice, copied onto each new OnlineLoggerModel because that model is
        /// recreated on several paths.
        /// </summary>
        private bool _bUTCTime;
        /// <summary>
        /// Tab visibility as set through IsHidden. OnVisibilityChanged reads it to choose between
        /// automatic start and automatic stop.
        /// </summary>
        private bool _bTabIsVisible;

        /// <summary>
        /// True only when the page itself started logging, on tab show or device login. That lets
        /// hiding the tab or an application logout stop logging again, while a logger the user
        /// started is left running.
        /// </summary>
        private bool _bIsActivatedImplicitly = false;
        /// <summary>
        /// Read from OEM customization in ReInitialize. When true, the page never starts logging on
        /// its own, and the hide and logout paths stop a running logger no matter who started it.
        /// </summary>
        private bool _bDisableAutomaticOnlineLogging = false;
        /// <summary>
        /// Object GUID of the device's meta object. While it is Guid.Empty, OnVisibilityChanged
        /// skips the online-device lookup, so no automatic start or stop happens.
        /// </summary>
        private Guid _PLCGuid = Guid.Empty;
        /// <summary>
        /// The online device whose AfterDeviceLogin event this page is subscribed to. It is set to
        /// null every time that subscription is removed.
        /// </summary>
        private IOnlineDevice _curOnlineDevice = null;
        /// <summary>
        /// Optional filter. When it is set, LoggerFilter hides the logger selection controls and
        /// IsOnline starts and stops the model directly.
        /// </summary>
        private ILoggerPageFilter _loggerFilterInstance;
        /// <summary>
        /// Shared handlers for mouse-up and double-click on tree rows. The object is created once
        /// here, and ReInitialize only refreshes its PLCGuid.
        /// </summary>
        private ExceptionLogEntryCommonEventHandlers _exceptionLogentryEventHandler;
        /// <summary>
        /// wird auf disable auf true gesetzt, wenn wir gerade im _loggingButton.Activate eine Neuinitialisierung vornehmen
        /// Sonst wird es im OnHandleCreate noch mal ausgefурehrt
        /// </summary>
        private bool _InLoggerUpdateButtonActivate;

        /// <summary>
        /// Builds the designer controls and wires the combo boxes and tree-row handlers. No logger
        /// model exists yet, so nothing here may touch _loggerModel.
        /// </summary>
        public LoggerPage()
        {
            InitializeComponent();

            // ToolBar
            _toolBar.Renderer = new ProfessionalToolStripRenderer();

            // Eventhandler for combo box
            this._cmpIdComboBox.ComboBox.SelectedValueChanged += new EventHandler(this.OnCmpIDComboBoxSelectedItemChanged);
            this._loggerComboBox.ComboBox.SelectedValueChanged += new EventHandler(this.OnLoggerNameComboBoxSelectedItemChanged);
            // The designer leaves the logging checkbox unchecked, so the logger combo starts
            // enabled.
            if(this._cbElreviaLogging.Checked==false)
            {
                this._loggerComboBox.Enabled = true;
            }
            // Without a logging service the ElreVia logging option is hidden, so only the online
            // model is reachable.
            if (APEnvironment.LoggingOrNull == null)
            {
                this._cbElreviaLogging.Visible=false;
            }

            _exceptionLogentryEventHandler = new ExceptionLogEntryCommonEventHandlers();
            _loggerTreeTableView.MouseUp += new MouseEventHandler(_exceptionLogentryEventHandler.OnTreeTableViewMouseUp);
            _loggerTreeTableView.DoubleClick += new EventHandler(_exceptionLogentryEventHandler.OnOpenSourcePositionForException);
        }

        private void ExportCurrentLogEntries()
        {
        }

        /// <summary>
        /// Reacts to a user's pick in the logger combo and stops the current logger first. For the
        /// online model, the component list is emptied and SetLogger receives the chosen
        /// LoggerInfo. The update button is then unchecked and component index 0 is selected.
        /// </summary>
        private void OnLoggerNameComboBoxSelectedItemChanged(object sender, EventArgs e)
        {
            // Skipped while OnLoggerModelLoggerNamesUpdated or the update-button handler refill
            // the combo in code.
            if (!this._bInUpdateLoggers)
            {
                LoggerInfo info = (LoggerInfo)this._loggerComboBox.ComboBox.SelectedItem;
                // Settings vom aktuellem LoggerName holen 

                _loggerModel.StopLogger();
                if (this._loggerModel is OnlineLoggerModel)
                {
                    // in LoggerModel-Objekt wird der Name gesetzt und nach den möglichen entsprechenden devicelogger-tsk component infos gesucht
                    this._cmpIdComboBox.ComboBox.Items.Clear();
                    ((OnlineLoggerModel)this._loggerModel).SetLogger(info);

                    // If the button was checked, unchecking it raises CheckedChanged, so the stop
                    // branch of OnLoggerUpdateButtonActivate runs exactly as for a user click.
                    this._LoggerUpdateButton.Checked = false;
                    // Selecting index 0 assumes the component combo holds at least one item again
                    // by this point.
                    this._cmpIdComboBox.ComboBox.SelectedIndex = 0;
                }
                else
                {
                    this._loggerModel.StartLogger();
                    this._LoggerUpdateButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Forwards the user's component choice to the model. Items that are not AbstractCategory
        /// are ignored, and so are choices made before a model exists.
        /// </summary>
        private void OnCmpIDComboBoxSelectedItemChanged (object sender, EventArgs e)
        {
            if (!this._bInUpdateComponents)
            {
                AbstractCategory componentInfo = _cmpIdComboBox.ComboBox.SelectedItem as AbstractCategory;
                if (componentInfo != null && this._loggerModel != null)
                {
                    _loggerModel.SetComponent ( componentInfo );
                }
            }
        }

        #region IEditorPage Members

        /// <summary>
        /// Must run before the handle is created, since OnHandleCreated calls ReInitialize, which
        /// reads _comEditor. OnHandleDestroyed undoes the ActivePathChanged subscription.
        /// </summary>
        public void Initialize(DeviceCommunicationEditor comEditor)
        {
            this._comEditor = comEditor;

            // subscribe to ClassicComPage to stop logging if login is pending after user selected
            // another device
            if (_comEditor.ClassicComPage != null)
                _comEditor.ClassicComPage.ActivePathChanged += new ActivePathChangedEventHandler(OnActivePathChanged);
        }

        /// <summary>
        /// Logger Seite verвndern - bei CodeMeter-LogFeature im Editor keine LoggerKompos, dafür aber LogFilter anzeigen
        /// </summary>
        public ILoggerPageFilter LoggerFilter
        {
            get { return _loggerFilterInstance; }
            // Each logger-selection control is visible only while no filter is set, and assigning
            // null shows them again. The UTC checkbox, the severity buttons and import/export stay
            // visible in both modes.
            set
            {
                _loggerFilterInstance = value;
                _cbElreviaLogging.Visible = _loggerFilterInstance == null;
                _cmpIdComboBox.Visible = _loggerFilterInstance == null;
                _LoggerComboLabel.Visible = _loggerFilterInstance == null;
                _loggerComboBox.Visible = _loggerFilterInstance == null;
                _LoggerUpdateButton.Visible = _loggerFilterInstance == null;
                _clearLogEntries.Visible = _loggerFilterInstance == null;
                this.toolStripSeparator1.Visible = _loggerFilterInstance == null;
                this.toolStripSeparator2.Visible = _loggerFilterInstance == null;
            }
        }
        /// <summary>
        /// When another device path is chosen, the timer, the model and the view are reset so
        /// entries of the previous device do not linger. The login subscription on the old online
        /// device is also dropped, and the next OnVisibilityChanged looks the device up again.
        /// </summary>
        void OnActivePathChanged(object sender, EventArgs e)
        {
            if (_timerLogger != null)
                _timerLogger.Stop();

            if (_loggerModel != null)
            {
                _loggerModel.StopLogger();
                _loggerModel.Clear();
                ClearView();
                this.UpdateShowButtons();
            }
            if (_curOnlineDevice != null)
            {
                _curOnlineDevice.AfterDeviceLogin -= new AfterDeviceLoginEventHandler(onlineDevice_AfterDeviceLogin);
                _curOnlineDevice = null;
            }
        }

        /// <summary>
        /// Detaches every handler that SetEventCallbacks attaches, and accepts a null model so it
        /// can run before the first model exists. The two lists must stay in step, or a replaced
        /// model would keep calling into this page.
        /// </summary>
        private void RemoveEventCallbacks()
        {
            if (_loggerModel != null)
            {
                _loggerModel.BeginUpdateTreeNodes -= new EventHandler(this.OnLoggerModelBeginUpdateTreeNodes);
                _loggerModel.EndUpdateTreeNodes -= new EventHandler(this.OnLoggerModelEndUpdateTreeNodes);
                _loggerModel.LoggerNamesUpdated -= new LoggerNamesUpdatedHandler(this.OnLoggerModelLoggerNamesUpdated);
                _loggerModel.ComponentInfoAdded -= new ComponentHandler(this.OnLoggerModelComponentInfoAdded);
                _loggerModel.ComponentInfoChanged -= new ComponentHandler(this.OnLoggerModelComponentInfoChanged);
                _loggerModel.SeverityCounterChanged -= new EventHandler(this.OnLoggerModelSeverityCounterChanged);
                _loggerModel.Disconnected -= new EventHandler(this.OnLoggerModelDisconnected);
                _loggerModel.RemoveItems -= new RemoveCategoryItems(OnLoggerModelRemoveItems);
                _loggerModel.Inserted -= new TreeTableModelEventHandler(this.OnLogEntryInserted);
                _loggerModel.EnableTimer -= new EventHandler(this.OnLoggerModelEnableTimer);
                _loggerModel.LoggerConnectionStarted -= new EventHandler(this.OnLoggerModelLoggerGetLoggerEntriesStarted);
                _loggerModel.LoggerConnectionStopped -= new EventHandler(this.OnLoggerModelLoggerGetLoggerEntriesStopped);
            }
        }

        /// <summary>
        /// Attaches to the current _loggerModel and assumes it is not null, so call it only right
        /// after a model has been assigned.
        /// </summary>
        private void SetEventCallbacks()
        {
            _loggerModel.BeginUpdateTreeNodes += new EventHandler(this.OnLoggerModelBeginUpdateTreeNodes);
            _loggerModel.EndUpdateTreeNodes += new EventHandler(this.OnLoggerModelEndUpdateTreeNodes);
            _loggerModel.LoggerNamesUpdated += new LoggerNamesUpdatedHandler(this.OnLoggerModelLoggerNamesUpdated);
            _loggerModel.ComponentInfoAdded += new ComponentHandler(this.OnLoggerModelComponentInfoAdded);
            _loggerModel.ComponentInfoChanged += new ComponentHandler(this.OnLoggerModelComponentInfoChanged);
            _loggerModel.SeverityCounterChanged += new EventHandler(this.OnLoggerModelSeverityCounterChanged);
            _loggerModel.Disconnected += new EventHandler(this.OnLoggerModelDisconnected);
            _loggerModel.RemoveItems += new RemoveCategoryItems(OnLoggerModelRemoveItems);
            _loggerModel.Inserted += new TreeTableModelEventHandler(this.OnLogEntryInserted);
            _loggerModel.EnableTimer += new EventHandler(this.OnLoggerModelEnableTimer);
            _loggerModel.LoggerConnectionStarted += new EventHandler(this.OnLoggerModelLoggerGetLoggerEntriesStarted);
            _loggerModel.LoggerConnectionStopped += new EventHandler(this.OnLoggerModelLoggerGetLoggerEntriesStopped);
        }

        void OnLoggerModelLoggerGetLoggerEntriesStopped(object sender, EventArgs e)
        {
            this._LoggerUpdateButton.Enabled = true;
        }

        /// <summary>
        /// While the model fetches entries, the update button is disabled so logging cannot be
        /// toggled mid-transfer. The Stopped handler above enables it again.
        /// </summary>
        void OnLoggerModelLoggerGetLoggerEntriesStarted(object sender, EventArgs e)
        {
            this._LoggerUpdateButton.Enabled = false;
        }

        /// <summary>
        /// The model asks for polling through this event. The timer then calls _loggerModel.Timer
        /// every 1000 ms via OnTimerTick.
        /// </summary>
        private void OnLoggerModelEnableTimer(object sender, EventArgs e)
        {
            this._timerLogger.Enabled = true;
        }

        /// <summary>
        /// Enables export and clear only when the view holds real entries. An empty sentinel
        /// disables both. A first child that is a LoggerErrorNode with an ErrorType other than
        /// NoError also disables both, so a lone error node leaves both buttons off even though
        /// ChildCount is 1.
        /// </summary>
        private void OnLogEntryInserted(object sender, TreeTableModelEventArgs e)
        {
            if (_loggerModel.Sentinel.ChildCount > 0)
            {
                LoggerErrorNode errorNode = _loggerModel.Sentinel.GetChild(0) as LoggerErrorNode;
                if (errorNode != null && errorNode.ErrorType != LoggerError.NoError)
                {
                    this._exportLogEntries.Enabled = false;
                    this._clearLogEntries.Enabled = false;
                }
                else
                {
                    this._exportLogEntries.Enabled = true;
                    this._clearLogEntries.Enabled = true;
                }

            }
            else
            {
                this._exportLogEntries.Enabled = false;
                this._clearLogEntries.Enabled = false;
            }

        }

        /// <summary>
        /// OnLoggerModelRemoveItems: Loggerentrees in TreeTableView werden entfernt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void OnLoggerModelRemoveItems(object sender, EventArgs arg)
        {
            // Only the component combo is cleared here; this page does not remove tree rows
            // itself.
            this._cmpIdComboBox.ComboBox.Items.Clear(); 
        }


        /// <summary>
        /// Runs each time a window handle is created. It loads icons and tooltips, builds a fresh
        /// online model through ReInitialize and subscribes to application logout, which
        /// OnHandleDestroyed removes again.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated (e);

            SetResources();
            this.ReInitialize();

            APEnvironment.OnlineMgr.AfterApplicationLogout += new AfterApplicationLogoutEventHandler(OnlineMgr_AfterApplicationLogout);

        }

        /// <summary>
        /// SetResources: Button Images und ToolTip Text wird gesetzt
        /// </summary>
        void SetResources()
        {
            _clearLogEntries.Image = Icons.DELETE;
            _importLogEntries.Image = Icons.IMPORTXML;
            _exportLogEntries.Image = Icons.EXPORTXML;

            _showWarningsButton.Image = Icons.WARNING;
            _showErrorsButton.Image = Icons.ERROR;
            _showMessagesButton.Image = Icons.INFORMATION;
            _showDebugButton.Image = Icons.DEBUG;
            _showExceptionButton.Image = Icons.EXECPTION;
            _LoggerUpdateButton.Image = Icons.REFRESH;

            _clearLogEntries.ToolTipText = Strings.ToolTipClearLoggerEntries;
            _importLogEntries.ToolTipText = Strings.ToolTipImportButton;
            _exportLogEntries.ToolTipText = Strings.ToolTipExportButton;
        }

        /// <summary>
        /// ReInitialize: TreeTableViewModel wird mit entsprechenden Werten gefьllt
         /// </summary>
        private void ReInitialize()
        {
            // take the OEM customization setting for automatic online logging
            try
            {
                // A failure while reading the customization is swallowed, and the flag keeps its
                // current value, false on first run.
                if (APEnvironment.Engine.OEMCustomization.HasValue("DeviceCommunicationEditor", "DisableAutomaticOnlineLogging"))
                    _bDisableAutomaticOnlineLogging = APEnvironment.Engine.OEMCustomization.GetBoolValue("DeviceCommunicationEditor", "DisableAutomaticOnlineLogging");
            }
            catch (Exception)
            {
            }

            // The device object may be null, in which case _PLCGuid keeps its previous value.
            IDeviceObject device = _comEditor.GetDeviceObject(false);

            if (device != null && device.MetaObject != null)
            {
                _PLCGuid = device.MetaObject.ObjectGuid;                 
            }
            // Handlers leave the old model before it is replaced, so only the new model can update
            // the page.
            RemoveEventCallbacks();
            _loggerModel = new OnlineLoggerModel(_comEditor, _loggerTreeTableView, _loggerFilterInstance); // TreeTableViewModel befьllen und an View assoziieren
            ((OnlineLoggerModel)_loggerModel).UTCTimeFormat = _bUTCTime;
            SetEventCallbacks();
            
            ((OnlineLoggerModel)this._loggerModel).InitializeLogger(new LoggerInfo("", Strings.Logger_StandardLogger, false));

            this.UpdateShowButtons();
            // Selecting index 0 assumes the component combo is not empty once InitializeLogger has
            // run.
            this._cmpIdComboBox.ComboBox.SelectedIndex = 0;

            _exceptionLogentryEventHandler.PLCGuid = _PLCGuid;
            this._loggerTreeTableView.Model = this._loggerModel;
            // The timer is created once and reused across ReInitialize calls. OnHandleDestroyed
            // disposes it and sets it to null, so a recreated handle builds a new one.
            if (_timerLogger == null)
            {
                _timerLogger = new System.Windows.Forms.Timer();
                _timerLogger.Interval = 1000;
                _timerLogger.Tick += new System.EventHandler(OnTimerTick);
            }

            // If the checkbox was checked, this raises CheckedChanged, and
            // OncheckBoxCheckedChanged replaces the model once more with another fresh online
            // model.
            this._cbElreviaLogging.Checked = false;

            SetTreeTableColums();
        }

        /// <summary>
        /// Splits the view width among the columns using integer division. For a width of 1200,
        /// five columns get 100, 200, 500, 300 and 100; four get 100, 200, 600 and 300; three get
        /// 100, 200 and 600, leaving 300 unassigned.
        /// </summary>
        void SetTreeTableColums()
        {
            if (this._loggerTreeTableView.Columns.Count > 0)
            {
                // True exactly when the view has five columns; then the third column gives up a
                // twelfth of the width to the fifth.
                bool useFourColumns = (this._loggerTreeTableView.Columns.Count == 5);
                this._loggerTreeTableView.Columns[0].Width = this._loggerTreeTableView.Width / 12;
                this._loggerTreeTableView.Columns[1].Width = this._loggerTreeTableView.Width / 6;
                this._loggerTreeTableView.Columns[2].Width = (useFourColumns) ? this._loggerTreeTableView.Width * 5 / 12 : this._loggerTreeTableView.Width / 2;
                if (this._loggerTreeTableView.Columns.Count > 3)
                    this._loggerTreeTableView.Columns[3].Width = this._loggerTreeTableView.Width / 4;
                if (useFourColumns)
                    this._loggerTreeTableView.Columns[4].Width = this._loggerTreeTableView.Width / 12;
            }
        }

        /// <summary>
        /// Column widths are recomputed on every resize, so they track the view width.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.SetTreeTableColums();
        }

        /// <summary>
        /// Stops polling and the logger, and removes the subscriptions made by Initialize,
        /// OnHandleCreated and OnVisibilityChanged. StopLogger is called without a null check,
        /// which relies on OnHandleCreated having created a model.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed (e);

            if (this._timerLogger != null)
            {
                // The Tick handler is removed before the timer is stopped and disposed, so no tick
                // reaches the model afterwards.
                this._timerLogger.Tick -= new EventHandler(this.OnTimerTick);
                
                this._timerLogger.Stop();
                this._timerLogger.Dispose();
                _timerLogger = null;
            }
            this._loggerModel.StopLogger();
            
            if (_curOnlineDevice != null)
                _curOnlineDevice.AfterDeviceLogin -= new AfterDeviceLoginEventHandler(onlineDevice_AfterDeviceLogin);
            _curOnlineDevice = null;

            if (_comEditor.ClassicComPage != null)
                _comEditor.ClassicComPage.ActivePathChanged -= new ActivePathChangedEventHandler(OnActivePathChanged);

            APEnvironment.OnlineMgr.AfterApplicationLogout -= new AfterApplicationLogoutEventHandler(OnlineMgr_AfterApplicationLogout);
        }

        #endregion

        #region IEditorPage Members

        public Control Control
        {
            get
            {
                return this;
            }
        }

        public Icon Icon
        {
            get
            {
                return null;
            }
        }

        public string PageName
        {
            get
            {
                return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LoggerPageName");
            }
        }

        #endregion

        #region Eventhandler
        /// <summary>
        /// When the model reports a disconnect, the button is unchecked. That raises CheckedChanged
        /// and runs the stop branch of OnLoggerUpdateButtonActivate.
        /// </summary>
        private void OnLoggerModelDisconnected(object sender, EventArgs e)
        {
            this._LoggerUpdateButton.Checked = false;
        }

        /// <summary>
        /// Replaces each combo item whose CmpId matches the changed component, keeping its position
        /// and the selected index. The guard flag keeps the reselection from reaching the model.
        /// Both sides are cast to ComponentInfo, so this expects online-model components.
        /// </summary>
        private void OnLoggerModelComponentInfoChanged(object sender, ComponentEventArgs args)
        {
            this._bInUpdateComponents = true;
            try
            {
                int index = _cmpIdComboBox.ComboBox.SelectedIndex;
                for (int i = 0; i < this._cmpIdComboBox.Items.Count; i++)
                {
                    if (((ComponentInfo)_cmpIdComboBox.Items[i]).CmpId == ((ComponentInfo)args.ComponentInfo).CmpId)
                    {
                        _cmpIdComboBox.Items.RemoveAt(i);
                        _cmpIdComboBox.Items.Insert(i, args.ComponentInfo);
                    }
                }
                // Restoring the remembered index reselects the same slot, which may now hold the
                // replacement item.
                _cmpIdComboBox.ComboBox.SelectedIndex = index;
            }
            finally
            {
                this._bInUpdateComponents = false;
            }
        }

        private void OnLoggerModelComponentInfoAdded(object sender, ComponentEventArgs e)
        {
            try
            {
                // A ElreVia model adds every category; an online model skips components whose
                // CmpId is already listed, so duplicates never appear. Cast failures are
                // swallowed.
                if (this._loggerModel is ElreViaLoggerModel)
                    this._cmpIdComboBox.Items.Add((ElreViaCategoryInfo)e.ComponentInfo);
                else if (this._loggerModel is OnlineLoggerModel && !CheckComponentAlreadyAdded(this._cmpIdComboBox,e.ComponentInfo as ComponentInfo))
                    this._cmpIdComboBox.Items.Add((ComponentInfo)e.ComponentInfo);
                    
            }
            catch
            {
            }
        }

        /// <summary>
        /// Linear scan matching on CmpId. For items with CmpId 3 and 7, a new CmpId 7 returns true.
        /// A null combo or null candidate counts as absent. Every item is cast to ComponentInfo, so
        /// the combo must hold only that type.
        /// </summary>
        private bool CheckComponentAlreadyAdded(ToolStripComboBox cb, ComponentInfo ciNew)
        {
            if (cb == null || ciNew == null)
                return false;
            for (int i = 0; i < cb.Items.Count; i++)
            {
                if (((ComponentInfo)cb.Items[i]).CmpId == ciNew.CmpId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the logger combo from the model's list and selects the model's current logger,
        /// or the first entry if that logger is missing. The guard flag keeps these selection
        /// changes from stopping and restarting the logger.
        /// </summary>
        private void OnLoggerModelLoggerNamesUpdated(object sender, LoggerUpdatedEventArgs e)
        {
            this._bInUpdateLoggers = true;
            try
            {
                _loggerComboBox.ComboBox.Items.Clear();
                foreach (LoggerInfo info in e.Loggers)
                {
                    _loggerComboBox.ComboBox.Items.Add(info);
                }
                if ((e.CurrentLogger != null) && (_loggerComboBox.Items.Contains(e.CurrentLogger)))
                {
                    _loggerComboBox.ComboBox.SelectedItem = e.CurrentLogger;
                }
                else
                {
                    // should never be reached!
                    _loggerComboBox.ComboBox.SelectedIndex = 0;
                }
            }
            finally
            {
                this._bInUpdateLoggers = false;
            }
        }

        /// <summary>
        /// Paired with EndUpdate below, this brackets the model's bulk node changes so the view is
        /// not redrawn for each node.
        /// </summary>
        private void OnLoggerModelBeginUpdateTreeNodes(object sender, EventArgs e)
        {
            _loggerTreeTableView.BeginUpdate();
        }

        private void OnLoggerModelEndUpdateTreeNodes(object sender, EventArgs e)
        {
            _loggerTreeTableView.EndUpdate();
        }

        private void OnLoggerModelSeverityCounterChanged(object sender, EventArgs e)
        {
            this.UpdateShowButtons();
        }

        /// <summary>
        /// Asks the model for the count of each of the five severities and writes it into the
        /// matching button text through its *_COUNT_PATTERN format string. It requires a non-null
        /// model.
        /// </summary>
        private void UpdateShowButtons()
        {
            int exceptionCount = 0;
            int messageCount = 0;
            int warningCount = 0;
            int errorCount = 0;
            int debugCount = 0;

            errorCount = _loggerModel.GetMessageCount( LogSeverity.Error );
            warningCount = _loggerModel.GetMessageCount( LogSeverity.Warning );
            messageCount = _loggerModel.GetMessageCount( LogSeverity.Message );
            exceptionCount = _loggerModel.GetMessageCount( LogSeverity.Exception );
            debugCount = _loggerModel.GetMessageCount( LogSeverity.Debug );

            this._showErrorsButton.Text = string.Format(ERROR_COUNT_PATTERN, errorCount);
            this._showWarningsButton.Text = string.Format(WARNING_COUNT_PATTERN, warningCount);
            this._showMessagesButton.Text = string.Format(INFORMATION_COUNT_PATTERN, messageCount);
            this._showExceptionButton.Text = string.Format(EXCEPTION_COUNT_PATTERN, exceptionCount);
            this._showDebugButton.Text = string.Format(DEBUG_COUNT_PATTERN, debugCount);
        }

        private void OnExportLoggerButtonActivate(object sender, EventArgs e)
        {
            Export();
        }

        private void OnClearLoggerButtonActivate(object sender, EventArgs e)
        {
            // The clear button stays enabled only if the tree still has nodes after ClearView.
            ClearView();
            this._clearLogEntries.Enabled = this._loggerTreeTableView.Nodes.Count > 0;
        }

        /// <summary>
        /// Unchecks the update button first, which stops the online logger through CheckedChanged.
        /// It then empties the model and resets the component combo to one item built from
        /// UInt32.MaxValue, so that index 0 can be selected.
        /// </summary>
        private void ClearView()
        {
            _LoggerUpdateButton.Checked = false;
            DisableLogger();
            _loggerModel.Clear();
            this._cmpIdComboBox.Items.Clear();
            _cmpIdComboBox.Items.Add(new ComponentInfo(UInt32.MaxValue));
            _cmpIdComboBox.ComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Unchecking a checked logging checkbox raises CheckedChanged and switches to a new online
        /// model. Unchecking a checked update button stops logging.
        /// </summary>
        private void DisableLogger()
        {
            this._cbElreviaLogging.Checked = false;
            this._LoggerUpdateButton.Checked = false;
        }
        
        /// <summary>
        /// Button: Import Logger Entries from XML
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImportLoggerButtonActivate(object sender, EventArgs e)
        {
            Import();
        }

        /// <summary>
        /// Import Loggerentries
        /// </summary>
        /// <returns></returns>
        private bool Import()
        {
            
            OpenFileDialog openloggerDialog = new OpenFileDialog();
        
            openloggerDialog.Filter = "xml files (*.xml) | *.xml";
            
            // Returns true whenever the user confirmed a file, even if reading it failed. Failures
            // are shown as an information message and the default cursor is always restored. It
            // returns false only when the dialog is cancelled.
            if(openloggerDialog.ShowDialog(this) == DialogResult.OK) 
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    FileInfo fileInfo = new FileInfo(openloggerDialog.FileName);
                    string loggerName;
                    // The imported entries go to ImportedLoggerEntriesDialog together with the
                    // logger name and _PLCGuid; they are not merged into the live view.
                    IImportedLoggerEntries[] importedEntries = this.ImportLoggerEntriesFromXml(fileInfo, out loggerName);
                    ImportedLoggerEntriesDialog importedLoggerEntriesDialog = new ImportedLoggerEntriesDialog(loggerName, importedEntries, _PLCGuid );
                    
                    importedLoggerEntriesDialog.ShowDialog(this);
                }
                catch (Exception eDlg)
                {
                    APEnvironment.MessageService.Information(Strings.ImportFailed + " " + eDlg.Message,"Error_ImportFailed ");
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
                return true; ;
            }                     
            return false;
        }

        /// <summary>
        /// Opens the file read-only and deserializes a LoggerEntries document. It returns null when
        /// CanDeserialize rejects the root element, and also when opening or parsing throws, in
        /// which case an information message is shown first.
        /// </summary>
        private LoggerEntries DeserializeXml( FileInfo fileInfo )
        {
            Stream fileStream = null;
            XmlTextReader xmlReader = null;
            try
            {
                fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read);
                if (fileStream != null)
                {
                    xmlReader = new XmlTextReader(fileStream);
                    // With XmlResolver set to null, the reader does not resolve external resources
                    // referenced by the file.
                    xmlReader.XmlResolver = null;
                    XmlSerializer serializer = new XmlSerializer(typeof(LoggerEntries));
                    if (serializer.CanDeserialize(xmlReader))
                    {
                        return (LoggerEntries)serializer.Deserialize(xmlReader);
                    }
                }
            }
            catch (Exception ex)
            {
                APEnvironment.MessageService.Information(Strings.OpenFailed + " " + ex.Message, "Error_OpenFailed");
            }
            finally
            {
                // The stream and the reader are both closed in finally, whether deserialization
                // succeeded or failed.
                if (fileStream != null)
                    fileStream.Close();
                if (xmlReader != null)
                    xmlReader.Close();
            }

            return null;
        }

        /// <summary>
        /// Copies each deserialized entry field by field into an ImportedLoggerEntries, with
        /// severity set through SetSeverity. It relies on DeserializeXml returning a container
        /// whose Logger is set.
        /// </summary>
        private IImportedLoggerEntries[] ImportLoggerEntriesFromXml( FileInfo fileInfo, out string loggerName)
        {
            LList<IImportedLoggerEntries> list = new LList<IImportedLoggerEntries>();

            LoggerEntries ContainerObject = this.DeserializeXml(fileInfo);
            loggerName = ContainerObject.Logger.name;
            foreach (LoggerEntriesLoggerEntry entry in ContainerObject.Logger.Entry)
            {
                ImportedLoggerEntries e = new ImportedLoggerEntries();
                e.Component = entry.component;
                e.Info = entry.Value;
                e.SetSeverity(entry.severity);
                e.TimeStamp = entry.timestamp;
                list.Add(e);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Loggereintrдge werden in eine XmlDatei exportiert
        /// </summary>
        /// <returns></returns>
        private bool Export()
        {
            // The entry count feeds an integer-division estimate passed to MemoryIsExhausting. For
            // 10,000 entries that is 64 + 2,560,000 / 1,000,000 = 66. If the check reports
            // exhaustion, an error is shown and nothing is written.
            if (OnlineLogger.MemoryIsExhausting(64 + (this._loggerModel.Sentinel.ChildCount * 256)/1000000))
            {
                APEnvironment.MessageService.Error(Strings.Error_OutOfMemory, "Error_OutOfMemory");
                return false;
            }

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "xml files (*.xml) | *.xml";

            // Cancelling the save dialog returns false without touching the model.
            if (saveDialog.ShowDialog(this) != DialogResult.OK)
            {                
                return false;
            }
       
            try
            {
                LoggerEntries loggerEntries = _loggerModel.GetLoggerEntries();

                Cursor = Cursors.WaitCursor;

                // The file is written as indented XML in ISO-8859-1, and the inner finally closes
                // the writer even when serialization fails.
                Encoding wEncoding = Encoding.GetEncoding("ISO8859-1");
                XmlTextWriter wTextWriter = new XmlTextWriter(AuthFile.OpenWrite(saveDialog.FileName), wEncoding);
                wTextWriter.Formatting = Formatting.Indented;

                try
                {
                    System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(LoggerEntries));
                    xs.Serialize(wTextWriter, loggerEntries);
                }
                catch (Exception e)
                {
                    APEnvironment.MessageService.Error(Strings.ErrorExportXml + " " + Strings.Error + ": " + e.Message, "Error_ExportXml");
                }
                finally
                {
                    wTextWriter.Close();
                }
                // Returns true once the file was opened, even if serialization reported an error.
                // Only an exception from GetLoggerEntries, the encoding lookup or opening the file
                // reaches the outer catch and yields false.
                return true;
            }
            catch
            {
                // already prompted
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return false;
        }

        /// <summary>
        /// The only CheckedChanged handler of the update button, so every path that sets Checked or
        /// calls PerformClick ends here. When checked, it re-creates the model through ReInitialize
        /// if no online device is known, clears the logger combo under both guard flags, then
        /// starts logging. When unchecked, it stops the logger and the poll timer. Nested
        /// CheckedChanged events raised while it runs return at once.
        /// </summary>
        private void OnLoggerUpdateButtonActivate(object sender, EventArgs e)
        {
            if (!this._InLoggerUpdateButtonActivate)
            {
                try
                {
                    this._InLoggerUpdateButtonActivate = true;
                    if (this._LoggerUpdateButton.Checked)
                    {
                        if (this._curOnlineDevice == null )
                            ReInitialize();     // ist auch im OnHandleCreated drin

                        this._bInUpdateComponents = true;
                        this._bInUpdateLoggers = true;

                        try
                        {
                            _loggerComboBox.Items.Clear();
                            _loggerComboBox.ComboBox.SelectedIndex = -1;
                        }
                        finally
                        {
                            this._bInUpdateComponents = false;
                            this._bInUpdateLoggers = false;
                        }

                        this._loggerModel.StartLogger();
                        this._loggerComboBox.Enabled = true;
                    }
                    else
                    {
                        this._loggerModel.StopLogger();
                        if (this._timerLogger != null)
                            this._timerLogger.Enabled = false;
                    }
                    this.UpdateDefaultButton();

                }
                finally
                {
                    this._InLoggerUpdateButtonActivate = false;
                }
            }
        }

        /// <summary>
        /// Each severity button uses CheckOnClick, so its new checked state is passed straight to
        /// the model's visibility filter. The same pattern holds for the four handlers below, and
        /// OncheckBoxCheckedChanged reapplies all five states after a model swap.
        /// </summary>
        private void OnWarningButtonClick(object sender, EventArgs e)
        {
            if (this._loggerModel != null)
                _loggerModel.SetVisibility(LogSeverity.Warning, _showWarningsButton.Checked);
        }

        private void OnExceptionsButtonClick(object sender, EventArgs e)
        {
            if (this._loggerModel != null)
                _loggerModel.SetVisibility(LogSeverity.Exception, _showExceptionButton.Checked);
        }

        private void OnErrorsButtonClick(object sender, EventArgs e)
        {
            if (this._loggerModel != null)
                _loggerModel.SetVisibility(LogSeverity.Error, _showErrorsButton.Checked);
        }

        private void OnInformationsButtonClick(object sender, EventArgs e)
        {
            if (this._loggerModel != null)
                _loggerModel.SetVisibility(LogSeverity.Message, this._showMessagesButton.Checked);
        }

        private void OnDebugButtonClick(object sender, EventArgs e)
        {
            if (this._loggerModel != null)
                _loggerModel.SetVisibility(LogSeverity.Debug, _showDebugButton.Checked);
        }
        /// <summary>
        /// Polling entry point; ticks arrive every 1000 ms while the model has enabled the timer.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (this._loggerModel != null)
                _loggerModel.Timer();
        }

        /// <summary>
        /// Swaps models when the logging checkbox changes. When checked, the online logger is
        /// stopped, an ElreViaLoggerModel is created and started, the logger combo and update
        /// button are locked, and an ElreViaCategoryInfo(null) item is added and selected. When
        /// unchecked, a fresh online model with the remembered UTC setting gets the standard logger
        /// and the controls are re-enabled. Both paths push the five severity states to the new
        /// model.
        /// </summary>
        private void OncheckBoxCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (this._cbElreviaLogging.Checked)
                {
                    // Switching to ElreVia logging: the online logger is stopped and detached,
                    // the logger combo and update button are locked since that model has no
                    // selectable loggers.
                    if (this._loggerModel is OnlineLoggerModel)
                    {
                        _loggerModel.StopLogger();
                    }
                    RemoveEventCallbacks();
                    this._loggerModel = new ElreViaLoggerModel(_comEditor);
                    this._loggerComboBox.Enabled = false;
                    this._LoggerUpdateButton.Checked = false;
                    this._LoggerUpdateButton.Enabled = false;
                    SetEventCallbacks();

                    _loggerModel.StartLogger();

                    this._cmpIdComboBox.Items.Add(new ElreViaCategoryInfo(null));
                    this._cmpIdComboBox.ComboBox.SelectedIndex = 0;
                }
                else
                {
                    RemoveEventCallbacks();
                    this._loggerModel = new OnlineLoggerModel(_comEditor, _loggerTreeTableView, _loggerFilterInstance);
                    ((OnlineLoggerModel)this._loggerModel).UTCTimeFormat = _bUTCTime;
                    this._cmpIdComboBox.ComboBox.Items.Clear();
                    SetEventCallbacks();

                    ((OnlineLoggerModel)this._loggerModel).InitializeLogger(new LoggerInfo("",Strings.Logger_StandardLogger,false));

                    this.UpdateShowButtons();
                    this._loggerComboBox.ComboBox.SelectedIndex = 0;
                    this._cmpIdComboBox.ComboBox.SelectedIndex = 0;
                    this._LoggerUpdateButton.Enabled = true;
                    this._loggerComboBox.Enabled = true;
                }
                _loggerModel.SetVisibility(LogSeverity.Error, _showErrorsButton.Checked);
                _loggerModel.SetVisibility(LogSeverity.Warning, _showWarningsButton.Checked);
                _loggerModel.SetVisibility(LogSeverity.Exception, _showExceptionButton.Checked);
                _loggerModel.SetVisibility(LogSeverity.Message, this._showMessagesButton.Checked);
                _loggerModel.SetVisibility(LogSeverity.Debug, _showDebugButton.Checked);
            }
            catch
            {
            }
            finally
            {
                // Runs even after a swallowed exception, so the view is always rebound to whatever
                // _loggerModel holds now and the column widths are recomputed.
                _loggerTreeTableView.Model = _loggerModel;
                this._clearLogEntries.Enabled = this._loggerTreeTableView.Nodes.Count > 0;
                SetTreeTableColums();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// IEditorPage.PageIdentifier
        /// </summary>
        public string PageIdentifier
        {
            get
            {
                return "LoggerPage";
            }
        }

        /// <summary>
        /// IEditorPage.HasOnlineMode
        /// </summary>
        public bool HasOnlineMode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Stores the UTC choice for future online models and applies it to the current one if it
        /// is an OnlineLoggerModel; other model types are not updated.
        /// </summary>
        private void _chkUTC_CheckedChanged(object sender, EventArgs e)
        {
            this._bUTCTime = this._chkUTC.Checked;
            
            if (_loggerModel != null && this._loggerModel is OnlineLoggerModel)
            {
                (this._loggerModel as OnlineLoggerModel).UTCTimeFormat = this._bUTCTime;
            }
        }
        #endregion

        #region IEditorPageAppearance2 and IVisibleEditor Members

        /// <summary>
        /// Runs whenever IsHidden flips visibility. It drops the login subscription when hidden,
        /// then looks up the online device by _PLCGuid. On show, it subscribes to AfterDeviceLogin
        /// and, unless automatic logging is disabled, clicks the button to start logging on an
        /// already connected device, marking the start as implicit. On hide, it clicks the button
        /// to stop only if the start was implicit or automatic logging is disabled. No exception
        /// leaves the method.
        /// </summary>
        public void OnVisibilityChanged()
        {
            try
            {
                if (_bTabIsVisible == false && _curOnlineDevice != null)
                    _curOnlineDevice.AfterDeviceLogin -= new AfterDeviceLoginEventHandler(onlineDevice_AfterDeviceLogin);

                // The device is looked up again on every call, so a device that appeared or
                // changed since the last call is found.
                _curOnlineDevice = null;

                if (_PLCGuid != Guid.Empty)
                    _curOnlineDevice = APEnvironment.OnlineMgr.GetOnlineDevice(_PLCGuid);

                if (_curOnlineDevice != null)
                {
                    // The initial logger startup is now handled in the LoggerPage view code to be able to show the information message
                    // from within this editor, e. g. that an application update is needed if the device is in Prepare for Debugging state
                    
                    if (_bTabIsVisible == true)
                    {
                        _curOnlineDevice.AfterDeviceLogin += new AfterDeviceLoginEventHandler(onlineDevice_AfterDeviceLogin);
                        if (!_bDisableAutomaticOnlineLogging && !_LoggerUpdateButton.Checked && _curOnlineDevice.IsConnected)
                        {
                            _bIsActivatedImplicitly = true;
                            // Because the button uses CheckOnClick, PerformClick toggles Checked,
                            // and CheckedChanged starts logging through
                            // OnLoggerUpdateButtonActivate.
                            _LoggerUpdateButton.PerformClick();
                        }
                    }                        
                    else if (_bIsActivatedImplicitly || _bDisableAutomaticOnlineLogging)               // if it was activated implicitly or
                    {                                               // _bDisableAutomaticOnlineLogging is set, so deactivate
                        if (_LoggerUpdateButton.Checked && _curOnlineDevice.IsConnected)
                        {
                            _bIsActivatedImplicitly = false;
                            _LoggerUpdateButton.PerformClick();
                        }
                    }
                }
            }
// ReSharper disable EmptyGeneralCatchClause
            catch
            {
                // no exception leaving this method
            }
// ReSharper restore EmptyGeneralCatchClause
        }

        /// <summary>
        /// Starts logging implicitly when the watched device logs in, unless automatic logging is
        /// disabled or the button is already checked.
        /// </summary>
        void onlineDevice_AfterDeviceLogin(object sender, OnlineEventArgs e)
        {
            if (!_bDisableAutomaticOnlineLogging && !_LoggerUpdateButton.Checked)
            {
                _bIsActivatedImplicitly = true;
                _LoggerUpdateButton.PerformClick();
            }
        }

        /// <summary>
        /// Stops logging only when all of these hold: it was started implicitly or automatic
        /// logging is disabled, the button is checked, the device is an IOnlineDevice10 and
        /// connected, and its DeviceObjectGuid equals the parent device of the application that
        /// logged out. Logouts of other devices' applications are ignored.
        /// </summary>
        void OnlineMgr_AfterApplicationLogout(object sender, OnlineEventArgs e)
        {
            if (_bIsActivatedImplicitly || _bDisableAutomaticOnlineLogging)               // if it was activated implicitly
            {                                               // , so deactivate
                if (_curOnlineDevice is IOnlineDevice10 && _LoggerUpdateButton.Checked && _curOnlineDevice.IsConnected && ((IOnlineDevice10)_curOnlineDevice).DeviceObjectGuid == DeviceCommunicationHelper.GetParentDeviceForApplication ( e.GuidObject ) )
                {
                    _bIsActivatedImplicitly = false;
                    _LoggerUpdateButton.PerformClick();
                }
            }
        }

        /// <summary>
        /// IsHidden is the inverse of _bTabIsVisible, and the setter acts only when the value
        /// really changes. For a visible tab, setting IsHidden to true finds the field equal to the
        /// value, sets it to false and runs OnVisibilityChanged. Setting true again finds false,
        /// not true, and does nothing.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return !_bTabIsVisible;
            }
            set
            {
                if (_bTabIsVisible == value)
                {
                    _bTabIsVisible = !value;
                    OnVisibilityChanged();
                }
            }
        }

        /// <summary>
        /// Returns a new empty list on each call, so no control is excluded from online mode.
        /// </summary>
        public IList<Control> OnlineModeExcludeList
        {
            get { return new LList<Control>(); }
        }

        /// <summary>
        /// Last online state applied in filter mode, used to ignore repeated sets of the same
        /// value.
        /// </summary>
        private bool _bIsOnline;
        /// <summary>
        /// Write-only. It acts only in filter mode with a model present, starting or stopping the
        /// logger when the value changes. Without a filter, the update button controls logging
        /// instead.
        /// </summary>
        public bool IsOnline
        {
            set
            {
                if (_loggerFilterInstance != null && _loggerModel != null)         // CodeMeter-LogFilter-Mode 
                {
                    if (_bIsOnline != value)
                    {
                        _bIsOnline = value;
                        if (_bIsOnline)
                            _loggerModel.StartLogger();
                        else
                            _loggerModel.StopLogger();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Cycles the clicked column through ascending, descending and none. Clicking a different
        /// column clears the old header icon and starts ascending. Updates are bracketed by
        /// BeginUpdate and EndUpdate; an exception abandons the sort silently, while EndUpdate
        /// still runs.
        /// </summary>
        private void _loggerTreeTableView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this._loggerModel == null)
                return;
            try
            {
                this._loggerTreeTableView.BeginUpdate();

                if (e.Column == this._loggerModel.SortColumn)
                {
                    // Toggle the current sorting
                    if (this._loggerModel.SortOrder == SortOrder.Ascending)
                        this._loggerModel.Sort(e.Column, SortOrder.Descending);
                    else if (this._loggerModel.SortOrder == SortOrder.Descending)
                        this._loggerModel.Sort(e.Column, SortOrder.None);
                    else
                        this._loggerModel.Sort(e.Column, SortOrder.Ascending);

                    this._loggerTreeTableView.SetColumnHeaderSortOrderIcon(e.Column, _loggerModel.SortOrder);
                }
                else
                {
                    // Sort for first time
                    this._loggerTreeTableView.SetColumnHeaderSortOrderIcon(
                        this._loggerModel.SortColumn, SortOrder.None);
                    this._loggerModel.Sort(e.Column, SortOrder.Ascending);
                    this._loggerTreeTableView.SetColumnHeaderSortOrderIcon(e.Column, _loggerModel.SortOrder);
                }
            }
            catch
            {
                return;
            }
            finally
            {
                _loggerTreeTableView.EndUpdate();
            }
        }

        #region Designer Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds only designer-created components; the poll timer is
            // disposed separately in OnHandleDestroyed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggerPage));
			this._cbElreviaLogging = new System.Windows.Forms.CheckBox();
			this._chkUTC = new System.Windows.Forms.CheckBox();
			this._toolBar = new System.Windows.Forms.ToolStrip();
			this._showWarningsButton = new System.Windows.Forms.ToolStripButton();
			this._showErrorsButton = new System.Windows.Forms.ToolStripButton();
			this._showExceptionButton = new System.Windows.Forms.ToolStripButton();
			this._showMessagesButton = new System.Windows.Forms.ToolStripButton();
			this._showDebugButton = new System.Windows.Forms.ToolStripButton();
			this._cmpIdComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._LoggerComboLabel = new System.Windows.Forms.ToolStripLabel();
			this._loggerComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this._LoggerUpdateButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this._exportLogEntries = new System.Windows.Forms.ToolStripButton();
			this._importLogEntries = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this._clearLogEntries = new System.Windows.Forms.ToolStripButton();
			this._loggerTreeTableView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this._toolBar.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _cbElreviaLogging
			// 
			resources.ApplyResources(this._cbElreviaLogging, "_cbElreviaLogging");
			this._cbElreviaLogging.Name = "_cbElreviaLogging";
			this._cbElreviaLogging.UseVisualStyleBackColor = true;
			this._cbElreviaLogging.CheckedChanged += new System.EventHandler(this.OncheckBoxCheckedChanged);
			// 
			// _chkUTC
			// 
			resources.ApplyResources(this._chkUTC, "_chkUTC");
			this._chkUTC.Name = "_chkUTC";
			this._chkUTC.UseVisualStyleBackColor = true;
			this._chkUTC.CheckedChanged += new System.EventHandler(this._chkUTC_CheckedChanged);
			// 
			// _toolBar
			// 
			resources.ApplyResources(this._toolBar, "_toolBar");
			this._toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._showWarningsButton,
            this._showErrorsButton,
            this._showExceptionButton,
            this._showMessagesButton,
            this._showDebugButton,
            this._cmpIdComboBox,
            this.toolStripSeparator1,
            this._LoggerComboLabel,
            this._loggerComboBox,
            this.toolStripSeparator2,
            this._LoggerUpdateButton,
            this.toolStripSeparator3,
            this._exportLogEntries,
            this._importLogEntries,
            this.toolStripSeparator4,
            this._clearLogEntries});
			this._toolBar.Name = "_toolBar";
			// 
			// _showWarningsButton
			// 
			this._showWarningsButton.Checked = true;
			this._showWarningsButton.CheckOnClick = true;
			this._showWarningsButton.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._showWarningsButton, "_showWarningsButton");
			this._showWarningsButton.Name = "_showWarningsButton";
			this._showWarningsButton.Click += new System.EventHandler(this.OnWarningButtonClick);
			// 
			// _showErrorsButton
			// 
			this._showErrorsButton.Checked = true;
			this._showErrorsButton.CheckOnClick = true;
			this._showErrorsButton.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._showErrorsButton, "_showErrorsButton");
			this._showErrorsButton.Name = "_showErrorsButton";
			this._showErrorsButton.Click += new System.EventHandler(this.OnErrorsButtonClick);
			// 
			// _showExceptionButton
			// 
			this._showExceptionButton.Checked = true;
			this._showExceptionButton.CheckOnClick = true;
			this._showExceptionButton.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._showExceptionButton, "_showExceptionButton");
			this._showExceptionButton.Name = "_showExceptionButton";
			this._showExceptionButton.Click += new System.EventHandler(this.OnExceptionsButtonClick);
			// 
			// _showMessagesButton
			// 
			this._showMessagesButton.Checked = true;
			this._showMessagesButton.CheckOnClick = true;
			this._showMessagesButton.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._showMessagesButton, "_showMessagesButton");
			this._showMessagesButton.Name = "_showMessagesButton";
			this._showMessagesButton.Click += new System.EventHandler(this.OnInformationsButtonClick);
			// 
			// _showDebugButton
			// 
			this._showDebugButton.CheckOnClick = true;
			resources.ApplyResources(this._showDebugButton, "_showDebugButton");
			this._showDebugButton.Name = "_showDebugButton";
			this._showDebugButton.Click += new System.EventHandler(this.OnDebugButtonClick);
			// 
			// _cmpIdComboBox
			// 
			this._cmpIdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this._cmpIdComboBox, "_cmpIdComboBox");
			this._cmpIdComboBox.Name = "_cmpIdComboBox";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// _LoggerComboLabel
			// 
			resources.ApplyResources(this._LoggerComboLabel, "_LoggerComboLabel");
			this._LoggerComboLabel.Name = "_LoggerComboLabel";
			// 
			// _loggerComboBox
			// 
			this._loggerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this._loggerComboBox, "_loggerComboBox");
			this._loggerComboBox.Name = "_loggerComboBox";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// _LoggerUpdateButton
			// 
			this._LoggerUpdateButton.CheckOnClick = true;
			this._LoggerUpdateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._LoggerUpdateButton, "_LoggerUpdateButton");
			this._LoggerUpdateButton.Name = "_LoggerUpdateButton";
			this._LoggerUpdateButton.CheckedChanged += new System.EventHandler(this.OnLoggerUpdateButtonActivate);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// _exportLogEntries
			// 
			this._exportLogEntries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._exportLogEntries, "_exportLogEntries");
			this._exportLogEntries.Name = "_exportLogEntries";
			this._exportLogEntries.Click += new System.EventHandler(this.OnExportLoggerButtonActivate);
			// 
			// _importLogEntries
			// 
			this._importLogEntries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._importLogEntries, "_importLogEntries");
			this._importLogEntries.Name = "_importLogEntries";
			this._importLogEntries.Click += new System.EventHandler(this.OnImportLoggerButtonActivate);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// _clearLogEntries
			// 
			this._clearLogEntries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._clearLogEntries, "_clearLogEntries");
			this._clearLogEntries.Name = "_clearLogEntries";
			this._clearLogEntries.Click += new System.EventHandler(this.OnClearLoggerButtonActivate);
			// 
			// _loggerTreeTableView
			// 
			this._loggerTreeTableView.AllowColumnReorder = false;
			resources.ApplyResources(this._loggerTreeTableView, "_loggerTreeTableView");
			this._loggerTreeTableView.AutoRestoreSelection = true;
			this._loggerTreeTableView.BackColor = System.Drawing.SystemColors.Window;
			this._loggerTreeTableView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._loggerTreeTableView.DoNotShrinkColumnsAutomatically = false;
			this._loggerTreeTableView.ForceFocusOnClick = false;
			this._loggerTreeTableView.GridLines = true;
			this._loggerTreeTableView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this._loggerTreeTableView.ImmediateEdit = false;
			this._loggerTreeTableView.Indent = 20;
			this._loggerTreeTableView.KeepColumnWidthsAdjusted = false;
			this._loggerTreeTableView.Model = null;
			this._loggerTreeTableView.MultiSelect = true;
			this._loggerTreeTableView.Name = "_loggerTreeTableView";
			this._loggerTreeTableView.NoSearchStrings = false;
			this._loggerTreeTableView.OnlyWhenFocused = false;
			this._loggerTreeTableView.OpenEditOnDblClk = false;
			this._loggerTreeTableView.ReadOnly = false;
			this._loggerTreeTableView.Scrollable = true;
			this._loggerTreeTableView.ShowLines = false;
			this._loggerTreeTableView.ShowPlusMinus = false;
			this._loggerTreeTableView.ShowRootLines = true;
			this._loggerTreeTableView.ToggleOnDblClk = false;
			this._loggerTreeTableView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._loggerTreeTableView_ColumnClick);
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this._cbElreviaLogging);
			this.flowLayoutPanel1.Controls.Add(this._chkUTC);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// LoggerPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this._loggerTreeTableView);
			this.Controls.Add(this._toolBar);
			this.Name = "LoggerPage";
			resources.ApplyResources(this, "$this");
			this._toolBar.ResumeLayout(false);
			this._toolBar.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Format strings read once from resources when the class is initialized. UpdateShowButtons
        /// passes each a single count argument.
        /// </summary>
        private static readonly string ERROR_COUNT_PATTERN = Strings.ErrorCount;
        private static readonly string WARNING_COUNT_PATTERN = Strings.WarningCount;
        private static readonly string INFORMATION_COUNT_PATTERN = Strings.InformationCount;
        private static readonly string EXCEPTION_COUNT_PATTERN = Strings.ExceptionCount;
        private static readonly string DEBUG_COUNT_PATTERN = Strings.DebugCount;
        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Not created by the designer. ReInitialize creates it, and OnHandleDestroyed disposes it
        /// and sets it to null, which is why code that uses it checks for null.
        /// </summary>
        private System.Windows.Forms.Timer _timerLogger;
        /// <summary>
        /// Unchecked selects the online model and checked selects ElreViaLoggerModel. It is hidden
        /// when no logging service exists or a filter is set.
        /// </summary>
        private System.Windows.Forms.CheckBox _cbElreviaLogging;
        private System.Windows.Forms.CheckBox _chkUTC;
        private ToolStripButton _showWarningsButton;
        private ToolStripButton _showErrorsButton;
        private ToolStripButton _showExceptionButton;
        private ToolStrip _toolBar;
        private ToolStripButton _showMessagesButton;
        private ToolStripButton _showDebugButton;
        private PELTELOR.ElreVia.Controls.Controls.TreeTableView _loggerTreeTableView;
        /// <summary>
        /// Holds ComponentInfo or ElreViaCategoryInfo items, depending on which model is active.
        /// </summary>
        private ToolStripComboBox _cmpIdComboBox;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel _LoggerComboLabel;
        private ToolStripComboBox _loggerComboBox;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// CheckOnClick button whose checked state means logging is on. Its CheckedChanged handler
        /// drives every start and stop.
        /// </summary>
        private ToolStripButton _LoggerUpdateButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton _exportLogEntries;
        private ToolStripButton _importLogEntries;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton _clearLogEntries;
        private FlowLayoutPanel flowLayoutPanel1;

        #endregion
    }
}
