/*
 * Keeps two ElementBase2 scroll bars in step with an alarm table's state object (TableStateValue)
 * and with the pixel metrics that the IAlarmView in Rows reports. Initialize ties each bar to a
 * VariableLink. SetTableState then points those links at the table's first-row and first-column
 * variables. The Update*Visibility methods decide which bars show, from ContentRectangle and the
 * row and column sizes. UpdateScrollState, ComputeScrollOffset and SyncAlarmScrollRange set each
 * bar's range and clamp the first visible row. LayoutScrollBars places the bars, and
 * PaintScrollBars and HandleInput draw them and route input to them. Most getter and setter pairs
 * branch on ListControl.IsDragging, so each pair reads and writes one of two field sets, and Rows,
 * ContentRectangle and ValueSource must be assigned before the methods that use them run.
 */
using System;
using System.Linq;
namespace PELTELOR.ElreVia.IntegratedVisu
{
namespace __Generated.visuelemsalarm
{
    using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// Keeps the row and column scroll bars of an alarm table in step with the table state: it
    /// decides when each bar is shown, places both bars, paints them with the corner box and the
    /// separator lines, and routes input to them. Most table state reads and writes go through
    /// TableStateValue and are skipped when it equals __ctxt.Visuelembase.Constants2.NullObject.
    /// </summary>
    public class AlarmScrollBox : IAlarmScrollingHelper3, IVariableOwner {
        /// <summary>
        /// Set by SetClientData and read by IsVisible. __MOVE shares it by reference.
        /// </summary>
        public ClientData2 Client;
        /// <summary>
        /// Vertical bar. Initialize binds its value to FirstRowBinding, and LayoutScrollBars places
        /// it along the right edge of ContentRectangle.
        /// </summary>
        public ElementBase2 RowScrollBar;
        /// <summary>
        /// Horizontal bar. Initialize binds its value to FirstColumnBinding and its scale to
        /// HorizontalPageSizeBinding, and LayoutScrollBars places it along the bottom edge.
        /// </summary>
        public ElementBase2 ColumnScrollBar;
        /// <summary>
        /// Computed by UpdateScrollState. It is exposed under the name "m_icountvisiblerows"
        /// through GetValueAsDouble and WriteValueAsDouble, which is how RowCountBinding reaches
        /// it.
        /// </summary>
        public short VisibleRowCount;
        /// <summary>
        /// Exposed as "m_ihorizontalscrollbarpagesize" and read through HorizontalPageSizeBinding
        /// as the column bar's scale. It starts at 1.
        /// </summary>
        public short HorizontalPageSize;
        /// <summary>
        /// Equals VisibleRowCount, plus one when a partial row shows at the bottom and the page
        /// holds fewer rows than the item count (see UpdateScrollState).
        /// </summary>
        public short VisibleRowCountForChecksum;
        /// <summary>
        /// True when the usable content height is not an exact multiple of the row step that
        /// Rows.GetFirstVisibleRow returns.
        /// </summary>
        public bool HasIncompleteRowAtBottom;
        /// <summary>
        /// Both flags drive layout, painting, input routing and CollectVisualElements. The setters
        /// change only the flag, while the Update*Visibility methods also call SetVisible on the
        /// bar.
        /// </summary>
        public bool ColumnScrollBarVisible;
        public bool RowScrollBarVisible;
        /// <summary>
        /// Value link of RowScrollBar. In non-layout mode SetTableState binds it to the table
        /// variable "m_difirstvisiblerow".
        /// </summary>
        public VariableLink FirstRowBinding;
        /// <summary>
        /// Value link of ColumnScrollBar. In non-layout mode SetTableState binds it to
        /// "m_ifirstvisiblecolumn".
        /// </summary>
        public VariableLink FirstColumnBinding;
        /// <summary>
        /// Forced in Initialize but bound to a variable only in UpdateScrollState, which then uses
        /// it as the row bar's scale.
        /// </summary>
        public VariableLink RowCountBinding;
        public VariableLink HorizontalPageSizeBinding;
        /// <summary>
        /// Corner square where the two bars meet. It is built by LayoutScrollBars, filled by
        /// PaintScrollBars and consumes clicks in HandleInput.
        /// </summary>
        public ChildSlots FocusRectangle;
        /// <summary>
        /// Two slots, one per bar, filled by CollectVisualElements.
        /// </summary>
        public IVisualElementIEC[] VisualElements;
        public short SavedVisibleRowCount;
        /// <summary>
        /// Page size passed to RowScrollBar in UpdateAlarmScrollRange. __init sets it to 1.
        /// </summary>
        public short ScrollPageStep;
        public IVisualisationIEC Visualisation;
        /// <summary>
        /// Source of row and column sizes, counts and selection. __init leaves it null, and every
        /// method that calls it needs it assigned first.
        /// </summary>
        public IAlarmView Rows;
        /// <summary>
        /// Four corners of the table area, indexed by the Constants2.Corner* values. All widths,
        /// heights and bar positions are taken from it.
        /// </summary>
        public ChildSlots ContentRectangle;
        /// <summary>
        /// Table state read and written by the offset accessors. Several methods dereference its
        /// Layout without first comparing it to NullObject.
        /// </summary>
        public AlarmListElement TableStateValue;
        /// <summary>
        /// Supplies the colors used in PaintScrollBars and the color mask set in Initialize.
        /// </summary>
        public AlarmElement2 ValueSource;
        /// <summary>
        /// Reset runs __init, so a new instance starts with fresh bars and links and all counts at
        /// their defaults.
        /// </summary>
        public AlarmScrollBox(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            this.Client = null;
            this.RowScrollBar = new ElementBase2(GlobalContext);
            this.ColumnScrollBar = new ElementBase2(GlobalContext);
            this.VisibleRowCount = 0;
            this.HorizontalPageSize = 1;
            this.VisibleRowCountForChecksum = 0;
            this.HasIncompleteRowAtBottom = false;
            this.ColumnScrollBarVisible = false;
            this.RowScrollBarVisible = false;
            this.FirstRowBinding = new VariableLink(GlobalContext);
            this.FirstColumnBinding = new VariableLink(GlobalContext);
            this.RowCountBinding = new VariableLink(GlobalContext);
            this.HorizontalPageSizeBinding = new VariableLink(GlobalContext);
            this.FocusRectangle = new ChildSlots(GlobalContext);
            // Creates a two-element array. CollectVisualElements writes at most two entries into
            // it.
            this.VisualElements = __ArrayCopy.__CREATE_40(new int[]{2}, GlobalContext);
            this.SavedVisibleRowCount = ScrollPageStep;
            this.ScrollPageStep = 1;
            this.Visualisation = null;
            this.Rows = null;
            this.ContentRectangle = new ChildSlots(GlobalContext);
            this.TableStateValue = null;
            this.ValueSource = null;
        }//__init(...)//
        /// <summary>
        /// Builds a fresh instance and then overwrites it with __MOVE, so the copy follows __MOVE's
        /// rules on what is duplicated and what is shared.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            AlarmScrollBox ret = new AlarmScrollBox(GlobalContext);
            ret.__MOVE(this, GlobalContext);
            return ret;
        }//__getDeepCopy(...)//
        /// <summary>
        /// The bars, links and rectangles are deep-copied, while Client, Visualisation, Rows,
        /// TableStateValue and ValueSource stay shared with the source object.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            AlarmScrollBox __right = (AlarmScrollBox)obj;
            this.Client = __right.Client;
            this.RowScrollBar = (ElementBase2)__right.RowScrollBar.__getDeepCopy(GlobalContext);
            this.ColumnScrollBar = (ElementBase2)__right.ColumnScrollBar.__getDeepCopy(GlobalContext);
            this.VisibleRowCount = __right.VisibleRowCount;
            this.HorizontalPageSize = __right.HorizontalPageSize;
            this.VisibleRowCountForChecksum = __right.VisibleRowCountForChecksum;
            this.HasIncompleteRowAtBottom = __right.HasIncompleteRowAtBottom;
            this.ColumnScrollBarVisible = __right.ColumnScrollBarVisible;
            this.RowScrollBarVisible = __right.RowScrollBarVisible;
            this.FirstRowBinding = (VariableLink)__right.FirstRowBinding.__getDeepCopy(GlobalContext);
            this.FirstColumnBinding = (VariableLink)__right.FirstColumnBinding.__getDeepCopy(GlobalContext);
            this.RowCountBinding = (VariableLink)__right.RowCountBinding.__getDeepCopy(GlobalContext);
            this.HorizontalPageSizeBinding = (VariableLink)__right.HorizontalPageSizeBinding.__getDeepCopy(GlobalContext);
            this.FocusRectangle = (ChildSlots)__right.FocusRectangle.__getDeepCopy(GlobalContext);
            // Copies the elements into this instance's existing array instead of replacing the
            // array.
            __ArrayCopy.__MOVE(__right.VisualElements, this.VisualElements, GlobalContext);
            this.SavedVisibleRowCount = __right.SavedVisibleRowCount;
            this.ScrollPageStep = __right.ScrollPageStep;
            this.Visualisation = __right.Visualisation;
            this.Rows = __right.Rows;
            this.ContentRectangle = (ChildSlots)__right.ContentRectangle.__getDeepCopy(GlobalContext);
            this.TableStateValue = __right.TableStateValue;
            this.ValueSource = __right.ValueSource;
        }//__MOVE(...)//
        /// <summary>
        /// Both flags are ignored: every call reinitializes all fields through __init and returns
        /// false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __RESULT = false;
            return __RESULT;
        }//Reset//
        /// <summary>
        /// Serves the two names this object registers with its links. Any other name returns 0.0.
        /// </summary>
        public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
        {
            double __RESULT = 0.0;
            if( stVariable.Equals( "m_icountvisiblerows" ) ) {
                __RESULT = this.VisibleRowCount;
            } else if( stVariable.Equals( "m_ihorizontalscrollbarpagesize" ) ) {
                __RESULT = this.HorizontalPageSize;
            } // if
            return __RESULT;
        }//GetValueAsDouble//
        public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            return __RESULT;
        }//GetValueAsBoolean//
        public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
        {
            string __RESULT = null;
            return __RESULT;
        }//GetValueAsString//
        /// <summary>
        /// The (short) casts drop the fractional part, so a write of 3.9 stores 3. Names other than
        /// the two listed are ignored.
        /// </summary>
        public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext)
        {
            if( stVariable.Equals( "m_icountvisiblerows" ) ) {
                this.VisibleRowCount = (short) value;
            } else if( stVariable.Equals( "m_ihorizontalscrollbarpagesize" ) ) {
                this.HorizontalPageSize = (short) value;
            } // if
        }//WriteValueAsDouble//
        public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
        {
        }//WriteValueAsBoolean//
        public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
        {
        }//WriteValueAsString//
        public virtual bool IsColumnScrollBarVisible(IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            bool return_0 = false;
            return_0 = this.ColumnScrollBarVisible;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//IsColumnScrollBarVisible//
        /// <summary>
        /// Refreshes only the bars flagged visible, and does nothing when IsVisible is false.
        /// </summary>
        public virtual void Update(IGlobalContext GlobalContext)
        {
            if( IsVisible( GlobalContext ) ) {
                if( this.RowScrollBarVisible ) {
                    this.RowScrollBar.Update( GlobalContext );
                }
                if( this.ColumnScrollBarVisible ) {
                    this.ColumnScrollBar.Update( GlobalContext );
                }
            }
        }//Update//
        public virtual short __getCountVisibleRows(IGlobalContext GlobalContext)
        {
            short __RESULT = 0;
            short return_0 = 0;
            return_0 = this.VisibleRowCount;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//__getCountVisibleRows//
        /// <summary>
        /// Count is both the write index and the running total, and the column bar goes first. With
        /// Count.value at 0 and both bars visible, slot 0 gets the column bar, slot 1 the row bar,
        /// and Count.value ends at 2. Because the array has two slots, Count.value plus the visible
        /// bars must not exceed 2. When IsVisible is false the method returns null and leaves Count
        /// unchanged.
        /// </summary>
        public virtual IVisualElementIEC[] CollectVisualElements(ShortWrapper Count, IGlobalContext GlobalContext)
        {
            IVisualElementIEC[] __RESULT = null;
            if( IsVisible( GlobalContext ) ) {
                if( this.ColumnScrollBarVisible ) {
                    this.VisualElements[Count.value] = this.ColumnScrollBar;
                    Count.value = (short) (Count.value + 1);
                }
                if( this.RowScrollBarVisible ) {
                    this.VisualElements[Count.value] = this.RowScrollBar;
                    Count.value = (short) (Count.value + 1);
                }
                __RESULT = this.VisualElements; //RET_VAL//
            }
            return __RESULT;
        }//CollectVisualElements//
        public virtual ElementBase2 GetRowScrollBar(IGlobalContext GlobalContext)
        {
            ElementBase2 __RESULT = null;
            ElementBase2 return_0 = null;
            return_0 = this.RowScrollBar;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//GetRowScrollBar//
        /// <summary>
        /// SetModified(true) is called on each bar before its Update, so the refresh below already sees
        /// that setting.
        /// </summary>
        public virtual void RefreshScrollBars(IGlobalContext GlobalContext)
        {
            if( IsVisible( GlobalContext ) ) {
                this.ColumnScrollBar.SetModified( true, GlobalContext );
                this.ColumnScrollBar.Update( GlobalContext );
                this.RowScrollBar.SetModified( true, GlobalContext );
                this.RowScrollBar.Update( GlobalContext );
            }
        }//RefreshScrollBars//
        public virtual ElementBase2 GetColumnScrollBar(IGlobalContext GlobalContext)
        {
            ElementBase2 __RESULT = null;
            ElementBase2 return_0 = null;
            return_0 = this.ColumnScrollBar;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//GetColumnScrollBar//
        public virtual void UpdateScrollPosition(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            bool after = true;
            int before = 0;
            int sumbefore = 0;
            int ixtotal = 0;
            short ix = 0;
            int newoffset = 0;
            int newfirstrowpixel = 0;
            short step = 0;
            // Usable width is the top edge of ContentRectangle, reduced when rows are selectable
            // by the GetSortOrder value.
            ixtotal = (int) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].X - this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].X);
            if( this.Rows.IsSelectable( GlobalContext ) ) {
                ixtotal = ixtotal - this.Rows.GetSortOrder( GlobalContext );
            }
            // Layout mode scrolls by pixel offset. The other branch works in whole columns,
            // counted back from the last one.
            if( this.TableStateValue.Layout.IsEnabled ) {
                step = this.Rows.GetSelectedRow( GlobalContext );
                // For example, with column widths 100, 120 and 80, a GetSelectedRow value of 3 and
                // a usable width of 250, sumbefore is 300 and Offset becomes max(0, 300 - 250) =
                // 50.
                newoffset = 0;
                sumbefore = 0;
                // The & evaluates both operands, so IsScrolling is called even when step is 0.
                // Without scrolling, sumbefore stays 0 and the offset is 0.
                if( this.Rows.IsScrolling( GlobalContext ) & step > 0 ) {
                    ix = 0;
                    while( !( ix > step - 1 ) ) {
                        sumbefore = sumbefore + this.Rows.GetColumnWidth( ix, GlobalContext );
                        ix++;
                    }
                }
                newoffset = System.Math.Max( 0, sumbefore - ixtotal );
                if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                    this.TableStateValue.Layout.Offset = newoffset;
                } // if
            } else {
                if( this.RowScrollBarVisible ) {
                    // When the row bar is shown, its thickness (the Rows.GetAlarmCount value, also
                    // used as the bar width in LayoutScrollBars) is taken from the usable width.
                    ixtotal = (int) (ixtotal - this.Rows.GetAlarmCount( GlobalContext ));
                }
                sumbefore = 0;
                // Starts from the last column index. If Rows.GetSelectedRow returns 0, newoffset
                // is -1 and the loop is skipped.
                ix = (short) (this.Rows.GetSelectedRow( GlobalContext ) - 1);
                newoffset = ix;
                if( ( this.Rows.IsScrolling( GlobalContext ) & this.Rows.GetSelectedRow( GlobalContext ) > 0 ) ) {
                    // Walks from the last column back to column 0, adding widths. newoffset keeps
                    // the lowest index whose trailing columns still fit, and at the first overflow
                    // newfirstrowpixel records the pixels left over. The loop always runs down to
                    // 0, so sumbefore ends as the total width of all columns.
                    while( !( ix < 0 ) ) {
                        before = sumbefore;
                        sumbefore = sumbefore + this.Rows.GetColumnWidth( ix, GlobalContext );
                        // Worked example with widths 100, 120 and 80 and usable width 250. Index 2
                        // gives sum 80 and index 1 gives 200, both fitting, so newoffset becomes
                        // 1. Index 0 gives 300, which overflows with before 200, so
                        // newfirstrowpixel is 50.
                        if( !( sumbefore > ixtotal ) ) {
                            newoffset = ix;
                        } else {
                            if( after ) {
                                if( before > 0 ) {
                                    newfirstrowpixel = (int) (ixtotal - before);
                                }
                                after = false;
                            }
                        }
                        ix--;
                    }
                }
                this.TableStateValue.Layout.Offset = newoffset;
                // The last column index that can be the first visible column also becomes the
                // bar's maximum.
                this.ColumnScrollBar.MaxValue = newoffset;
                if( IsVisible( GlobalContext ) ) {
                    // Range is the total column width plus the leftover pixels, and the page is
                    // the usable width. In the example above that is a range of 350 and a page of
                    // 250.
                    this.ColumnScrollBar.SetScrollRange( __ConversionFunctions.DINT_TO_UDINT( sumbefore + newfirstrowpixel ), __ConversionFunctions.DINT_TO_UDINT( ixtotal ), GlobalContext );
                    this.ColumnScrollBar.Update( GlobalContext );
                }
            } // if
        }//UpdateScrollPosition//
        /// <summary>
        /// Each component is filled only while its bar is visible, and otherwise keeps the
        /// VisuPoint default. DINT_TO_INT narrows the 32-bit scroll values to 16 bits.
        /// </summary>
        public virtual cmpvisuhandler.VisuPoint GetScrollExtent(IGlobalContext GlobalContext)
        {
            cmpvisuhandler.VisuPoint __RESULT = new cmpvisuhandler.VisuPoint(GlobalContext);
            if( this.ColumnScrollBarVisible ) {
                __RESULT.X = __ConversionFunctions.DINT_TO_INT( this.TableStateValue.Layout.ScrollX );
            } // if
            if( this.RowScrollBarVisible ) {
                __RESULT.Y = __ConversionFunctions.DINT_TO_INT( this.TableStateValue.Layout.ScrollY );
            } // if
            return __RESULT;
        }//GetScrollExtent//
        /// <summary>
        /// Writes to ListControl.HoverIndex when ListControl.IsDragging is set and to RowState.RowIndex otherwise.
        /// GetRowOffsetIndex reads from the same pair, so these two methods must stay in step.
        /// </summary>
        public virtual bool SetRowOffset(int offset, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            bool __RESULT = false;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                    this.TableStateValue.ListControl.HoverIndex = offset;
                } else {
                    this.TableStateValue.RowState.RowIndex = offset;
                }
            } // if
            return __RESULT;
        }//SetRowOffset//
        /// <summary>
        /// Reads the pair that SetFirstRowSelection writes: ListControl.Width while dragging,
        /// ScrollStep otherwise. Returns 0 when no table state is set.
        /// </summary>
        public virtual short GetSelectedRow(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            short __RESULT = 0;
            short __temp_0 = 0;
            short return_0 = 0;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                    __temp_0 = this.TableStateValue.ListControl.Width;
                } else {
                    __temp_0 = this.TableStateValue.ScrollStep;
                }
            }
            return_0 = __temp_0;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//GetSelectedRow//
        public virtual bool TryPrepare(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            return __RESULT;
        }//TryPrepare//
        public virtual void NoOpRefresh(IGlobalContext GlobalContext)
        {
        }//NoOpRefresh//
        public virtual bool __getHasIncompleteRowAtBottom(IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            bool return_0 = false;
            return_0 = this.HasIncompleteRowAtBottom;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//__getHasIncompleteRowAtBottom//
        /// <summary>
        /// Forwards the client to both bars. IsVisible reads the stored value.
        /// </summary>
        public virtual void SetClientData(ClientData2 clientData, IGlobalContext GlobalContext)
        {
            this.Client = clientData;
            this.RowScrollBar.SetClientData( clientData, GlobalContext );
            this.ColumnScrollBar.SetClientData( clientData, GlobalContext );
        }//SetClientData//
        /// <summary>
        /// The row bar is needed when the rows' total height exceeds the usable height, or when the
        /// table's RowCount is positive. The result depends on ColumnScrollBarVisible, so the
        /// outcome can change with the order in which the two Update*Visibility methods run.
        /// </summary>
        public virtual void UpdateRowScrollBarVisibility(int rowCount, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            short ysize = 0;
            // A filtered view counts one extra row.
            if( this.Rows.IsFiltered( GlobalContext ) ) {
                rowCount = (int) (rowCount + 1);
            }
            ysize = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].Y - this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].Y);
            // When a column bar is shown, its thickness is taken off the available height.
            if( this.ColumnScrollBarVisible ) {
                ysize = (short) (ysize - this.Rows.GetAlarmCount( GlobalContext ));
            }
            // Both sides are multiplied as 32-bit values. For example, 10 rows with a
            // GetFirstVisibleRow value of 20 give 200, which exceeds a height of 180, so the bar
            // shows. Because | does not short-circuit, TableStateValue.RowCount is always read.
            this.RowScrollBarVisible = rowCount * __ConversionFunctions.INT_TO_DINT( this.Rows.GetFirstVisibleRow( GlobalContext ) ) > __ConversionFunctions.INT_TO_DINT( ysize ) | this.TableStateValue.RowCount > 0;
            // The flag is always updated, but the bar's own visibility is pushed only when
            // IsVisible holds.
            if( IsVisible( GlobalContext ) ) {
                this.RowScrollBar.SetVisible( this.RowScrollBarVisible, GlobalContext );
            }
        }//UpdateRowScrollBarVisibility//
        public virtual short __getCountVisibleRowsForChecksum(IGlobalContext GlobalContext)
        {
            short __RESULT = 0;
            short return_0 = 0;
            return_0 = this.VisibleRowCountForChecksum;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//__getCountVisibleRowsForChecksum//
        public virtual bool SetVisibleRowCount(short value, IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            this.VisibleRowCount = value;
            return __RESULT;
        }//SetVisibleRowCount//
        /// <summary>
        /// Limit is the largest ScrollY that still fills the page. For example, a GetVisibleRows
        /// value of 500 with a page of 180 gives a Limit of 320, and a ScrollY of 400 is pulled
        /// back to 320 unless Rows reports editable. UpdateScrollState calls this method in layout
        /// mode and passes the usable height.
        /// </summary>
        public virtual void ClampHorizontalOffset(short pageHeight, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            int ubound = 0;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                ubound = this.Rows.GetVisibleRows( GlobalContext );
                this.TableStateValue.Layout.Limit = System.Math.Max( 0, ubound - pageHeight );
                if( this.TableStateValue.Layout.ScrollY > this.TableStateValue.Layout.Limit ) {
                    if( !this.Rows.IsEditable( GlobalContext ) ) {
                        this.TableStateValue.Layout.ScrollY = this.TableStateValue.Layout.Limit;
                    } // if
                } // if
            } // if
        }//ClampHorizontalOffset//
        public virtual void PaintScrollBars(long handle, ClientData2 clientData, IObserver observer, ElementLayer2 layer1, ElementLayer2 layer2, ElementLayer2 layer3, bool option1, bool option2, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            ElementLook look = new ElementLook(GlobalContext);
            LineShape line = new LineShape(GlobalContext);
            cmpvisuhandler.VisuPoint p1 = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint p2 = new cmpvisuhandler.VisuPoint(GlobalContext);
            FilledColorScheme corner = new FilledColorScheme(GlobalContext);
            short linemode = 0;
            // Paint order is the corner square, then the row bar with its edge line, then the
            // column bar with its edge line, so each line is drawn over the bar just painted.
            if( IsVisible( GlobalContext ) ) {
                linemode = __ctxt.Visuelembase.GetVisuMode( GlobalContext );
                if( this.ColumnScrollBarVisible & this.RowScrollBarVisible ) {
                    // The corner takes the SecondaryColor of a copy of ValueSource's primary
                    // element for both its fill colors. The & 4294967295 masks keep only the low
                    // 32 bits of each color.
                    corner = (FilledColorScheme)this.ValueSource.GetPrimaryElementCopy( GlobalContext ).__getDeepCopy( GlobalContext );
                    colors.SecondaryColor = corner.SecondaryColor & 4294967295;
                    colors.PrimaryColor = corner.SecondaryColor & 4294967295;
                    clientData.GlobalData.ChartMath.DrawRegionEdges( this.FocusRectangle, 0, look, colors, true, clientData, clientData.PaintBuffer, GlobalContext );
                } // if
                if( this.RowScrollBarVisible ) {
                    this.RowScrollBar.Paint( handle, GlobalContext );
                    // Edge lines are drawn only when GetVisuMode returns 0 or 8.
                    if( linemode == 0 | linemode == 8 ) {
                        colors.PrimaryColor = this.ValueSource.GetFinalValue( GlobalContext ) & 4294967295;
                        p1 = (cmpvisuhandler.VisuPoint)this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].__getDeepCopy( GlobalContext );
                        p2 = (cmpvisuhandler.VisuPoint)this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].__getDeepCopy( GlobalContext );
                        // Draws a horizontal line one pixel below the top-right corner, spanning
                        // the row bar's thickness leftward from the right edge.
                        p1.X = (short) (p1.X - this.Rows.GetAlarmCount( GlobalContext ));
                        p1.Y = (short) (p1.Y + 1);
                        p2.Y = (short) (p2.Y + 1);
                        line.DrawLine( p1, p2, colors, look, clientData.GlobalData.ChartMath, clientData, GlobalContext );
                    } // if
                } // if
                if( this.ColumnScrollBarVisible ) {
                    this.ColumnScrollBar.Paint( handle, GlobalContext );
                    if( linemode == 0 | linemode == 8 ) {
                        colors.PrimaryColor = this.ValueSource.GetFinalValue( GlobalContext ) & 4294967295;
                        p1 = (cmpvisuhandler.VisuPoint)this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy( GlobalContext );
                        p2 = (cmpvisuhandler.VisuPoint)this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy( GlobalContext );
                        // Draws a vertical line one pixel right of the bottom-left corner, rising
                        // by the column bar's thickness.
                        p2.Y = (short) (p2.Y - this.Rows.GetAlarmCount( GlobalContext ));
                        p1.X = (short) (p1.X + 1);
                        p2.X = (short) (p2.X + 1);
                        line.DrawLine( p1, p2, colors, look, clientData.GlobalData.ChartMath, clientData, GlobalContext );
                    } // if
                } // if
            } // if
        }//PaintScrollBars//
        /// <summary>
        /// Sets only the flag and does not call ColumnScrollBar.SetVisible, unlike
        /// UpdateColumnScrollBarVisibility.
        /// </summary>
        public virtual bool SetColumnScrollBarVisible(bool visible, IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            this.ColumnScrollBarVisible = visible;
            return __RESULT;
        }//SetColumnScrollBarVisible//
        /// <summary>
        /// Returns 0 when no table state is set.
        /// </summary>
        public virtual int GetRowOffsetIndex(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            int __RESULT = 0;
            int __temp_0 = 0;
            int return_0 = 0;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                    __temp_0 = this.TableStateValue.ListControl.HoverIndex;
                } else {
                    __temp_0 = this.TableStateValue.RowState.RowIndex;
                }
            }
            return_0 = __temp_0;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//GetRowOffsetIndex//
        public virtual bool SetRowScrollBarVisible(bool visible, IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            this.RowScrollBarVisible = visible;
            return __RESULT;
        }//SetRowScrollBarVisible//
        public virtual bool IsRowScrollBarVisible(IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            bool return_0 = false;
            return_0 = this.RowScrollBarVisible;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//IsRowScrollBarVisible//
        /// <summary>
        /// Must run before LayoutScrollBars and SetTableState, and ValueSource must already be
        /// assigned because GetAlarmState is read here. It connects each bar to its value link and
        /// sets the starting raw values.
        /// </summary>
        public virtual bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            this.Visualisation = visualisation;
            this.RowScrollBar.Initialize( visualisation, GlobalContext );
            this.ColumnScrollBar.Initialize( visualisation, GlobalContext );
            this.RowScrollBar.Counters.Row = 1;
            this.RowScrollBar.Counters.Layer = 0;
            this.ColumnScrollBar.Counters.Row = 0;
            this.ColumnScrollBar.Counters.Column = 0;
            this.RowScrollBar.ValueVariable = this.FirstRowBinding;
            this.ColumnScrollBar.ValueVariable = this.FirstColumnBinding;
            this.FirstRowBinding.RawValue = __ConversionFunctions.INT_TO_DWORD( 4 ) & 4294967295;
            this.FirstColumnBinding.RawValue = __ConversionFunctions.INT_TO_DWORD( 1 ) & 4294967295;
            this.RowCountBinding.SetForced( true, GlobalContext );
            // The column bar's scale link reads this object's own
            // "m_ihorizontalscrollbarpagesize", that is HorizontalPageSize.
            this.HorizontalPageSizeBinding.SetVariable( "m_ihorizontalscrollbarpagesize", this, GlobalContext );
            this.HorizontalPageSizeBinding.SetForced( true, GlobalContext );
            this.HorizontalPageSizeBinding.RawValue = __ConversionFunctions.INT_TO_DWORD( 1 ) & 4294967295;
            this.ColumnScrollBar.ScaleVariable = this.HorizontalPageSizeBinding;
            // Marks both bars modified so that their next Update redraws them.
            this.RowScrollBar.SetModified( true, GlobalContext );
            this.ColumnScrollBar.SetModified( true, GlobalContext );
            this.RowScrollBar.Masks.ColorMaskHigh = this.ValueSource.GetAlarmState( GlobalContext ) & 4294967295;
            this.ColumnScrollBar.Masks.ColorMaskHigh = this.ValueSource.GetAlarmState( GlobalContext ) & 4294967295;
            return __RESULT;
        }//Initialize//
        /// <summary>
        /// In layout mode, turns pixel scroll positions back into a first column and a first row.
        /// In the other mode it copies the first visible row and column into RowCount and
        /// ScrollStep.
        /// </summary>
        public virtual void SyncVisibleRows(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            short ix = 0;
            short tmpsum = 0;
            short step = 0;
            short ixsteps = 0;
            bool rowfound = false;
            short partrow = 0;
            short sumfirstrow = 0;
            int colsteps = 0;
            short partcol = 0;
            short widthsum = 0;
            bool colfound = false;
            short colwidth = 0;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.Layout.IsEnabled ) {
                    // Column pass, run only when ScrollX differs from RowState.StartRow. It finds
                    // the first column whose right edge lies past ScrollX. With widths 100 and 120
                    // and a ScrollX of 150, index 0 gives -50 and index 1 gives 70, so ScrollStep
                    // becomes 1 and partrow becomes 120 - 70 = 50, the hidden part of that column.
                    // If no column qualifies, partrow stays 0.
                    if( !( this.TableStateValue.Layout.ScrollX == this.TableStateValue.RowState.StartRow ) ) {
                        ixsteps = this.Rows.GetSelectedRow( GlobalContext );
                        while( !rowfound & ix < ixsteps ) {
                            step = this.Rows.GetColumnWidth( ix, GlobalContext );
                            sumfirstrow = (short) (sumfirstrow + step);
                            // The running sums are kept in shorts, and the difference from the
                            // 32-bit ScrollX is narrowed by DINT_TO_INT.
                            tmpsum = __ConversionFunctions.DINT_TO_INT( sumfirstrow - this.TableStateValue.Layout.ScrollX );
                            if( tmpsum > 0 ) {
                                rowfound = true;
                                this.TableStateValue.ScrollStep = ix;
                                partrow = (short) (step - tmpsum);
                            } else {
                                ix++;
                            } // if
                        }
                        this.Rows.TryShowRow( partrow, GlobalContext );
                    } // if
                    // Row pass, run only when ScrollY differs from RowState.EndRow, using the
                    // GetRowRange sizes. With rows of 20 pixels and a ScrollY of 45, index 2 is
                    // the first with a positive remainder (60 - 45 = 15), so the first visible row
                    // becomes 2 and partcol becomes 15 - 20 = -5.
                    if( !( this.TableStateValue.Layout.ScrollY == this.TableStateValue.RowState.EndRow ) ) {
                        colsteps = this.Rows.GetAlarmState( GlobalContext );
                        ix = 0;
                        while( !colfound & ix < colsteps ) {
                            colwidth = this.Rows.GetRowRange( ix, 0, GlobalContext );
                            widthsum = (short) (widthsum + colwidth);
                            tmpsum = __ConversionFunctions.DINT_TO_INT( widthsum - this.TableStateValue.Layout.ScrollY );
                            if( tmpsum > 0 ) {
                                colfound = true;
                                __setFirstVisibleRow2( ix, GlobalContext );
                                partcol = (short) (tmpsum - colwidth);
                            } else {
                                ix++;
                            } // if
                        }
                        this.Rows.TryAcknowledge( partcol, GlobalContext );
                    } // if
                } else {
                    this.TableStateValue.RowCount = this.TableStateValue.FirstVisibleRow;
                    this.TableStateValue.ScrollStep = this.TableStateValue.FirstVisibleColumn;
                } // if
            } // if
        }//SyncVisibleRows//
        /// <summary>
        /// When IsVisible holds, tableState must not be null because its Layout is read. In layout
        /// mode the two first-row and first-column links keep their earlier variables. Both bars
        /// are then forced, marked modified and updated so that they show the new state.
        /// </summary>
        public virtual void SetTableState(AlarmListElement tableState, IGlobalContext GlobalContext)
        {
            this.TableStateValue = tableState;
            if( IsVisible( GlobalContext ) ) {
                this.FirstRowBinding.SetForced( true, GlobalContext );
                if( this.TableStateValue.Layout.IsEnabled ) {
                } else {
                    this.FirstRowBinding.SetVariable( "m_difirstvisiblerow", this.TableStateValue, GlobalContext );
                } // if
                this.FirstColumnBinding.SetForced( true, GlobalContext );
                if( this.TableStateValue.Layout.IsEnabled ) {
                } else {
                    this.FirstColumnBinding.SetVariable( "m_ifirstvisiblecolumn", this.TableStateValue, GlobalContext );
                } // if
                // The column bar's maximum is taken from the table's current Layout.Offset.
                this.ColumnScrollBar.MaxValue = this.TableStateValue.Layout.Offset;
                this.RowScrollBar.SetForced( true, GlobalContext );
                this.RowScrollBar.SetModified( true, GlobalContext );
                this.RowScrollBar.Update( GlobalContext );
                this.ColumnScrollBar.SetForced( true, GlobalContext );
                this.ColumnScrollBar.SetModified( true, GlobalContext );
                this.ColumnScrollBar.Update( GlobalContext );
            } // if
        }//SetTableState//
        /// <summary>
        /// While dragging, nothing is stored. GetVerticalOffset then reads Rows.GetAlarmState
        /// instead of PageSize.
        /// </summary>
        public virtual bool SetVerticalOffset(int offset, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            bool __RESULT = false;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                } else {
                    this.TableStateValue.PageSize = offset;
                } // if
            } // if
            return __RESULT;
        }//SetVerticalOffset//
        /// <summary>
        /// Returns early when there is no table data or it holds no alarms, which leaves the row
        /// bar's range as it was. Otherwise the range is the data count and the page is
        /// ScrollPageStep.
        /// </summary>
        public virtual void UpdateAlarmScrollRange(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            IAlarmTableData almdb = null;
            int count = 0;
            almdb = this.Rows.GetTableData( GlobalContext );
            if( almdb == __ctxt.Visuelembase.Constants2.NullObject || !almdb.HasAlarms( GlobalContext ) ) {
                return;
            }
            count = almdb.GetDataCount( GlobalContext );
            this.RowScrollBar.SetScrollRange( __ConversionFunctions.DINT_TO_UDINT( count ), __ConversionFunctions.INT_TO_UDINT( this.ScrollPageStep ), GlobalContext );
        }//UpdateAlarmScrollRange//
        /// <summary>
        /// Outside dragging it writes both FirstVisibleColumn and ScrollStep, so GetSelectedRow
        /// reads the same value back.
        /// </summary>
        public virtual bool SetFirstRowSelection(short row, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            bool __RESULT = false;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                    this.TableStateValue.ListControl.Width = row;
                } else {
                    this.TableStateValue.FirstVisibleColumn = row;
                    this.TableStateValue.ScrollStep = row;
                } // if
            } // if
            return __RESULT;
        }//SetFirstRowSelection//
        /// <summary>
        /// Narrows the 32-bit first row from __getFirstVisibleRow2 to a short.
        /// </summary>
        public virtual short __getFirstVisibleRow(IGlobalContext GlobalContext)
        {
            short __RESULT = 0;
            short return_0 = 0;
            return_0 = __ConversionFunctions.DINT_TO_INT( __getFirstVisibleRow2( GlobalContext ) );
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//__getFirstVisibleRow//
        public virtual int GetVerticalOffset(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            int __RESULT = 0;
            int __temp_0 = 0;
            int return_0 = 0;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                    __temp_0 = this.Rows.GetAlarmState( GlobalContext );
                } else {
                    __temp_0 = this.TableStateValue.PageSize;
                }
            }
            return_0 = __temp_0;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//GetVerticalOffset//
        /// <summary>
        /// offset.value becomes itemCount - visibleCount and may be negative. The bar's maximum is
        /// floored at 0. For example, 50 items with 12 visible give 38, and a first row of 45 is
        /// pulled back to 38. With 5 items and 12 visible the offset is -7, and outside dragging
        /// __setFirstVisibleRow2 then stores 0.
        /// </summary>
        public virtual void ComputeScrollOffset(IntWrapper offset, IntWrapper itemCount, ShortWrapper visibleCount, IGlobalContext GlobalContext)
        {
            offset.value = itemCount.value - __ConversionFunctions.INT_TO_DINT( visibleCount.value );
            if( IsVisible( GlobalContext ) ) {
                this.RowScrollBar.MaxValue = System.Math.Max( 0, offset.value );
            }
            if( __getFirstVisibleRow2( GlobalContext ) > offset.value ) {
                __setFirstVisibleRow2( offset.value, GlobalContext );
            }
        }//ComputeScrollOffset//
        /// <summary>
        /// Needed width is the sum of all column widths when Rows reports scrolling, plus the
        /// GetSortOrder value when rows are selectable. Usable width is the top edge of
        /// ContentRectangle, minus the row bar's thickness when that bar is visible. For example,
        /// widths totalling 300 against a usable width of 280 show the bar. Unlike the row version,
        /// this one calls SetVisible without checking IsVisible.
        /// </summary>
        public virtual void UpdateColumnScrollBarVisibility(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            short rowsum = 0;
            short sizex = 0;
            short ix = 0;
            if( this.Rows.IsScrolling( GlobalContext ) ) {
                ix = 0;
                while( !( ix > this.Rows.GetSelectedRow( GlobalContext ) - 1 ) ) {
                    rowsum = (short) (rowsum + this.Rows.GetColumnWidth( ix, GlobalContext ));
                    ix++;
                }
            } else {
                rowsum = 0;
            }
            if( this.Rows.IsSelectable( GlobalContext ) ) {
                rowsum = (short) (rowsum + this.Rows.GetSortOrder( GlobalContext ));
            }
            sizex = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].X - this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].X);
            if( this.RowScrollBarVisible ) {
                sizex = (short) (sizex - this.Rows.GetAlarmCount( GlobalContext ));
            }
            this.ColumnScrollBarVisible = rowsum > sizex;
            this.ColumnScrollBar.SetVisible( this.ColumnScrollBarVisible, GlobalContext );
        }//UpdateColumnScrollBarVisibility//
        /// <summary>
        /// While dragging it returns ListControl.ResizeDelta, and otherwise RowCount, which
        /// __setFirstVisibleRow2 keeps equal to FirstVisibleRow. Returns 0 when no table state is
        /// set.
        /// </summary>
        public virtual int __getFirstVisibleRow2(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            int __RESULT = 0;
            int __temp_0 = 0;
            int return_0 = 0;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                    __temp_0 = this.TableStateValue.ListControl.ResizeDelta;
                } else {
                    __temp_0 = this.TableStateValue.RowCount;
                }
            }
            return_0 = __temp_0;
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//__getFirstVisibleRow2//
        /// <summary>
        /// Returns true whenever IsMultitouchWithScrollbars holds. Otherwise it returns true when there is no client, when
        /// the client's dwe flag is clear, or when IsMultiTouchEnabled is false.
        /// </summary>
        public virtual bool IsVisible(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            bool __RESULT = false;
            bool return_0 = false;
            if( __ctxt.Visuelembase.IsMultitouchWithScrollbars( GlobalContext ) ) {
                return_0 = true;
            } else {
                // The && short-circuits, so Client.GlobalData is read only when Client differs
                // from NullObject.
                return_0 = !( this.Client != __ctxt.Visuelembase.Constants2.NullObject && this.Client.GlobalData.dwe ) || !__ctxt.Visuelembase.IsMultiTouchEnabled( GlobalContext );
            }
            __RESULT = return_0; //RET_VAL//
            return __RESULT;
        }//IsVisible//
        /// <summary>
        /// Builds the corner square from a copy of ContentRectangle, then places each visible bar
        /// and re-initializes it, so Initialize must have stored Visualisation first. Extra1
        /// carries the horizontal extent and Extra2 the vertical one, as the two bars' assignments
        /// show.
        /// </summary>
        public virtual void LayoutScrollBars(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            if( this.ColumnScrollBarVisible & this.RowScrollBarVisible ) {
                this.FocusRectangle = (ChildSlots)this.ContentRectangle.__getDeepCopy( GlobalContext );
                // TopLeft is computed from the original TopRight.X and BottomLeft.Y before those
                // corners are decremented below. For content (0,0)-(400,300) with a bar thickness
                // of 16, the square becomes (382,282) to (399,299).
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].X = (short) (this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].X - this.Rows.GetAlarmCount( GlobalContext ) - 2);
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].Y = (short) (this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].Y - this.Rows.GetAlarmCount( GlobalContext ) - 2);
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].X = this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].X;
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].Y = (short) (this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].Y - 1);
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].X = (short) (this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].X - 1);
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].Y = this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].Y;
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomRight].X = (short) (this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomRight].X - 1);
                this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomRight].Y = (short) (this.FocusRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomRight].Y - 1);
            } // if
            if( IsVisible( GlobalContext ) ) {
                if( this.RowScrollBarVisible ) {
                    // Row bar sits at the right edge: x = TopRight.X - thickness - 1 and y =
                    // TopRight.Y + 1. Its height is the content height minus 3, less the thickness
                    // when the column bar also shows. In the example above that gives x 383 and
                    // height 281.
                    this.RowScrollBar.Position.X = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].X - this.Rows.GetAlarmCount( GlobalContext ) - 1);
                    this.RowScrollBar.Position.Y = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopRight].Y + 1);
                    this.RowScrollBar.Position.Extra2 = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].Y - this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].Y - 3);
                    if( this.ColumnScrollBarVisible ) {
                        this.RowScrollBar.Position.Extra2 = (short) (this.RowScrollBar.Position.Extra2 - this.Rows.GetAlarmCount( GlobalContext ));
                    } // if
                    this.RowScrollBar.Position.Extra1 = this.Rows.GetAlarmCount( GlobalContext );
                    this.RowScrollBar.Initialize( this.Visualisation, GlobalContext );
                } // if
                if( this.ColumnScrollBarVisible ) {
                    // Column bar sits at the bottom edge: x = BottomLeft.X + 1 and y =
                    // BottomLeft.Y - thickness - 1. Its width is the content width minus 3, less
                    // the thickness when the row bar also shows.
                    this.ColumnScrollBar.Position.X = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].X + 1);
                    this.ColumnScrollBar.Position.Y = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].Y - this.Rows.GetAlarmCount( GlobalContext ) - 1);
                    this.ColumnScrollBar.Position.Extra2 = this.Rows.GetAlarmCount( GlobalContext );
                    this.ColumnScrollBar.Position.Extra1 = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomRight].X - this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].X - 3);
                    if( this.RowScrollBarVisible ) {
                        this.ColumnScrollBar.Position.Extra1 = (short) (this.ColumnScrollBar.Position.Extra1 - this.Rows.GetAlarmCount( GlobalContext ));
                    } // if
                    this.ColumnScrollBar.Initialize( this.Visualisation, GlobalContext );
                } // if
            } // if
        }//LayoutScrollBars//
        /// <summary>
        /// Widens the short and delegates, so the same clamping and dragging rules apply.
        /// </summary>
        public virtual bool __setFirstVisibleRow(short row, IGlobalContext GlobalContext)
        {
            bool __RESULT = false;
            __setFirstVisibleRow2( row, GlobalContext );
            return __RESULT;
        }//__setFirstVisibleRow//
        /// <summary>
        /// Same early return as UpdateAlarmScrollRange. Otherwise the highest row index is the
        /// count minus 1, so 20 alarms give a maximum of 19, and a first row past that index is
        /// pulled back.
        /// </summary>
        public virtual void SyncAlarmScrollRange(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            IAlarmTableData almdb = null;
            int ncount = 0;
            int ubound = 0;
            almdb = this.Rows.GetTableData( GlobalContext );
            if( almdb == __ctxt.Visuelembase.Constants2.NullObject || !almdb.HasAlarms( GlobalContext ) ) {
                return;
            } // if
            ncount = almdb.GetDataCount( GlobalContext );
            ubound = ncount - 1;
            if( IsVisible( GlobalContext ) ) {
                this.RowScrollBar.MaxValue = ubound;
            }
            if( __getFirstVisibleRow2( GlobalContext ) > ubound ) {
                __setFirstVisibleRow2( ubound, GlobalContext );
            }
        }//SyncAlarmScrollRange//
        /// <summary>
        /// rect is used as scratch space and is overwritten with each bar's region in turn. A bar
        /// whose Toggle.IsEnabled is set is skipped. When both bars handle the event, the column
        /// bar's result replaces the row bar's.
        /// </summary>
        public virtual bool HandleInput(VisuEvent visuEvent, ClientData2 clientData, ChildSlots rect, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            bool __RESULT = false;
            if( IsVisible( GlobalContext ) ) {
                if( !this.RowScrollBar.Toggle.IsEnabled ) {
                    rect.__MOVE( clientData.GlobalData.ChartMath.GetRegionOffset( this.RowScrollBar.Bounds, GlobalContext ), GlobalContext );
                    // The event goes to the bar when the point lies inside its region or when gbu
                    // holds for the event, whatever the point.
                    if( __ctxt.Visuelembase.IsPointInRegion( point, rect, GlobalContext ) | __ctxt.Visuelembase.gbu( visuEvent, GlobalContext ) ) {
                        __RESULT = this.RowScrollBar.HandleInput( visuEvent, GlobalContext );
                    }
                }
                if( !this.ColumnScrollBar.Toggle.IsEnabled ) {
                    rect.__MOVE( clientData.GlobalData.ChartMath.GetRegionOffset( this.ColumnScrollBar.Bounds, GlobalContext ), GlobalContext );
                    if( __ctxt.Visuelembase.IsPointInRegion( point, rect, GlobalContext ) | __ctxt.Visuelembase.gbu( visuEvent, GlobalContext ) ) {
                        __RESULT = this.ColumnScrollBar.HandleInput( visuEvent, GlobalContext );
                    }
                }
            }
            // This check runs outside the IsVisible gate. A point inside the corner square is
            // reported as handled, and nothing is passed to either bar.
            if( this.ColumnScrollBarVisible & this.RowScrollBarVisible ) {
                rect.__MOVE( clientData.GlobalData.ChartMath.GetRegionOffset( this.FocusRectangle, GlobalContext ), GlobalContext );
                if( __ctxt.Visuelembase.IsPointInRegion( point, rect, GlobalContext ) ) {
                    __RESULT = true;
                    return __RESULT;
                }
            }
            return __RESULT;
        }//HandleInput//
        /// <summary>
        /// Computes the row page size and the visible-row counts from the usable height and the
        /// GetFirstVisibleRow value used as the row step. It then clamps the vertical position and
        /// pushes the range to the row bar. When the row step is 0, TrySelectRow(1) is called first
        /// because that value is used as a divisor below.
        /// </summary>
        public virtual void UpdateScrollState(int itemCount, short visibleCount, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            short cexpr = 0;
            short horzpagesize = 0;
            int ntopoffset = 0;
            int newtopval = 0;
            if( this.Rows.GetFirstVisibleRow( GlobalContext ) == 0 ) {
                this.Rows.TrySelectRow( 1, GlobalContext );
            }
            // Usable height is the content height, minus the GetLastRow value for filtered views,
            // and minus the column bar's thickness outside layout mode.
            cexpr = (short) (this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerBottomLeft].Y - this.ContentRectangle.Items[(int) __ctxt.Visuelembase.Constants2.CornerTopLeft].Y);
            if( this.Rows.IsFiltered( GlobalContext ) ) {
                cexpr = (short) (cexpr - this.Rows.GetLastRow( GlobalContext ));
            }
            if( this.ColumnScrollBarVisible & !this.TableStateValue.Layout.IsEnabled ) {
                cexpr = (short) (cexpr - this.Rows.GetAlarmCount( GlobalContext ));
            }
            // Integer division drops the remainder, so a height of 190 with a row step of 20 gives
            // a page of 9 and the remainder of 10 marks a partial bottom row. Layout mode counts
            // one extra row.
            horzpagesize = (short) (cexpr / this.Rows.GetFirstVisibleRow( GlobalContext ));
            if( this.TableStateValue.Layout.IsEnabled ) {
                horzpagesize = (short) (horzpagesize + 1);
            } // if
            if( cexpr % this.Rows.GetFirstVisibleRow( GlobalContext ) == 0 ) {
                this.HasIncompleteRowAtBottom = false;
            } else {
                this.HasIncompleteRowAtBottom = true;
            }
            // VisibleRowCount comes from vjf applied to the page size and the item count. Layout
            // mode adds one.
            this.VisibleRowCount = __ctxt.Visuelemsalarm.vjf( horzpagesize, itemCount, GlobalContext );
            if( this.TableStateValue.Layout.IsEnabled ) {
                this.VisibleRowCount = (short) (this.VisibleRowCount + 1);
            }
            this.VisibleRowCountForChecksum = this.VisibleRowCount;
            if( this.HasIncompleteRowAtBottom && horzpagesize < __ConversionFunctions.DINT_TO_INT( itemCount ) ) {
                this.VisibleRowCountForChecksum = (short) (this.VisibleRowCountForChecksum + 1);
            }
            if( this.TableStateValue.Layout.IsEnabled ) {
                ClampHorizontalOffset( cexpr, GlobalContext );
            } else {
                // Outside layout mode the top offset is itemCount - visibleCount. It becomes 1
                // when Rows reports acknowledged, the offset is 0 and a partial row shows, so the
                // bar can still move by one step. For example, 30 items with 9 visible give an
                // offset and bar maximum of 21.
                ntopoffset = itemCount - __ConversionFunctions.INT_TO_DINT( visibleCount );
                if( this.Rows.IsAcknowledged( GlobalContext ) && ntopoffset == 0 && this.HasIncompleteRowAtBottom ) {
                    ntopoffset = 1;
                } // if
                if( IsVisible( GlobalContext ) ) {
                    this.RowScrollBar.MaxValue = System.Math.Max( 0, ntopoffset );
                }
                if( __getFirstVisibleRow2( GlobalContext ) > ntopoffset ) {
                    __setFirstVisibleRow2( ntopoffset, GlobalContext );
                }
            } // if
            if( IsVisible( GlobalContext ) ) {
                this.RowCountBinding.SetVariable( "m_icountvisiblerows", this, GlobalContext );
                this.RowCountBinding.RawValue = __ConversionFunctions.INT_TO_DWORD( 1 ) & 4294967295;
                this.RowScrollBar.ScaleVariable = this.RowCountBinding;
                // The range grows by ntopoffset only when itemCount equals the page size and
                // ntopoffset is positive. In layout mode ntopoffset stays 0, so the range is
                // always itemCount.
                if( itemCount == __ConversionFunctions.INT_TO_DINT( horzpagesize ) & ntopoffset > 0 ) {
                    newtopval = itemCount + ntopoffset;
                } else {
                    newtopval = itemCount;
                }
                this.RowScrollBar.SetScrollRange( __ConversionFunctions.DINT_TO_UDINT( newtopval ), __ConversionFunctions.INT_TO_UDINT( horzpagesize ), GlobalContext );
            } // if
        }//UpdateScrollState//
        /// <summary>
        /// Outside dragging it writes both FirstVisibleRow and RowCount and floors negative values
        /// at 0, so -7 stores 0. While dragging, ResizeDelta receives the value unclamped.
        /// </summary>
        public virtual bool __setFirstVisibleRow2(int row, IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
            bool __RESULT = false;
            if( !( this.TableStateValue == __ctxt.Visuelembase.Constants2.NullObject ) ) {
                if( this.TableStateValue.ListControl.IsDragging ) {
                    this.TableStateValue.ListControl.ResizeDelta = row;
                } else {
                    this.TableStateValue.FirstVisibleRow = row;
                    this.TableStateValue.RowCount = row;
                    if( this.TableStateValue.FirstVisibleRow < 0 ) {
                        this.TableStateValue.FirstVisibleRow = 0;
                        this.TableStateValue.RowCount = 0;
                    } // if
                } // if
            } // if
            return __RESULT;
        }//__setFirstVisibleRow2//
    }//AlarmScrollBox//
}
} // namespace PELTELOR.ElreVia.IntegratedVisu//
/* END OF GENERATED CODE */
