/*
 * Builds and manages the table model behind the system-events editor. Each root row is an
 * EventNode wrapping one ISysEvent, and the model provides lookup, insertion, removal, ordering,
 * sorting and redraw helpers over those rows. Column widths are stored per user in option storage
 * and restored through UpdateColumnWidths and SaveColumnWidths; _bInUpdate blocks re-entry and
 * stops saves while columns are being changed. StartMonitoring adds two read-only online columns,
 * locks editing and starts watches on every row, and StopMonitoring undoes these steps before
 * editing returns. OnlineReset writes the handler's reset flag in the running application, and
 * SysEventColumnComparer supplies the row ordering for SortByColumn.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Options;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.LanguageModel;
using System.Collections;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>
    /// EventModel extends the model of TreeTable for the system events.
    /// </summary>
    public class EventModel : AbstractTreeTableModel
    {
        #region Construction

        /// <summary>
        /// Constructs the model
        /// </summary>
        /// <param name="ttv">The tree table view</param>
        /// <param name="configWindow">The config window</param>
        public EventModel( TreeTableView ttv, SysEventsConfigWindow configWindow )
        {
            _ttv = ttv;
            _configWindow = configWindow;

            // Columns are added in the order of EventNode's COLIDX_NAME to COLIDX_ACITVE constants
            // (0 to 3), because EventNode.GetValue and the comparer address cells by those
            // indices; columns 4 and 5 are only added by StartMonitoring.
            this.UnderlyingModel.AddColumn( Helper.I18N( "Name" ),
                HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString,
                IconTextBoxTreeTableViewEditor.TextBox, true );

            this.UnderlyingModel.AddColumn( Helper.I18N( "Description" ),
                HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false );

            this.UnderlyingModel.AddColumn( Helper.I18N( "FunctionToCall" ),
                HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, true );

            this.UnderlyingModel.AddColumn( Helper.I18N( "uActive" ),
                HorizontalAlignment.Left, CheckBoxTreeTableViewRenderer.CheckBox, 
                CheckBoxTreeTableViewEditor.CheckBox, true );
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Sets the view's column widths, either as fixed shares of the view width (bInitial) or
        /// from the stored array, falling back to the shares when nothing fitting is stored. It
        /// does nothing while another update runs or before the view's handle exists.
        /// </summary>
        public void UpdateColumnWidths( bool bInitial )
        {
            if ( _bInUpdate || !_ttv.IsHandleCreated )
            {
                return;
            }

            // Held for the whole body so that SaveColumnWidths, which returns early while this
            // flag is set, ignores calls made while widths are being assigned.
            _bInUpdate = true;

            try
            {
                if ( bInitial )
                {
                    // Example: a view 805 pixels wide gives iMax 800, which the share examples
                    // below use.
                    int iMax = this._ttv.Width - 5;       // there is a vertical scrollbar, so 5 means only at max a 1 pixel wide horizontal scrollbar

                    // Four columns is the offline layout with shares of 20, 45, 25 and 10 percent,
                    // e.g. 160, 360, 200 and 80 pixels for iMax 800.
                    if ( _ttv.Columns.Count == 4 )
                    {
                        _ttv.Columns[0].Width = (int)( iMax * 0.2 );
                        _ttv.Columns[1].Width = (int)( iMax * 0.45 );
                        _ttv.Columns[2].Width = (int)( iMax * 0.25 );
                        _ttv.Columns[3].Width = (int)( iMax * 0.1 );
                    }
                    else
                    {
                        // Any other count is handled as the six-column monitoring layout with
                        // shares of 20, 35, 15, 10, 10 and 10 percent, e.g. 160, 280, 120, 80, 80
                        // and 80 for iMax 800.
                        _ttv.Columns[0].Width = (int)( iMax * 0.2 );
                        _ttv.Columns[1].Width = (int)( iMax * 0.35 );
                        _ttv.Columns[2].Width = (int)( iMax * 0.15 );
                        _ttv.Columns[3].Width = (int)( iMax * 0.1 );
                        _ttv.Columns[4].Width = (int)( iMax * 0.1 );
                        _ttv.Columns[5].Width = (int)( iMax * 0.1 );
                    }

                    // Enforces a 100-pixel minimum after the shares are applied, so the 80-pixel
                    // columns in the examples become 100 and the total may then exceed the view
                    // width.
                    for ( int i = 0; i < _ttv.Columns.Count; i++ )
                    {
                        if ( _ttv.Columns[i].Width < 100 )
                        {
                            _ttv.Columns[i].Width = 100;
                        }
                    }
                }
                else
                {
                    // Stored widths are applied by index, and stored entries beyond the current
                    // column count are ignored, so one array serves both the four- and the
                    // six-column layout.
                    int[] aWidth = LoadColumnWidths();
                    if ( aWidth == null || aWidth.Length < _ttv.Columns.Count )
                    {
                        // The flag is cleared before the recursive call because the re-entry guard
                        // would otherwise return at once. This happens, for example, on the first
                        // switch to monitoring when only four widths have been saved.
                        _bInUpdate = false;
                        UpdateColumnWidths( true );
                        return;
                    }
                    for ( int i = 0; i < _ttv.Columns.Count; i++ )
                    {
                        _ttv.Columns[i].Width = aWidth[i];
                    }
                }
            }
            finally
            {
                _bInUpdate = false;
            }

            _bInUpdate = false;
        }

        /// <summary>
        /// The option key of this plugin.
        /// </summary>
        private IOptionKey OptionKey
        {
            // The subkey under the user root is resolved on every access. OPTION_KEY_SYSEVENTS and
            // COLUMN_WIDTHS together name the stored width array.
            get { return SystemInstances.OptionStorage.GetRootKey( OptionRoot.USER ).CreateSubKey( OPTION_KEY_SYSEVENTS ); }
        }

        /// <summary>
        /// Loads the column widths from the options.
        /// </summary>
        /// <returns>The stored column widths, or null</returns>
        public int[] LoadColumnWidths()
        {
            // Only a value stored as int[] counts; a missing entry gives null, which
            // UpdateColumnWidths answers with the default shares.
            if ( this.OptionKey.HasValue( COLUMN_WIDTHS, typeof( int[] ) ) )
            {
                return ( (int[])this.OptionKey[COLUMN_WIDTHS] );
            }

            return ( null );
        }

        /// <summary>
        /// Saves the column widths to the options.
        /// </summary>
        public void SaveColumnWidths()
        {
            // Skipped while this model is adding or removing columns or assigning widths, so only
            // widths that are settled get stored.
            if ( _bInUpdate )
            {
                return;
            }

            int[] aWidth = LoadColumnWidths();
            // The stored array is reused when it is at least as long as the column count. Saving
            // with four columns then overwrites entries 0 to 3 and keeps the widths of online
            // columns 4 and 5 for the next monitoring session; the array is only replaced when it
            // is shorter.
            if ( aWidth == null || _ttv.Columns.Count > aWidth.Length )
            {
                aWidth = new int[_ttv.Columns.Count];
            }

            for ( int i = 0; i < _ttv.Columns.Count; i++ )
            {
                aWidth[i] = _ttv.Columns[i].Width;
            }

            this.OptionKey[COLUMN_WIDTHS] = aWidth;
        }

        /// <summary>
        /// Deletes the column widths from storage.
        /// </summary>
        public void DeleteColumnWidths()
        {
            // Clears the entry that LoadColumnWidths reads and SaveColumnWidths writes.
            this.OptionKey[COLUMN_WIDTHS] = null;
        }

        /// <summary>
        /// Cleartree
        /// </summary>
        public void Clear()
        {
            // Only detaches the rows. Any watches the nodes hold are released by StopMonitoring,
            // which reaches only the nodes still in the model.
            this.UnderlyingModel.ClearRootNodes();
        }

        /// <summary>
        /// Returns the index of the specified nodein the root collection.
        /// </summary>
        /// <param name="eventNodeParam">The node</param>
        /// <returns>The index or -1 if not contained</returns>
        public int IndexOf( EventNode eventNodeParam )
        {
            // Linear scan by reference over the sentinel's children, which are the rows. The
            // result is therefore the row order used by GetNode and InsertNode.
            for ( int i = 0; i < this.UnderlyingModel.Sentinel.ChildCount; ++i )
            {
                EventNode eventNode = UnderlyingModel.Sentinel.GetChild( i ) as EventNode;
                if ( eventNode == eventNodeParam )
                {
                    return ( i );
                }
            }
            return ( -1 );
        }

        /// <summary>
        /// Get EventNode by modelIndex
        /// </summary>
        /// <param name="iIndex">The index</param>
        /// <returns>The node or null if the node isn't found</returns>
        public EventNode GetNode( int iIndex )
        {
            // An out-of-range index, including any index on an empty model, gives null instead of
            // an exception.
            if ( iIndex < 0 || iIndex >= this.UnderlyingModel.Sentinel.ChildCount )
            {
                return ( null );
            }
            return ( UnderlyingModel.Sentinel.GetChild( iIndex ) as EventNode );
        }

        /// <summary>
        /// Maps a row of the view back to its EventNode; the as-cast gives null if the view's model
        /// node is not an EventNode.
        /// </summary>
        public EventNode GetModelNode( TreeTableViewNode viewNode )
        {
            return _ttv.GetModelNode( viewNode ) as EventNode;
        }

        /// <summary>
        /// Add a EventNode at the end.
        /// </summary>
        /// <param name="eventNode">The node</param>
        public void AddNode( EventNode eventNode )
        {
            this.UnderlyingModel.AddRootNode( eventNode );
        }

        /// <summary>
        /// Delete a EventNode.
        /// </summary>
        /// <param name="eventNode">The node</param>
        public void RemoveNode( EventNode eventNode )
        {
            this.UnderlyingModel.RemoveRootNode( eventNode );
        }

        /// <summary>
        /// Insert a EventNode.
        /// </summary>
        /// <param name="nIndex">Modelindex</param>
        /// <param name="node">the node to insert</param>
        public void InsertNode( int nIndex, EventNode node )
        {
            // nIndex is a row position as returned by IndexOf. The positions stored in the events
            // are not updated here, so SetNewPositions has to run afterwards if Position must
            // follow the rows.
            this.UnderlyingModel.InsertRootNode( nIndex, node );
        }

        /// <summary>
        /// Callback for signaturechanged
        /// </summary>
        /// <param name="e">EventArgs</param>
        public void OnSignatureChanged( SignatureChangedEventArgs e )
        {
            // Any signature change redraws every row, because the name column's icon depends on
            // whether the event function exists.
            this.RaiseChanged();
        }

        /// <summary>
        /// Get the Node by position. Position is set in the taskconfig tree to execute the events in the right order
        /// </summary>
        /// <param name="sPosition">The positionvalue</param>
        /// <returns>The Node, else null</returns>
        public EventNode GetNodeByPosition( short sPosition )
        {
            // Returns the first row whose event Position equals sPosition. Positions match row
            // indices only after SetNewPositions, and the search does not rely on that.
            for ( int i = 0; i < this.UnderlyingModel.Sentinel.ChildCount; ++i )
            {
                EventNode eventNode = UnderlyingModel.Sentinel.GetChild( i ) as EventNode;
                if ( eventNode.SystemEvent.Position == sPosition )
                {
                    return ( eventNode );
                }
            }

            return ( null );
        }

        /// <summary>
        /// Raises the event and the model is redrawn all over.
        /// </summary>
        public void RaiseChanged()
        {
            // Sends one change notification per row, each with the row index and a null parent
            // because all rows are root rows.
            for ( int i = 0; i < this.UnderlyingModel.Sentinel.ChildCount; ++i )
            {
                EventNode eventNode = UnderlyingModel.Sentinel.GetChild( i ) as EventNode;
                this.RaiseChanged( new TreeTableModelEventArgs( null, i, eventNode ) );
            }
        }

        /// <summary>
        /// Raises the event and the model is redrawn for the specified eventNodeParam
        /// </summary>
        /// <param name="eventNodeParam">The parameter to redraw</param>
        public void RaiseChanged( EventNode eventNodeParam )
        {
            // Only the first row holding this same node instance is redrawn; a node not in the
            // model causes no notification.
            for ( int i = 0; i < this.UnderlyingModel.Sentinel.ChildCount; ++i )
            {
                EventNode eventNode = UnderlyingModel.Sentinel.GetChild( i ) as EventNode;
                if ( eventNode == eventNodeParam )
                {
                    this.RaiseChanged( new TreeTableModelEventArgs( null, i, eventNode ) );
                    return;
                }
            }
        }

        /// <summary>
        /// Get the eventlist of the tablemodel
        /// </summary>
        /// <returns>The eventlist</returns>
        public List<ISysEvent> GetEventList()
        {
            // The list follows row order, so it reflects the current sort or manual ordering.
            List<ISysEvent> eventList = new List<ISysEvent>();
            for ( int i = 0; i < this.UnderlyingModel.Sentinel.ChildCount; ++i )
            {
                EventNode eventNode = UnderlyingModel.Sentinel.GetChild( i ) as EventNode;
                eventList.Add( eventNode.SystemEvent );
            }

            return ( eventList );
        }

        /// <summary>
        /// Setnew Positions
        /// </summary>
        public void SetNewPositions()
        {
            // Renumbers each event to its row index: after a sort that puts an event third, its
            // Position becomes 2. The cast to short limits correct numbering to 32767 rows.
            for ( int i = 0; i < this.UnderlyingModel.Sentinel.ChildCount; ++i )
            {
                EventNode eventNode = UnderlyingModel.Sentinel.GetChild( i ) as EventNode;
                eventNode.SystemEvent.Position = (short)i;
            }
        }

        /// <summary>
        /// Starts monitoring variables.
        /// </summary>
        /// <param name="guidApplication">The Application</param>
        public void StartMonitoring( Guid guidApplication )
        {
            // Stored so that OnlineReset knows which application to address; Guid.Empty means
            // monitoring is off.
            _guidApplication = guidApplication;

            // add column for onlin-status
            try
            {
                // Set around the column additions so that UpdateColumnWidths and SaveColumnWidths
                // ignore calls made while the column set is incomplete.
                _bInUpdate = true;
                // Becomes column 4 (COLIDX_ONLINESTATUS); its renderer is given this model.
                UnderlyingModel.AddColumn( Helper.I18N( "EventStatus" ),
                    HorizontalAlignment.Right, new ColoredLabelTreeTableViewRenderer( this ),
                    TextBoxTreeTableViewEditor.TextBox, false );

                // Becomes column 5 (COLIDX_CALLCOUNT).
                UnderlyingModel.AddColumn( Helper.I18N( "NumberOfCalls" ),
                   HorizontalAlignment.Right, LabelTreeTableViewRenderer.NormalString,
                   TextBoxTreeTableViewEditor.TextBox, false );
            }
            finally
            {
                _bInUpdate = false;
            }
            // Restores six widths from storage, or uses the default shares when fewer than six are
            // stored, then saves so that the stored array holds six entries.
            UpdateColumnWidths( false );
            SaveColumnWidths();

            // Every column, including the online ones, is made read-only while monitoring;
            // StopMonitoring re-enables only columns 2 and 3.
            for ( int iColumn = 0; iColumn < UnderlyingModel.ColumnCount; iColumn++ )
            {
                _ttv.SetColumnEditable( iColumn, false );
            }

            // Each node creates its own watches for the given application.
            for ( int index = 0; index < UnderlyingModel.Sentinel.ChildCount; ++index )
            {
                EventNode eventNode = UnderlyingModel.Sentinel.GetChild( index ) as EventNode;
                eventNode.StartMonitoring( guidApplication, index );
            }
            // Redraws all rows so that the new columns and icons show their first values.
            RaiseChanged();
        }

        /// <summary>
        /// Stops monitoring variables.
        /// </summary>
        public void StopMonitoring()
        {
            try
            {
                // Held during column removal so that width saves triggered in between are ignored.
                _bInUpdate = true;

                for ( int index = 0; index < UnderlyingModel.Sentinel.ChildCount; ++index )
                {
                    EventNode eventNode = UnderlyingModel.Sentinel.GetChild( index ) as EventNode;
                    eventNode.StopMonitoring();
                }
                // Column 5 is removed before column 4 because removing 4 first would shift the
                // call-count column down to index 4.
                UnderlyingModel.RemoveColumn( 5 );
                UnderlyingModel.RemoveColumn( 4 );
            }
            finally
            {
                _bInUpdate = false;
            }

            for ( int iColumn = 0; iColumn < UnderlyingModel.ColumnCount; iColumn++ )
            {
                // Only FunctionToCall and Active become editable again, matching
                // EventNode.IsEditable; Name and Description stay read-only.
                if ( iColumn == EventNode.COLIDX_FUNCTIONTOCALL || iColumn == EventNode.COLIDX_ACITVE )
                {
                    _ttv.SetColumnEditable( iColumn, true );
                }
            }
            // Applies the stored widths to the remaining four columns; because the stored array is
            // longer, it keeps the widths of the online columns.
            UpdateColumnWidths( false );
            SaveColumnWidths();
            RaiseChanged();
            // Cleared last, so that OnlineReset does nothing until monitoring starts again.
            this._guidApplication = Guid.Empty;
        }

        /// <summary>
        /// Reset the eventhandler instance in running application.
        /// </summary>
        public void OnlineReset()
        {
            // Runs only while monitoring, because the target application comes from
            // StartMonitoring.
            if ( this._guidApplication == Guid.Empty )
            {
                return;
            }

            // The whole reset is wrapped so that any exception from resolving, creating the watch
            // or writing is swallowed and the editor carries on.
            try
            {
                // Prefix for the monitored application, prepended to SYSEVENT_INSTANCEPATH to form
                // full expressions.
                string sApplicationPrefix = Helper.GetDeviceAppPath( _guidApplication );

                // write <app>.__SystemEventGVL.__SystemEventHandlerInst.__bReset = TRUE
                string sExpression = sApplicationPrefix + EventNode.SYSEVENT_INSTANCEPATH +
                    ".__bReset";
                IVarRef varRef = SystemInstances.LanguageModelMgr.GetVarReference( sExpression );

                // The write is only attempted when the expression resolves to a variable with a
                // known type.
                if ( varRef != null && varRef.WatchExpression != null &&
                    varRef.WatchExpression.Type != null )
                {
                    // WriteVariables takes an array, so the single watch is wrapped in a
                    // one-element array.
                    IOnlineVarRef[] rgWatches = new IOnlineVarRef[1];
                    rgWatches[0] = SystemInstances.OnlineMgr.CreateWatch( varRef );
                    if ( rgWatches[0] != null )
                    {
                        IOnlineApplication iOnAppl = SystemInstances.OnlineMgr.GetApplication( _guidApplication );
                        if ( iOnAppl == null )
                        {
                            return;
                        }
                        // The value is prepared as the text TRUE, written, and the watch is
                        // released straight after the write.
                        rgWatches[0].PreparedValue = "TRUE";
                        iOnAppl.WriteVariables( rgWatches );
                        rgWatches[0].Release();
                        // The watch on the Reset property is created and subscribed on the first
                        // reset only; on later resets it is resumed after
                        // OnResetPropertyVarRefChanged has suspended it.
                        if ( _onlVarRefResetProperty == null )
                        {
                            // Monitor <app>.__SystemEventGVL.__SystemEventHandlerInst.Reset (prop)
                            sExpression = sApplicationPrefix + EventNode.SYSEVENT_INSTANCEPATH + ".Reset";
                            varRef = SystemInstances.LanguageModelMgr.GetVarReference( sExpression );

                            if ( varRef != null && varRef.WatchExpression != null &&
                                varRef.WatchExpression.Type != null )
                            {
                                _onlVarRefResetProperty = SystemInstances.OnlineMgr.CreateWatch( varRef );
                                _onlVarRefResetProperty.Changed += OnResetPropertyVarRefChanged;
                            }
                        }
                        else
                        {
                            _onlVarRefResetProperty.ResumeMonitoring();
                        }
                    }
                }
            }
            catch ( Exception )
            {
            }
        }

        /// <summary>
        /// Catch the reset property change.
        /// </summary>
        /// <param name="onlineVarRef"></param>
        public void OnResetPropertyVarRefChanged( IOnlineVarRef onlineVarRef )
        {
            // on changed the value to false
            if ( this._onlVarRefResetProperty != null )
            {
                // Suspends the Reset watch on its first change notification; it stays suspended
                // until the next OnlineReset resumes it. The argument is not used.
                this._onlVarRefResetProperty.SuspendMonitoring();
            }
        }

        /// <summary>
        /// Sort for extra columns
        /// </summary>
        /// <param name="iColumnIndex"></param>
        public void SortByColumn( int iColumnIndex )
        {
            // Indices outside the six tracked columns are ignored.
            if ( iColumnIndex < 0 || iColumnIndex >= _arrSortStatus.Length )
            {
                return;
            }
            SortState sStatus = _arrSortStatus[iColumnIndex];
            bool bAsc = false;

            // An unsorted or descending column sorts ascending, and an ascending one sorts
            // descending. For example, clicking column 2 twice gives ascending then descending;
            // clicking column 1 next starts ascending, because all other states are reset below.
            if ( sStatus == SortState.Unknown || sStatus == SortState.Descending )
            {
                bAsc = true;
            }
            for ( int i = 0; i < _arrSortStatus.Length; i++ )
            {
                _arrSortStatus[i] = SortState.Unknown;
            }
            _arrSortStatus[iColumnIndex] = bAsc ? SortState.Ascending : SortState.Descending;
            // Sorts only the root rows under the sentinel; the positions stored in the events are
            // not changed by the sort.
            this.UnderlyingModel.Sort( this.UnderlyingModel.Sentinel,
                false, new SysEventColumnComparer( iColumnIndex, bAsc ) );
        }
        #endregion

        #region private ContantsFields
        /// <summary>
        /// Subkey name under the user option root, used only as an identifier.
        /// </summary>
        private static readonly string OPTION_KEY_SYSEVENTS = "{7FD86E85-E8F6-41AF-9413-41B6011D79C4}";
        private static readonly string COLUMN_WIDTHS = "ColumnWidths";
        #endregion

        #region Fields
        /// <summary>
        /// The tabelview 
        /// </summary>
        private TreeTableView _ttv;

        /// <summary>
        /// The configWindow
        /// </summary>
        private SysEventsConfigWindow _configWindow;

        /// <summary>
        /// The application
        /// </summary>
        private Guid _guidApplication = Guid.Empty;

        /// <summary>
        /// Flag to indicate if we are in update
        /// </summary>
        private bool _bInUpdate;

        /// <summary>
        /// The online varreference for the reset property
        /// </summary>
        private IOnlineVarRef _onlVarRefResetProperty;

        /// <summary>
        /// The sortstates
        /// </summary>
        private SortState[] _arrSortStatus = new SortState[6];
        #endregion
    }

    /// <summary>
    /// Orders EventNode rows by the text of one column, ascending or descending; every column value
    /// is turned into a string before comparing.
    /// </summary>
    internal class SysEventColumnComparer : IComparer
    {
        private int _iColumn = -1;
        private bool _bAscending = true;

        /// <summary>
        /// Constructor for use with TreeTableModel
        /// </summary>
        /// <param name="iColumnIndex">Column to sort</param>
        /// <param name="bAscending">True for ascending</param>
        public SysEventColumnComparer( int iColumnIndex, bool bAscending )
        {
            _iColumn = iColumnIndex;
            _bAscending = bAscending;
        }

        /// <summary>
        /// Compare mehtod.
        /// </summary>
        /// <param name="o1">First object</param>
        /// <param name="o2">Second object</param>
        /// <returns>An int value</returns>
        public int Compare( object o1, object o2 )
        {
            // Identical references are equal without any cell being read.
            if ( o1 == o2 )
            {
                return ( 0 );
            }

            // The casts throw InvalidCastException for rows that are not EventNodes.
            EventNode node1 = (EventNode)o1;
            EventNode node2 = (EventNode)o2;

            string sMethod1 = string.Empty;
            string sMethod2 = string.Empty;

            switch ( _iColumn )
            {
                case EventNode.COLIDX_NAME:
                    // The name cell holds an icon and a label, so only the label is compared.
                    IconLabelTreeTableViewCellData value1 =
                        (IconLabelTreeTableViewCellData) node1.GetValue( _iColumn );
                    sMethod1 = (string)value1.Label;
                    value1 = (IconLabelTreeTableViewCellData)node2.GetValue( _iColumn );
                    sMethod2 = (string)value1.Label;
                    break;

                case EventNode.COLIDX_DESCRIPTION:
                // These cells are strings and are compared as text, so an ascending sort puts a
                // call count of 10 before 9.
                case EventNode.COLIDX_FUNCTIONTOCALL:
                case EventNode.COLIDX_ONLINESTATUS:
                case EventNode.COLIDX_CALLCOUNT:
                    sMethod1 = (string) node1.GetValue( _iColumn );
                    sMethod2 = (string) node2.GetValue( _iColumn );
                    break;

                case EventNode.COLIDX_ACITVE:
                    // Booleans are compared as the strings False and True, so an ascending sort
                    // puts inactive events first.
                    bool value2 = (bool) node1.GetValue( _iColumn );
                    sMethod1 = value2.ToString();
                    sMethod2 = ((bool)node2.GetValue( _iColumn )).ToString();
                    break;

                default:
                    // Thrown for any column outside 0 to 5.
                    throw (new ArgumentOutOfRangeException( "nColumnIndex" ) );
            }

            // Descending order swaps the operands instead of negating the result.
            if ( _bAscending )
            {
                return( sMethod1.CompareTo( sMethod2 ) );
            }
            return( sMethod2.CompareTo( sMethod1 ) );
        }
    }
}
