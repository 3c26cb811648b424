/*
 * Represents one system event as a leaf row of the events table. GetValue builds each cell from
 * the wrapped ISysEvent and, while monitoring, from two online watches. SetValue applies edits to
 * the Active and FunctionToCall cells and saves through the config window. StartMonitoring
 * resolves the event's result and call-counter variables under the handler instance, subscribes to
 * their changes and redraws its row through the window's EventModel; StopMonitoring releases the
 * watches. The online-status flag is set as a side effect of reading the status cell and then
 * drives the error icon and the tooltip.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>
    /// Tree table node for a single system event.
    /// </summary>
    public class EventNode
        :
        ITreeTableNode2
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sysevent">The system event</param>
        /// <param name="configWindow">The configwindow</param>
        public EventNode( ISysEvent sysevent, SysEventsConfigWindow configWindow )
        {
            // The window supplies the support check, function lookup, function creation, saving
            // and the EventModel used for redraws.
            _sysevent = sysevent;
            _configWindow = configWindow;
        }

        #endregion

        #region ITreeTableNode2 Members

        /// <summary>
        /// Returns if this node has children.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                // Rows are always leaves, so the model has one level under the sentinel.
                return false;
            }
        }

        /// <summary>
        /// Returns the number of children.
        /// </summary>
        public int ChildCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the value for the specified column.
        /// </summary>
        /// <param name="nColumnIndex">Index of the column</param>
        /// <returns>The value for the specified column</returns>
        public object GetValue( int nColumnIndex )
        {
            Bitmap image;
            string sVal;

            switch ( nColumnIndex )
            {
                // Icon precedence, first match wins: an inactive event gets the inactive icon. An
                // active one gets the error icon if it is unsupported, if its function is missing,
                // or if monitoring is on and the last status read was not 0; otherwise it gets the
                // active icon.
                case COLIDX_NAME:
                    image = IMAGE_OK_ACTIVE;
                    if ( !_sysevent.Active )
                    {
                        image = IMAGE_OK_INACTIVE;
                    }
                    else if ( !_configWindow.IsSupportedEvent( _sysevent ) )
                    {
                        image = IMAGE_ERROR;
                    }
                    else if ( !_configWindow.EventFunctionExits( _sysevent ) )
                    {
                        image = IMAGE_ERROR;
                    }
                    else if ( _bMonitoring && !_bOnlineStatusOK )
                    {
                        // _bOnlineStatusOK changes only when the status cell is read, so this
                        // check uses the value from the last time that column was drawn.
                        image = IMAGE_ERROR;
                    }
                    return ( new IconLabelTreeTableViewCellData( image,
                        _sysevent.Eventname ) );

                case COLIDX_DESCRIPTION:
                    return ( _sysevent.Description );

                case COLIDX_FUNCTIONTOCALL:
                    return ( _sysevent.FunctionToCallName );

                case COLIDX_ACITVE:
                    return ( _sysevent.Active );

                case COLIDX_ONLINESTATUS:
                    // Inactive events have no watches and show an empty cell.
                    if ( !_sysevent.Active )
                    {
                        return ( string.Empty ); 
                    }
                    // Placeholder shown until the watch exists, is in state GOOD and has a raw
                    // value.
                    sVal = "???";
                    if ( ( _onlVarRefStatus != null ) &&
                        ( _onlVarRefStatus.State != VarRefState.CREATED ) &&
                        ( _onlVarRefStatus.State == VarRefState.GOOD ) &&
                        _onlVarRefStatus.RawValue.Length > 0 )
                    {
                        // The raw value is formatted as an INT by the shared converter.
                        sVal = s_converter.GetInteger( _onlVarRefStatus.Value, TypeClass.INT );
                    }
                    // Only the exact text 0 counts as OK. A value of 3 or the ??? placeholder both
                    // mark the status as not OK, which the name icon and tooltip then show as an
                    // error.
                    _bOnlineStatusOK = true;
                    if ( sVal != "0" )
                    {
                        _bOnlineStatusOK = false;
                    }
                    return ( sVal );

                case COLIDX_CALLCOUNT:
                    if ( !_sysevent.Active )
                    {
                        return ( string.Empty );
                    }
                    // Same readiness checks as for the status cell, but the status flag is left
                    // untouched; ??? is shown while the value is unavailable.
                    if ( ( _onlVarRefCallCount != null ) &&
                        ( _onlVarRefCallCount.State != VarRefState.CREATED ) &&
                        ( _onlVarRefCallCount.State == VarRefState.GOOD ) &&
                        _onlVarRefCallCount.RawValue.Length > 0 )
                    {
                        return ( s_converter.GetInteger( _onlVarRefCallCount.Value, TypeClass.INT ) );
                    }
                    return ( "???" );

                default:
                    // Only columns 0 to 5 exist.
                    throw ( new ArgumentOutOfRangeException( "nColumnIndex" ) );
            }
        }

        /// <summary>
        /// Sets the value for the specified column.
        /// </summary>
        /// <param name="nColumnIndex">Zero-based index</param>
        /// <param name="value">The new value</param>
        public void SetValue( int nColumnIndex, object value )
        {
            ITaskConfigObject4 taskConfigObj;

            switch ( nColumnIndex )
            {
                case COLIDX_ACITVE:
                    // Edits are dropped without any message when the window has no task
                    // configuration to modify.
                    taskConfigObj = _configWindow.TaskConfigToModify;
                    if ( taskConfigObj == null )
                    {
                        return;
                    }
                    _sysevent.Active = (bool)value;
                    // Row index -1 is passed with this node as the changed item, and the
                    // configuration is then saved.
                    _configWindow.EventModel.RaiseChanged( new TreeTableModelEventArgs(
                        null, -1, this ) );
                    _configWindow.Save( false );
                    break;

                case COLIDX_FUNCTIONTOCALL:
                    taskConfigObj = _configWindow.TaskConfigToModify;
                    if ( taskConfigObj == null )
                    {
                        return;
                    }

                    // Surrounding blanks are removed before the name is validated or stored.
                    string sNewFunctionName = ( (string)value ).Trim();

                    // An invalid identifier is rejected with an error message and leaves the event
                    // unchanged.
                    if ( !Helper.CheckIdentifier( sNewFunctionName ) )
                    {
                        SystemInstances.MessageService.Error( Helper.I18N( "InvalidFunctionName" ), "SysEventErrors" );
                        return;
                    }

                    // If a function with the new name already exists, the assignment after this
                    // block simply points the event at it.
                    Guid guidFoundEventFB = _configWindow.FindEventFunction( sNewFunctionName );
                    if ( guidFoundEventFB == Guid.Empty )
                    {
                        // No function has the new name, so the code looks for the function the
                        // event calls now; if it exists, renaming it is offered, otherwise
                        // creating a new one is.
                        Guid guidExistingEventFB = _configWindow.FindEventFunction( _sysevent.FunctionToCallName );
                        if ( guidExistingEventFB != Guid.Empty )
                        {
                            // An unchanged name leaves the switch without assignment or save.
                            if ( sNewFunctionName == _sysevent.FunctionToCallName )
                            {
                                break;
                            }
                            PromptResult rename = SystemInstances.MessageService.Prompt(
                                Helper.I18N( "RenameEventHandlerFunction" ),
                                PromptChoice.YESNOCANCEL,
                                PromptResult.Yes, "SysEventErrors" );

                            // Yes renames the existing function object in the primary project to
                            // the new name. No still assigns the new name below without renaming
                            // anything. Cancel aborts the edit.
                            if ( rename == PromptResult.Yes )
                            {
                                int iHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                                try
                                {
                                    SystemInstances.ObjectMgr.RenameObject( iHandle,
                                        guidExistingEventFB, sNewFunctionName );
                                }
                                catch ( Exception )
                                {
                                    SystemInstances.MessageService.Error(
                                        Helper.I18N( "UnableToRenameEventHandlerFunction" ), "SysEventErrors" );
                                    // A failed rename shows an error and leaves the switch, so the
                                    // event keeps its old function name.
                                    break;
                                }
                            }
                            else if ( rename == PromptResult.Cancel )
                            {
                                return;
                            }
                        }
                        else
                        {
                            PromptResult create = SystemInstances.MessageService.Prompt(
                                Helper.I18N( "CreateNewEventFunction" ),
                                PromptChoice.YESNOCANCEL,
                                PromptResult.Yes, "SysEventErrors" );

                            // Yes opens the add dialog; on OK the new name is assigned before
                            // CreateEventFunction is called with the event, the chosen factory and
                            // the application flag. If the dialog is not confirmed or the answer
                            // is No, the new name is still assigned below. Cancel aborts.
                            if ( create == PromptResult.Yes )
                            {
                                AddEventDialog addEventDlg = new AddEventDialog( _sysevent, _configWindow );
                                if ( addEventDlg.ShowDialog( _configWindow ) == DialogResult.OK )
                                {
                                    _sysevent.FunctionToCallName = sNewFunctionName;
                                    _configWindow.CreateEventFunction( _sysevent,
                                        addEventDlg.Factory, addEventDlg.AddToApplication );
                                }
                            }
                            else if ( create == PromptResult.Cancel )
                            {
                                return;
                            }
                        }
                    }

                    // Reached for an existing function, after a rename, after creation and after a
                    // No answer; the row is redrawn and saved as in the Active case.
                    _sysevent.FunctionToCallName = sNewFunctionName;
                    _configWindow.EventModel.RaiseChanged( new TreeTableModelEventArgs(
                        null, -1, this ) );
                    _configWindow.Save( false );
                    break;

                default:
                    // Every other column is read-only; callers are expected to check IsEditable
                    // first.
                    throw ( new InvalidOperationException( "This cell is read-only." ) );
            }
        }

        /// <summary>
        /// Returns the index of the specified node below this node. Must return -1 if
        /// the specified node is not a child of this node!
        /// </summary>
        /// <param name="node">The node</param>
        /// <returns>The index of the specified node</returns>
        public int GetIndex( ITreeTableNode node )
        {
            // A leaf has no children, so every node is reported as not being a child.
            return -1;
        }

        /// <summary>
        /// Swaps the two children at the specified indices.
        /// </summary>
        /// <param name="nIndex1">Zero-based index</param>
        /// <param name="nIndex2">Zero-based index</param>
        public void SwapChildren( int nIndex1, int nIndex2 )
        {
        }

        /// <summary>
        /// Returns the child at the specified index.
        /// </summary>
        /// <param name="nIndex">Zero-based index</param>
        /// <returns>The child node</returns>
        public ITreeTableNode GetChild( int nIndex )
        {
            // No index is valid for a leaf.
            throw ( new ArgumentOutOfRangeException( "nIndex" ) );
        }

        #endregion

        #region ITreeTableNode Members

        /// <summary>
        /// Returns if the specified column cell is editable.
        /// </summary>
        /// <param name="nColumnIndex">Zero-based index</param>
        /// <returns>True if editable</returns>
        public bool IsEditable( int nColumnIndex )
        {
            // Editable only while both watches are null, i.e. before monitoring or after
            // StopMonitoring, and only for the function and active columns. An inactive event has
            // no watches even while monitoring, so for it the SetColumnEditable(false) calls in
            // EventModel.StartMonitoring are what keep the row read-only.
            if ( ( _onlVarRefStatus == null ) && ( _onlVarRefCallCount == null ) ) 
            {
                if ( nColumnIndex == COLIDX_FUNCTIONTOCALL || 
                    nColumnIndex == COLIDX_ACITVE )
                {
                    return( true );
                }
            }
            
            return ( false );
        }

        /// <summary>
        /// Returns the parent node.
        /// </summary>
        public ITreeTableNode Parent
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the tooltip text for the specified column cell.
        /// </summary>
        /// <param name="nColumnIndex">Zero-based index</param>
        /// <returns>The tooltip text</returns>
        public string GetToolTipText( int nColumnIndex )
        {
            // Same checks in the same order as for the name icon, but only for active events; the
            // same text is returned for every column, and null when nothing is wrong.
            if ( _sysevent.Active && !_configWindow.IsSupportedEvent( _sysevent ) ) 
            {
                return ( Helper.I18N( "EventNotDefined", _sysevent.Eventname ) );
            }
            if ( _sysevent.Active && !_configWindow.EventFunctionExits( _sysevent ) ) 
            {
                return ( Helper.I18N( "EventFunctionNotDefined", _sysevent.Eventname ) );
            }
            if ( _sysevent.Active && _bMonitoring && !_bOnlineStatusOK ) 
            {
                return ( Helper.I18N( "EventStateNotZero", _sysevent.Eventname ) );
            }

            return ( null );
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the system event. simplier access.
        /// </summary>
        public ISysEvent SystemEvent
        {
            get{ return( _sysevent ); }
        }

        /// <summary>
        /// Starts monitoring variables.
        /// </summary>
        /// <param name="guidApplication">The application to monitor</param>
        /// <param name="iIndex">The index of the node in the model</param>
        public void StartMonitoring( Guid guidApplication, int iIndex )
        {
            // State is reset first, so the status counts as not OK until the status cell is read
            // with a value of 0.
            _bOnlineStatusOK = false;
            _onlVarRefStatus = null;
            _onlVarRefCallCount = null;
            // Inactive events get no watches and _bMonitoring stays unchanged, so they never show
            // the online error.
            if ( !_sysevent.Active )
            {
                return;
            }
            // The expression is relative to the handler instance and takes the variable name from
            // the event; the application is passed separately.
            string sExpression = SYSEVENT_INSTANCEPATH + "." + _sysevent.GetEventResultVariable();
            IVarRef varRef = SystemInstances.LanguageModelMgr.GetVarReference(
                guidApplication, sExpression );
            if ( ( varRef != null ) && ( varRef.WatchExpression != null ) && 
                ( varRef.WatchExpression.Type != null ) )
            {
                _onlVarRefStatus = SystemInstances.OnlineMgr.CreateWatch( varRef );
                if ( _onlVarRefStatus != null )
                {
                    // Subscribes, then calls the handler once with null so that the row shows the
                    // current value straight away.
                    _onlVarRefStatus.Changed += new OnlineVarRefEventHandler( OnOnlineVarRefChanged );
                    OnOnlineVarRefChanged( null );
                }
            }

            // Same steps for the call-counter variable, which feeds column 5.
            sExpression = SYSEVENT_INSTANCEPATH + "." + _sysevent.GetCallCounterVariable();
            varRef = SystemInstances.LanguageModelMgr.GetVarReference(
                guidApplication, sExpression );
            if ( ( varRef != null ) && ( varRef.WatchExpression != null ) && 
                ( varRef.WatchExpression.Type != null ) )
            {
                _onlVarRefCallCount = SystemInstances.OnlineMgr.CreateWatch( varRef );
                if ( _onlVarRefCallCount != null )
                {
                    _onlVarRefCallCount.Changed += new OnlineVarRefEventHandler( OnOnlineVarRefChanged );
                    OnOnlineVarRefChanged( null );
                }
            }
            // Set after both watches have been attempted. Either watch may still be null if its
            // variable did not resolve, and then its cell shows ???.
            _bMonitoring = true;
        }

        /// <summary>
        /// Stops monitoring variables.
        /// </summary>
        public void StopMonitoring()
        {
            if ( _onlVarRefStatus != null )
            {
                // Each watch is released and unsubscribed; a new delegate instance can unsubscribe
                // because delegates with the same target and method compare equal.
                _onlVarRefStatus.Release();
                _onlVarRefStatus.Changed -= new OnlineVarRefEventHandler( OnOnlineVarRefChanged );
                _onlVarRefStatus = null;
            }
            if ( _onlVarRefCallCount != null )
            {
                _onlVarRefCallCount.Release();
                _onlVarRefCallCount.Changed -= new OnlineVarRefEventHandler( OnOnlineVarRefChanged );
                _onlVarRefCallCount = null;
            }
            // The status is reset to OK so that the name icon and tooltip show no online error
            // once monitoring has stopped.
            _bOnlineStatusOK = true;
            _bMonitoring = false;
        }

        /// <summary>
        /// Monitoring changed, so redraw the rows.
        /// </summary>
        /// <param name="onlineVarRef">Changed monitoring variable</param>
        public void OnOnlineVarRefChanged( IOnlineVarRef onlineVarRef )
        {
            // The argument is ignored (StartMonitoring passes null). The whole row is redrawn,
            // which calls GetValue for each cell again and so refreshes the status flag.
            _configWindow.EventModel.RaiseChanged( this ); 
        }

        /// <summary>
        /// Read only property to return the onlinestatus.
        /// </summary>
        public bool Onlinestatus
        {
            get { return ( _bOnlineStatusOK ); }
        }
        #endregion

        #region Constants

        /// <summary>
        /// Constant for column index name
        /// </summary>
        public const int COLIDX_NAME = 0;

        /// <summary>
        /// Constant for column index description
        /// </summary>
        public const int COLIDX_DESCRIPTION = 1;

        /// <summary>
        /// Constant for column index functiontocall
        /// </summary>
        public const int COLIDX_FUNCTIONTOCALL = 2;

        /// <summary>
        /// Constant for column index active
        /// </summary>
        public const int COLIDX_ACITVE = 3;

        /// <summary>
        /// Constant for column index onlinestatus
        /// </summary>
        public const int COLIDX_ONLINESTATUS = 4;

        /// <summary>
        /// Constant for column index callcount
        /// </summary>
        public const int COLIDX_CALLCOUNT = 5;

        #endregion

        #region Private static Fields

        /// <summary>
        /// Icons shared by all nodes and loaded once by the static constructor.
        /// </summary>
        private static Bitmap IMAGE_OK_ACTIVE;
        private static Bitmap IMAGE_OK_INACTIVE;
        private static Bitmap IMAGE_ERROR;

        /// <summary>
        /// The fullqualified instancepath of the sysevent handler instance
        /// </summary>
        public static readonly string SYSEVENT_INSTANCEPATH = "__SystemEventGVL.__SystemEventHandlerInst";

        /// <summary>
        /// An IConverterToIEC instance to get the displayed values
        /// </summary>
        private static IConverterToIEC s_converter =
            SystemInstances.LanguageModelMgr.GetConverterToIEC( true, true, DisplayMode.RAW );
        #endregion

        #region static Constructor
        /// <summary>
        /// Loads the three row icons from embedded resources and turns them into bitmaps. It runs
        /// once before the first node is used, after the s_converter field initializer.
        /// </summary>
        static EventNode()
        {
            Icon icon = SystemInstances.Engine.ResourceManager.GetIcon( typeof( TaskConfigEditor ),
                "PELTELOR.ElreVia.TaskConfigEditor.Resources.SystemEventActive.ico" );
            IMAGE_OK_ACTIVE = Bitmap.FromHicon( icon.Handle );
            icon = SystemInstances.Engine.ResourceManager.GetIcon( typeof( TaskConfigEditor ),
                "PELTELOR.ElreVia.TaskConfigEditor.Resources.SystemEventInactive.ico" );
            IMAGE_OK_INACTIVE = Bitmap.FromHicon( icon.Handle );
            icon = SystemInstances.Engine.ResourceManager.GetIcon( typeof( TaskConfigEditor ),
                "PELTELOR.ElreVia.TaskConfigEditor.Resources.SystemEventError.ico" );
            IMAGE_ERROR = Bitmap.FromHicon( icon.Handle );
        }

        #endregion

        #region Fields
        private ISysEvent _sysevent;
        private SysEventsConfigWindow _configWindow;

        /// <summary>
        /// Variable that holds the onlinestate
        /// </summary>
        private bool _bOnlineStatusOK = true;

        /// <summary>
        /// The online varref for status
        /// </summary>
        private IOnlineVarRef _onlVarRefStatus;

        /// <summary>
        /// The online varref for the call counter
        /// </summary>
        private IOnlineVarRef _onlVarRefCallCount;

        /// <summary>
        /// Shows if we are monitoring
        /// </summary>
        private bool _bMonitoring;
        #endregion
    }
}
