/*
 * Sets up, fingerprints and navigates a scrollable list element whose cells are addressed by a
 * column offset and a row offset relative to the first visible column and row. Initialize binds
 * the visualisation, may snapshot the base state once, sizes the columns, runs the optional call
 * handler, initialises the two child elements and every per-index element, then lays the element
 * out. GetUpdateCounter folds the checksums of the present collaborators, the children and the
 * cursor into one 32-bit value. HandleNavigation turns a command code into a cursor move, focuses
 * the resulting cell and writes the position back into Cursor, ColumnOffset and RowOffset, which
 * the next call reads again. FindRowAtOffset maps an offset to a row by summing item heights.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	
    public partial class ScrollListElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCheck, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {

        /// <summary>
        /// The local result is never assigned after its declaration, so Initialize returns false on
        /// every path; its work is done through side effects on fields, children and the per-index
        /// elements.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast to __GlobalContext gives access to Visuelembase and Visuelemswincontrols;
            // it throws if GlobalContext is of another type.
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            short index = 0;
            Visualisation = visualisation;
            // BorderStyle holds the visu mode; the values 8, 9 and 10 are tested below to choose
            // how each element is initialised.
            BorderStyle = context.Visuelembase.GetVisuMode(GlobalContext);
            // HasSavedState makes the snapshot happen at most once, even when Initialize runs
            // again. The deep copy keeps SavedState unchanged when BaseState is edited next.
            if (BorderStyle == 8 & !HasSavedState) {
                HasSavedState = true;
                SavedState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)BaseState.__getDeepCopy(GlobalContext);
                // Both Extra values are derived from the snapshot rather than from BaseState
                // itself, so they are one above the saved values and do not keep growing. For
                // example, a saved Extra1 of 3 gives 4.
                BaseState.Extra1 = (short)(SavedState.Extra1 + 1);
                BaseState.Extra2 = (short)(SavedState.Extra2 + 1);
            }
            InitializeVisuals(GlobalContext);
            // A handle of -1 is normalised to 0; any other value is kept.
            if (ClientDataHandle == -1) {
                ClientDataHandle = 0;
            }
            ColumnCount = GetItemCount2(GlobalContext);
            // Without a call handler and with no DefaultIndex set, DefaultIndex falls back to the
            // item count. For example, 5 items give DefaultIndex 5, which SetColumnCount then
            // receives.
            if ((object)CallHandler == context.Visuelembase.Constants2.NullObject & DefaultIndex == 0) {
                DefaultIndex = ColumnCount;
            }
            SetColumnCount(DefaultIndex, GlobalContext);
            // Colour values are masked to the low 32 bits, the same masking used throughout this
            // class.
            Indicator.SecondaryColor = BackColor & 4294967295L;
            if (!((object)CallHandler == context.Visuelembase.Constants2.NullObject)) {
                // CallType is set before ElementCall so that the handler receives it inside
                // CallArgs.
                CallArgs.CallType = context.Visuelemswincontrols.VisuConstants.CallType1;
                CallHandler.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this, Visualisation, (object)CallArgs, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                // The item count is read again after the handler call instead of reusing
                // ColumnCount. DefaultSelection is set from item 0 only when at least one item
                // exists.
                if (GetItemCount2(GlobalContext) > 0) {
                    DefaultSelection = GetItemSpacing(0, GlobalContext);
                    if (IsSelectable(GlobalContext)) {
                        IsPageVisible(DefaultSelection, GlobalContext);
                    }
                }
                if (IsSelectable(GlobalContext)) {
                    SetBorder(true, GlobalContext);
                }
                // LastState is initialised only while the command system reports that it is
                // running; HandleNavigation later reads its offsets.
                if (context.Visuelembase.Commands.IsRunning) {
                    LastState.Initialize(GlobalContext);
                }
            }
            if (IsSelectable(GlobalContext)) {
                IsEnabledAt(BaseRow, GlobalContext);
                HitTest(GetZeroOffset(GlobalContext), GlobalContext);
            }
            // Both children are initialised before their counters and value variables are
            // assigned, so the values set below are not overwritten by their own Initialize.
            ContentElement.Initialize(visualisation, GlobalContext);
            EndColumn.Initialize(visualisation, GlobalContext);
            ContentElement.Counters.Row = 1;
            ContentElement.Counters.Layer = 0;
            EndColumn.Counters.Row = 0;
            EndColumn.Counters.Column = 0;
            // Each border variable is forced and then bound as the value variable of one child:
            // BorderTop to ContentElement and BorderBottom to EndColumn.
            BorderTop.SetForced(true, GlobalContext);
            ContentElement.ValueVariable = BorderTop;
            BorderBottom.SetForced(true, GlobalContext);
            EndColumn.ValueVariable = BorderBottom;
            // Both borders receive the raw value 4, converted to DWORD and masked to 32 bits.
            BorderTop.RawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4) & 4294967295L;
            BorderBottom.RawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4) & 4294967295L;
            if (IsSelectable(GlobalContext)) {
                Draw(visualisation, GlobalContext);
            }
            // The loop covers indices 0 to ColumnCount - 1. With a ColumnCount of 0 or less it
            // runs no iteration.
            if (HasElements(GlobalContext)) {
                index = 0;
                for (; !(index > ColumnCount - 1); index++) {
                    // Mode 8 passes the element's own colours with flags true/false, and modes 9
                    // and 10 pass them with true/true. Every other mode passes BackColor with
                    // fixed literal colours and false/false.
                    if (BorderStyle == 8) {
                        InitializeElement(index, visualisation, BackColor, BorderColor, TextColor, AccentColor, true, false, GlobalContext);
                    } else {
                        if (BorderStyle == 9 | BorderStyle == 10) {
                            InitializeElement(index, visualisation, BackColor, BorderColor, TextColor, AccentColor, true, true, GlobalContext);
                        } else {
                            InitializeElement(index, visualisation, BackColor, 4278190080U, 4294967295L, 4294967295L, false, false, GlobalContext);
                        }
                    }
                    CanDrop(index, ColumnLayout, GlobalContext);
                    CanExpand(index, index, GlobalContext);
                    // When an item's spacing is below its preferred height, MaxRowHeight is set to
                    // that height, so the last such index wins. IsFiltered is only ever set to
                    // true here, never cleared.
                    if (GetItemSpacing(index, GlobalContext) < GetPreferredHeight(index, GlobalContext)) {
                        MaxRowHeight = GetPreferredHeight(index, GlobalContext);
                        CanSelectRange(index, GetItemSpacing(index, GlobalContext), GlobalContext);
                        IsFiltered = true;
                    }
                    IsItemActive(index, HasScrollBar(GlobalContext), GlobalContext);
                }
            }
            // The layout fields are filled before UpdateElementLayout, which is the last step of
            // initialisation.
            ColumnLayout.IsEnabled = IsDirty2(GlobalContext);
            ColumnLayout.Priority = GetElementSpacing(GlobalContext);
            ColumnLayout.ForeColor = GetLayoutMask(GlobalContext) & 4294967295L;
            UpdateElementLayout(GlobalContext);
            return result;
        }

        /// <summary>
        /// Returns false on every call; a subclass can override it.
        /// </summary>
        public virtual bool ShouldRepaintRow(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }

        /// <summary>
        /// The checksum starts at 0 and each contribution is folded in with VisuFctAddChecksum,
        /// masked to 32 bits after every step. Collaborators that equal NullObject are skipped, so
        /// the set of inputs varies with what is attached.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            long checksum = 0L;
            if (!((object)OverlayPen == context.Visuelembase.Constants2.NullObject)) {
                checksum = context.Visuelembase.VisuFctAddChecksum(checksum, OverlayPen.Checksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!((object)HelpElement == context.Visuelembase.Constants2.NullObject)) {
                checksum = context.Visuelembase.VisuFctAddChecksum(checksum, HelpElement.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!((object)DataBinder == context.Visuelembase.Constants2.NullObject)) {
                checksum = context.Visuelembase.VisuFctAddChecksum(checksum, DataBinder.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!((object)ClickBinding == context.Visuelembase.Constants2.NullObject)) {
                checksum = context.Visuelembase.VisuFctAddChecksum(checksum, ClickBinding.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            // A child's update counter is included only when its Toggle is not enabled.
            if (!ContentElement.Toggle.IsEnabled) {
                checksum = context.Visuelembase.VisuFctAddChecksum(checksum, ContentElement.GetUpdateCounter(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!EndColumn.Toggle.IsEnabled) {
                checksum = context.Visuelembase.VisuFctAddChecksum(checksum, EndColumn.GetUpdateCounter(GlobalContext), GlobalContext) & 4294967295L;
            }
            checksum = context.Visuelembase.VisuFctAddChecksum(checksum, ComputeChecksum2(GlobalContext), GlobalContext) & 4294967295L;
            // The cursor's nme value is folded in last, after conversion to UDINT, so a change in
            // it changes the result.
            checksum = context.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(Cursor.nme), GlobalContext) & 4294967295L;
            return checksum;
        }

        public virtual bool TryApplyState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The deep copy replaces only the local parameter, so the caller's look is untouched;
            // the method returns false on every call.
            look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Walks forward from the first visible column, which is read into row, and calls
        /// SetItemIndex for each hit-testable index below ColumnCount. It stops at the first index
        /// that is not hit-testable. For example, with first visible 2, ColumnCount 6 and index 4
        /// not hit-testable, the calls are SetItemIndex(2) and (3).
        /// </summary>
        public virtual void ProcessVisibleRows(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short row = 0;
            bool stop = false;
            row = GetFirstVisibleColumn(GlobalContext);
            while (row < ColumnCount & !stop) {
                if (IsHitTestable(row, GlobalContext)) {
                    SetItemIndex(row, GlobalContext);
                } else {
                    stop = true;
                }
                row++;
            }
        }

        public virtual bool CanSelectRow(short row, bool selected, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Returns a status code, masked to 32 bits, that starts at LevelZero. The helper moves
        /// report LevelOne or another status through a LongWrapper. Focus is applied only when the
        /// final status is LevelZero or LevelFive; otherwise the cursor fields stay as they were.
        /// </summary>
        public virtual long HandleNavigation(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState oldState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, long command, long commandArg, short scope, short slot, short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            long result = 0L;
            short position = 0;
            short rowOffset = 0;
            short columnOffset = 0;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = null;
            short spacing = 0;
            short absoluteColumn = 0;
            short absoluteRow = 0;
            long status = context.Visuelembase.Constants.LevelZero;
            // The Short, Long and BoolWrapper objects act as by-reference arguments: a value is
            // copied in, the helper may change it, and it is copied back right after the call.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool wrapped = false;
            // When ShouldRedraw is false, nothing moves and the status becomes LevelOne.
            if (ShouldRedraw(GlobalContext)) {
                // With unchanged states the offsets come from the current cursor and are moved by
                // the command. Otherwise they are restored from LastState and clamped.
                if (context.Visuelembase.StatesEqual(oldState, newState, scope, slot, level, GlobalContext)) {
                    // When both cursor flags are set, the cursor holds absolute positions, and
                    // subtracting the first visible row and column gives offsets. For example,
                    // CountA 7 with first visible row 5 gives rowOffset 2.
                    if (Cursor.FlagA & Cursor.FlagB) {
                        rowOffset = (short)(Cursor.CountA - GetFirstVisibleRow(GlobalContext));
                        columnOffset = (short)(Cursor.CountB - GetFirstVisibleColumn(GlobalContext));
                    } else {
                        // Otherwise the position is read from the old state's slot one level below
                        // this element, and SplitIndex splits it into column and row offsets.
                        position = oldState.SecondarySlots[level + 1];
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        SplitIndex(position, columnRef, rowRef, GlobalContext);
                        columnOffset = columnRef.value;
                        rowOffset = rowRef.value;
                    }
                    // spacing stays 0 when there are no elements, so the row helpers below then
                    // receive 0.
                    if (HasElements(GlobalContext)) {
                        spacing = GetItemSpacing(0, GlobalContext);
                    }
                    // With StatusOne, editing moves the row through AdvanceNext. Otherwise, when
                    // the absolute column equals GetScrollStep, the row advances, and unless that
                    // reports LevelOne the top index resets to 0 and the column goes to
                    // GetSelectedIndex2. In any other case AdvanceRowCursor moves the column and
                    // may set wrapped.
                    if (command == context.Visuelembase.Constants.StatusOne) {
                        if (IsAnyEditing(GlobalContext)) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(rowOffset);
                            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                            AdvanceNext(spacing, rowRef, statusRef, GlobalContext);
                            rowOffset = rowRef.value;
                            status = statusRef.value;
                        } else {
                            if (GetFirstVisibleColumn(GlobalContext) + columnOffset == GetScrollStep(GlobalContext)) {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(rowOffset);
                                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                                AdvanceNext(spacing, rowRef, statusRef, GlobalContext);
                                rowOffset = rowRef.value;
                                status = statusRef.value;
                                if (!(status == context.Visuelembase.Constants.LevelOne)) {
                                    SetTopIndex(0, GlobalContext);
                                    columnOffset = GetSelectedIndex2(GlobalContext);
                                }
                            } else {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(columnOffset);
                                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper wrappedRef = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                                AdvanceRowCursor(columnRef, statusRef, wrappedRef, GlobalContext);
                                wrapped = wrappedRef.value;
                                columnOffset = columnRef.value;
                                status = statusRef.value;
                            }
                        }
                    } else if (command == context.Visuelembase.Constants.StatusTwo) {
                        if (IsAnyEditing(GlobalContext)) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(rowOffset);
                            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                            MoveUp(spacing, rowRef, statusRef, GlobalContext);
                            rowOffset = rowRef.value;
                            status = statusRef.value;
                        } else {
                            if (columnOffset == GetSelectedIndex2(GlobalContext) & GetFirstVisibleColumn(GlobalContext) == 0) {
                                if (rowOffset == 0 & GetFirstVisibleRow(GlobalContext) == 0) {
                                    status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                                } else {
                                    if (rowOffset == 0 & GetFirstVisibleRow(GlobalContext) > 0) {
                                        SetItemHeight((short)(GetFirstVisibleRow(GlobalContext) - 1), GlobalContext);
                                        columnOffset = CountVisibleItems(GlobalContext);
                                    } else {
                                        if (rowOffset > 0) {
                                            rowOffset--;
                                            columnOffset = CountVisibleItems(GlobalContext);
                                        }
                                    }
                                }
                            } else {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(columnOffset);
                                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                                MoveToPrevious(columnRef, statusRef, GlobalContext);
                                columnOffset = columnRef.value;
                                status = statusRef.value;
                            }
                        }
                    } else if (command == context.Visuelembase.Constants.StatusThree) {
                        SetTopIndex(0, GlobalContext);
                        SetItemHeight(0, GlobalContext);
                        rowOffset = 0;
                        columnOffset = 0;
                    } else {
                        // StatusFour changes nothing and leaves status at LevelZero, so focus is
                        // applied again at the current offsets. A command matching none of the
                        // codes behaves the same way.
                        if (command == context.Visuelembase.Constants.StatusFour) {
                        } else if (command == context.Visuelembase.Constants.StatusFive) {
                            // StatusFive and StatusSeven refuse to move while editing by returning
                            // LevelOne; otherwise they step the column backward or forward.
                            if (IsAnyEditing(GlobalContext)) {
                                status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                            } else {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(columnOffset);
                                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                                MoveToPrevious(columnRef, statusRef, GlobalContext);
                                columnOffset = columnRef.value;
                                status = statusRef.value;
                            }
                        } else if (command == context.Visuelembase.Constants.StatusSeven) {
                            if (IsAnyEditing(GlobalContext)) {
                                status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                            } else {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(columnOffset);
                                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper wrappedRef = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                                AdvanceRowCursor(columnRef, statusRef, wrappedRef, GlobalContext);
                                wrapped = wrappedRef.value;
                                columnOffset = columnRef.value;
                                status = statusRef.value;
                            }
                        } else if (command == context.Visuelembase.Constants.StatusSix) {
                            // StatusSix and StatusEight move the row regardless of editing, using
                            // the same row helpers as the editing paths above.
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(rowOffset);
                            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                            MoveUp(spacing, rowRef, statusRef, GlobalContext);
                            rowOffset = rowRef.value;
                            status = statusRef.value;
                        } else if (command == context.Visuelembase.Constants.StatusEight) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(rowOffset);
                            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper statusRef = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(status);
                            AdvanceNext(spacing, rowRef, statusRef, GlobalContext);
                            rowOffset = rowRef.value;
                            status = statusRef.value;
                        }
                    }
                } else {
                    // The restored row offset is reset to 0 when it is negative or not below
                    // Cursor.nme.
                    rowOffset = LastState.RowOffset;
                    columnOffset = LastState.ColumnOffset;
                    if (rowOffset < 0 | Cursor.nme <= rowOffset) {
                        rowOffset = 0;
                    }
                    // The column is clamped into the range from GetSelectedIndex2 to
                    // GetScrollStep, then reset to 0 if it is negative or not below DefaultIndex.
                    // For example, 9 with ScrollStep 6 and DefaultIndex 5 becomes 6 and then 0.
                    if (columnOffset < GetSelectedIndex2(GlobalContext)) {
                        columnOffset = GetSelectedIndex2(GlobalContext);
                    }
                    if (columnOffset > GetScrollStep(GlobalContext)) {
                        columnOffset = GetScrollStep(GlobalContext);
                    }
                    if (columnOffset < 0 | DefaultIndex <= columnOffset) {
                        columnOffset = 0;
                    }
                }
            } else {
                status = context.Visuelembase.Constants.LevelOne & 4294967295L;
            }
            if (status == context.Visuelembase.Constants.LevelZero | status == context.Visuelembase.Constants.LevelFive) {
                // The element's own rectangle is focused first; a cell or row is then focused one
                // level deeper.
                context.Visuelembase.SetFocusedItem(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext), scope, slot, level, GlobalContext);
                if (!IsAnyEditing(GlobalContext)) {
                    // A negative column offset scrolls the top index left by that amount and
                    // focuses the new first column. For example, first visible column 3 and offset
                    // -1 call SetTopIndex(2) and set the offset to 0.
                    if (columnOffset < 0) {
                        SetTopIndex((short)(GetFirstVisibleColumn(GlobalContext) + columnOffset), GlobalContext);
                        columnOffset = 0;
                    }
                    absoluteColumn = (short)(columnOffset + GetFirstVisibleColumn(GlobalContext));
                    absoluteRow = (short)(rowOffset + GetFirstVisibleRow(GlobalContext));
                    position = GetItemPosition(columnOffset, rowOffset, GlobalContext);
                    // After a wrap, the element instance is taken one column to the left of the
                    // computed absolute column.
                    if (wrapped) {
                        element = GetElementInstance((short)(absoluteColumn - 1), rowOffset, GlobalContext);
                    } else {
                        element = GetElementInstance(absoluteColumn, rowOffset, GlobalContext);
                    }
                    // When no element instance exists at that cell, the status becomes LevelOne
                    // and the cursor fields are left unchanged.
                    if (!((object)element == context.Visuelembase.Constants2.NullObject)) {
                        context.Visuelembase.SetFocusedElement(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)element.GetSurroundingRect((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), position, position, (short)(level + 1), this, GlobalContext);
                        // The offsets and the absolute cursor are stored, and both flags are set,
                        // so the next call with equal states reads the position from Cursor.
                        ColumnOffset = columnOffset;
                        RowOffset = rowOffset;
                        Cursor.CountA = absoluteRow;
                        Cursor.CountB = absoluteColumn;
                        Cursor.FlagA = true;
                        Cursor.FlagB = true;
                        SetRowOffset(true, rowOffset, GlobalContext);
                        UpdateScrollPosition(true, absoluteColumn, GlobalContext);
                    } else {
                        status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                    }
                } else {
                    // While editing, the focus covers the whole row region at the first visible
                    // column, and ColumnOffset is 0. FlagA is cleared, so the next call reads the
                    // position from the old state's slot instead of from Cursor.
                    position = GetItemPosition(GetFirstVisibleColumn(GlobalContext), rowOffset, GlobalContext);
                    slots = NewBoundsCopy(rowOffset, GlobalContext);
                    rect = context.Visuelembase.RegionToRect(slots, GlobalContext);
                    context.Visuelembase.SetFocusedElement(Data, newState, rect, position, position, (short)(level + 1), this, GlobalContext);
                    ColumnOffset = 0;
                    RowOffset = rowOffset;
                    Cursor.CountA = (short)(GetFirstVisibleRow(GlobalContext) + rowOffset);
                    Cursor.CountB = GetFirstVisibleColumn(GlobalContext);
                    Cursor.FlagA = false;
                    Cursor.FlagB = true;
                    SetRowOffset(true, rowOffset, GlobalContext);
                    UpdateScrollPosition(true, GetFirstVisibleColumn(GlobalContext), GlobalContext);
                }
            }
            // The status is masked to 32 bits before it is returned.
            result = status & 4294967295L;
            return result;
        }

        /// <summary>
        /// Returns true on every call; a subclass can override it.
        /// </summary>
        public virtual bool CanEditRow(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = true;
            return result;
        }

        /// <summary>
        /// row defaults to the offset converted to INT, and rowOffset is left untouched unless a
        /// row is found. When the list is scrollable, item heights are summed, and the first index
        /// whose running total exceeds the offset becomes the row.
        /// </summary>
        public virtual void FindRowAtOffset(int offset, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper row, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short index = 0;
            short overshoot = 0;
            short total = 0;
            row.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(offset);
            if (IsScrollable(GlobalContext)) {
                index = 0;
                for (; !(index > GetItemCount2(GlobalContext) - 1); index++) {
                    total += GetItemHeight(index, GlobalContext);
                    // overshoot is how far the running total passes the offset; a value of 0 or
                    // less means the offset lies beyond this item.
                    overshoot = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(total - offset);
                    if (overshoot > 0) {
                        row.value = index;
                        // rowOffset is the position inside the found row. For example, heights 10,
                        // 20 and 15 with offset 25 give a total of 30 at index 1 and an overshoot
                        // of 5, so the row is 1 and rowOffset is 20 - 5 = 15.
                        rowOffset.value = (short)(GetItemHeight(index, GlobalContext) - overshoot);
                        break;
                    }
                }
            }
        }
    }
}
