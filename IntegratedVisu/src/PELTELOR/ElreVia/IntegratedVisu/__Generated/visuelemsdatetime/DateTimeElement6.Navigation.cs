/*
 * Drives a date/time editor made of cells, plus an optional dropdown calendar held in Host.Footer:
 * it handles key input, pointer hits, focus navigation and change detection. HitTest turns a
 * pointer position into a selected cell or a dropdown toggle. HandleKeyInput edits the selected
 * cell's text while bit Bit0 of State.Index marks a typing session. HandleNavigation moves the
 * selection between cells whose Length is 1, forwarding to the footer while the dropdown is open.
 * GetUpdateCounter folds the same state into one 32-bit value. State.SelectedItem is shared by all
 * of these: -1 means nothing is selected, and with a visible dropdown, Column-1 is the dropdown
 * slot.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public partial class DateTimeElement6 : PositionedVisualElement, IVisibilityHandler, IElementLayoutHandler, IDialogLayoutHandler, IModelProvider, IShortProvider, IElementLayout, IReadyState, IVisualElementIECGenericAccess {

        /// <summary>
        /// Probes a fixed set of keys in values. The first two keys create an OnlineValue into
        /// Animator; the rest create a DualElement into Animation. A later match overwrites an
        /// earlier one, so each field ends with the instance from the last matching key, or keeps
        /// its previous value if no key matches. An exception stops the probing at that key, and
        /// only its stack trace is written to the console.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Each key is boxed as a long, and Hashtable compares keys with Equals, so a key
            // stored as an int or another numeric type does not match.
            object dataKey = null;
            try {
                dataKey = (long)(2234502574);
                if (values.ContainsKey(dataKey)) {
                    Animator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue(GlobalContext);
                }
                dataKey = (long)(1001101808);
                if (values.ContainsKey(dataKey)) {
                    Animator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue(GlobalContext);
                }
                dataKey = (long)(2880254039);
                if (values.ContainsKey(dataKey)) {
                    Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                dataKey = (long)(2496894244);
                if (values.ContainsKey(dataKey)) {
                    Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                dataKey = (long)(2032199554);
                if (values.ContainsKey(dataKey)) {
                    Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                dataKey = (long)(684573748);
                if (values.ContainsKey(dataKey)) {
                    Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                dataKey = (long)(1992176533);
                if (values.ContainsKey(dataKey)) {
                    Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            } catch(Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Empty body; calling it has no effect.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// ErrorCode is the last value folded into GetUpdateCounter, so changing it changes the
        /// counter.
        /// </summary>
        public void SetErrorState(long dwError) {
            ErrorCode = dwError;
        }

        public void SetErrorText(string stError) {
            ErrorText = stError;
        }

        /// <summary>
        /// Runs __init and returns false whatever initial and retain are.
        /// </summary>
        public override bool Activate(bool initial, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool rvo = false;
            return rvo;
        }

        /// <summary>
        /// Returns false only when no cell is selected. Every other key is consumed. A first key
        /// starts a typing session, commit keys end it, and other keys edit the text in place.
        /// </summary>
        public virtual bool HandleKeyInput(long keyCode, long modifiers, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            bool handled = false;
            short character = 0;
            int length = 0;
            int value = 0;
            // With no selection the element deactivates itself and reports the key as unhandled,
            // so the caller can route it elsewhere.
            if ((State.SelectedItem == -1)) {
                SetActive2(false, GlobalContext);
                handled = false;
                return handled;
            }
            handled = true;
            // When no typing session is running, XOR with Bit0 sets that bit, and the & 255 keeps
            // Index within a byte. The cell text is then blanked, so typed characters replace the
            // shown value instead of appending to it.
            if (((State.Index & __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)) {
                State.Index = ((short)(((State.Index ^ __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) & 255)));
                Cells[State.SelectedItem].Text.__MOVE(__GlobalContext.EmptyText);
            }
            // Codes 13, 37, 39 and 9 commit the cell. This runs after the blanking step, so a
            // commit key pressed outside a session parses an empty cell. The parsed value is cut
            // to 16 bits; for example, 70000 & 65535 gives 4464. SetSelectedText then rewrites the
            // cell and focus is released.
            if (((keyCode == 13L) 
                        | ((keyCode == 37L) 
                        | ((keyCode == 39L) | (keyCode == 9L))))) {
                if (((State.Index & __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)) {
                    State.Index = ((short)(((State.Index ^ __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) & 255)));
                }
                value = (((int)(ParseCellValue(State.SelectedItem, GlobalContext))) & 65535);
                SetSelectedText(value, Cells[State.SelectedItem].Text, GlobalContext);
                ReleaseFocus(GlobalContext);
                return handled;
            }
            // esg returns the text length, or -1, and -1 disables both deletion and appending
            // below.
            length = __globalContext.Stringutils.esg(Cells[State.SelectedItem].Text.value, GlobalContext);
            // Code 8 shortens the text by writing a terminator over its last character. Text of
            // length 0 is left unchanged.
            if ((keyCode == 8L)) {
                if ((!((length == -1)) 
                            & (length > 0))) {
                    Cells[State.SelectedItem].Text.setCharacter((length - 1), 0);
                }
                return handled;
            }
            // Any other key is appended as the low byte of keyCode; keyCode 305, for example,
            // stores 305 & 255 = 49. A 0 terminator is written right after it.
            character = ((short)(((((short)(__ConversionFunctions.DWORD_TO_BYTE(keyCode))) & 255))));
            if ((!((length == -1)))) {
                Cells[State.SelectedItem].Text.setCharacter(length, character);
                Cells[State.SelectedItem].Text.setCharacter((length + 1), 0);
            }
            return handled;
        }

        /// <summary>
        /// Closes the dialog through Handle.CloseDialog, records the dropdown as closed and returns
        /// false. Other methods here call it to dismiss an open dropdown.
        /// </summary>
        public virtual bool IsVisible(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rvo = false;
            Handle.CloseDialog(Data, GlobalContext);
            SetDropdownOpen(false, GlobalContext);
            return rvo;
        }

        /// <summary>
        /// Order matters here. Mode, parameters and style are loaded before Handle gets this
        /// element as its child and is initialized, and the caption is translated before
        /// LoadMaxLength. The method returns false on every path.
        /// </summary>
        public override bool AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            bool rvo = false;
            cmpvisuhandler.VisuPoint[] val;
            int i;
            int[] tmp = new int[1];
            tmp[0] = 256;
            val = __ArrayCopy.__CREATE_0(tmp, GlobalContext);
            for (i = 0; (i < 256); i++) {
                val[((int)(i))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            }
            Mode = __globalContext.Visuelembase.GetVisuMode(GlobalContext);
            LoadParameters(GlobalContext);
            ApplyStyle(GlobalContext);
            Handle.SetChildElement(this, GlobalContext);
            Handle.Initialize(visualisation, GlobalContext);
            // InitPhase 0 fixes the dialog frame's Step at 2 and Scale at 1. HitTest also sizes
            // Frame only when InitPhase is 0.
            if ((InitPhase == 0)) {
                Frame.Step = 2;
                Frame.Scale = 1;
            }
            if (((ClientHandle == -1) 
                        & __globalContext.Visuelembase.Commands.IsRunning)) {
                ClientHandle = 0;
                if ((ClientHandle == -1)) {
                    __globalContext.Visuelembase.LogMessage(new __IecString(83, "Visu.VisuFbDateTimePickerElement.Initialize: Registering clientspecific data failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
                }
            }
            // Caption receives the translated FormatString. It is later split, measured and
            // refreshed by the one-time setup below.
            Caption.__MOVE(__globalContext.Visuelembase.Translate(FormatString, GlobalContext));
            Binding.LoadMaxLength(GlobalContext);
            // This setup runs only while IsVisible2 is true and both Position.Extra1 and
            // Position.Extra2 are non-zero. Clearing IsVisible2 first keeps it from running again.
            // The footer is configured, initialized, attached and laid out against Host.Header
            // before the shared calendar starts. Caption splitting, bounds and text refresh
            // follow, and client data is registered last.
            if ((IsVisible2 & (!((Position.Extra2 == 0)) & !((Position.Extra1 == 0))))) {
                IsVisible2 = false;
                Host.Kind = InitPhase;
                Host.Footer.BackupSettings = ((DateTimeVisu)(Range.__getDeepCopy(GlobalContext)));
                Host.Footer.ChildIndex = Level;
                Host.Footer.Initialize(visualisation, GlobalContext);
                Host.Footer.AttachVisualisation(visualisation, GlobalContext);
                Host.Footer.SetLayout(Host.Header, GlobalContext);
                __globalContext.Visuelembase.Shared.Calendar.Initialize(GlobalContext);
                SplitText(Caption, GlobalContext);
                ComputeBounds(GlobalContext);
                RefreshText(Caption, GlobalContext);
                Handle.RegisterClientData(visualisation, this, GlobalContext);
            }
            return rvo;
        }

        /// <summary>
        /// Chains VisuFctAddChecksum over the base counter, the dropdown flag, timer fields,
        /// State.Year, State.Month, the selection, the footer, animations, cell text and ErrorCode.
        /// Each intermediate result is masked to 32 bits.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            long retVal = 0;
            char[] strTmp;
            __IecString segmentText = new __IecString();
            systimertc.SystemTimeDateValues timeValues = new systimertc.SystemTimeDateValues(GlobalContext);
            long checksum = 0;
            short cell = 0;
            short lastCell = 0;
            int textLength = 0;
            // The open flag becomes 0 or 1 before 15 is added, so a closed dropdown contributes 15
            // and an open one 16.
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(base.GetUpdateCounter(GlobalContext), (__ConversionFunctions.BOOL_TO_UDINT(IsDropdownOpen(GlobalContext)) + 15), GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.TimerState.Year, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.TimerState.Month, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.TimerState.Day, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.TimerState.Hour, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.TimerState.Minute, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.TimerState.Second, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.TimerState.Milliseconds, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.Year, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, State.Month, GlobalContext) & 4294967295L;
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, __ConversionFunctions.INT_TO_UDINT(State.SelectedItem), GlobalContext) & 4294967295L;
            // The footer's own counter is included only when the dropdown style is visible, so
            // changes inside the calendar also change this counter.
            if (Style.Dropdown.IsVisible) {
                checksum = Host.Footer.GetUpdateCounter(GlobalContext) & 4294967295L;
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, checksum, GlobalContext) & 4294967295L;
            }
            // Each animation object is folded in only when it differs from the NullObject
            // sentinel.
            if ((Animation != __globalContext.Visuelembase.Constants2.NullObject)) {
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, Animation.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if ((Animator != __globalContext.Visuelembase.Constants2.NullObject)) {
                retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, Animator.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            // Outside a typing session, a sample segment text is formatted from timeValues with
            // DayOfWeek and Month set to 1. Its last cell is the first of CurrentIndex, Bottom,
            // DotPosition and FirstPosition that is not -1, or 0 when all are -1.
            if (HasSegmentMarks) {
                if (((State.Index & __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)) {
                    strTmp = segmentText.value;
                    timeValues.DayOfWeek = 1;
                    timeValues.Month = 1;
                    if ((CurrentIndex != -1)) {
                        lastCell = CurrentIndex;
                    } else {
                        if ((Bottom != -1)) {
                            lastCell = Bottom;
                        } else {
                            if ((DotPosition != -1)) {
                                lastCell = DotPosition;
                            } else {
                                if ((FirstPosition != -1)) {
                                    lastCell = FirstPosition;
                                }
                            }
                        }
                    }
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper widthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)(0));
                    // widthWrapper is the output slot FormatSegmentText receives; its value is not
                    // read afterwards.
                    __IecString formatted = DataSource.FormatSegmentText(timeValues, 0, 0, State.Delay, __ConversionFunctions.INT_TO_SINT(lastCell), widthWrapper, GlobalContext);
                    segmentText.__MOVE(formatted);
                    // The checksum covers strTmp over a byte count of the string length times
                    // Commands.ErrorCode.
                    checksum = __globalContext.Visuelembase.ComputeChecksum(strTmp, (__globalContext.Visuelembase.GetStringLength(strTmp, GlobalContext) * __globalContext.Visuelembase.Commands.ErrorCode), GlobalContext) & 4294967295L;
                    retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, checksum, GlobalContext) & 4294967295L;
                }
            }
            // During a typing session, each editable cell's text is checksummed instead, over
            // twice its length. When the dropdown is visible the loop stops at Column-2, which
            // leaves out the dropdown slot.
            if (((State.Index & __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)) {
                if (Style.Dropdown.IsVisible) {
                    lastCell = ((short)((Column - 2)));
                } else {
                    lastCell = ((short)((Column - 1)));
                }
                cell = 0;
                for (; (cell <= lastCell); cell = ((short)((cell + 1)))) {
                    if ((Cells[cell].Length == 1)) {
                        strTmp = Cells[cell].Text.value;
                        textLength = __globalContext.Stringutils.esg(Cells[cell].Text.value, GlobalContext);
                        checksum = __globalContext.Visuelembase.ComputeChecksum(strTmp, (textLength * 2), GlobalContext) & 4294967295L;
                        retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, checksum, GlobalContext) & 4294967295L;
                    }
                }
            }
            // ErrorCode is added without the 32-bit mask applied to the earlier steps.
            retVal = __globalContext.Visuelembase.VisuFctAddChecksum(retVal, ErrorCode, GlobalContext);
            return retVal;
        }

        /// <summary>
        /// Walks the cells with a separate segment index that advances only on cells whose Length
        /// is 1. The k-th editable cell therefore pairs with Segments[k]; for example, cells
        /// editable, fixed, editable use segments 0 and 1. Codes 47 and 46 take their width from
        /// GetMaxFieldWidth, and codes 42 and 41 from GetMaxDayNameLength.
        /// </summary>
        public virtual void AssignSeparators(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short cell = 0;
            short dotWidth = -1;
            short slashWidth = -1;
            short parenWidth = -1;
            short starWidth = -1;
            short segment = 0;
            short lastCell = 0;
            // The last cell index excludes the dropdown slot when the dropdown is visible, so
            // Column 5 scans cells 0..3 instead of 0..4.
            if ((Style.Dropdown.IsVisible)) {
                lastCell = ((short)((Column - 2)));
            } else {
                lastCell = ((short)((Column - 1)));
            }
            for (cell = 0; (cell <= lastCell); cell = ((short)((cell + 1)))) {
                if ((Cells[cell].Length == 1)) {
                    if ((DataSource.Segments[segment].code == 47)) {
                        // Each width is measured at most once while its result is not -1. A -1
                        // result leaves Alignment untouched and is measured again at the next cell
                        // with the same code.
                        if ((slashWidth == -1)) {
                            slashWidth = GetMaxFieldWidth(47, GlobalContext);
                        }
                        if ((!((slashWidth == -1)))) {
                            Cells[cell].Alignment = slashWidth;
                        }
                    } else if ((DataSource.Segments[segment].code == 46)) {
                        if ((dotWidth == -1)) {
                            dotWidth = GetMaxFieldWidth(46, GlobalContext);
                        }
                        if ((!((dotWidth == -1)))) {
                            Cells[cell].Alignment = dotWidth;
                        }
                    } else if ((DataSource.Segments[segment].code == 42)) {
                        if ((starWidth == -1)) {
                            starWidth = GetMaxDayNameLength(42, GlobalContext);
                        }
                        if ((!((starWidth == -1)))) {
                            Cells[cell].Alignment = starWidth;
                        }
                    } else if ((DataSource.Segments[segment].code == 41)) {
                        if ((parenWidth == -1)) {
                            parenWidth = GetMaxDayNameLength(41, GlobalContext);
                        }
                        if ((!((parenWidth == -1)))) {
                            Cells[cell].Alignment = parenWidth;
                        }
                    }
                    // Cells with any other segment code keep their existing Alignment, but they
                    // still consume a segment.
                    segment = ((short)((segment + 1)));
                }
            }
        }

        /// <summary>
        /// Returns 0 on every call.
        /// </summary>
        public virtual short GetDefaultOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short rvo = 0;
            short offset = 0;
            offset = 0;
            rvo = offset;
            return rvo;
        }

        /// <summary>
        /// True only when DateTimeReference2 is Owner4 and DateTimeReference1 is not.
        /// </summary>
        public virtual bool IsFocused(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            bool rvo = false;
            rvo = (((__globalContext.Visuelemsdatetime.DateTimeReference2 == Owner4) 
                        & !((__globalContext.Visuelemsdatetime.DateTimeReference1 == Owner4))));
            return rvo;
        }

        /// <summary>
        /// Returns one of the Level constants. LevelOne comes back when this element does not take
        /// the navigation, and LevelFive when the selection moved inside it. An unresolved result
        /// is LevelZero, its starting value. For LevelZero and LevelFive, the focus rectangles are
        /// refreshed at the end.
        /// </summary>
        public virtual long HandleNavigation(ClientData2 clientData, VisualElementState sourceState, VisualElementState targetState, long eventType, long eventParam, short navX, short navY, short depth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            long rvo = 0;
            VisuRectangle surRect = new VisuRectangle(GlobalContext);
            IVisualElementIEC dropdown = null;
            long result = __globalContext.Visuelembase.Constants.LevelZero;
            short lastCell = 0;
            bool dropdownSelected = false;
            short cell = 0;
            bool handledByDropdown = false;
            // When ShouldRedraw is false the event is declined with LevelOne and the focus is left
            // alone.
            if ((ShouldRedraw(GlobalContext) != false)) {
                // When StatesEqual is false, focus is entering from elsewhere, and the else branch
                // focuses this element's first editable cell.
                if ((__globalContext.Visuelembase.StatesEqual(sourceState, targetState, navX, navY, depth, GlobalContext) != false)) {
                    handledByDropdown = false;
                    // An open dropdown that is the event source gets the event first. If the
                    // footer answers LevelOne, the selection moves to the dropdown slot, the
                    // dropdown closes, IsReadOnly is cleared and the result becomes LevelFive. Any
                    // other answer is returned at once and clears the selection.
                    if ((Style.Dropdown.IsVisible 
                                & IsDropdownOpen(GlobalContext))) {
                        dropdown = Host.Footer;
                        if ((sourceState.Element == dropdown)) {
                            result = Host.Footer.HandleNavigation(clientData, sourceState, targetState, eventType, eventParam, navX, navY, depth, GlobalContext) & 4294967295L;
                            if ((result == __globalContext.Visuelembase.Constants.LevelOne)) {
                                State.SelectedItem = ((short)((Column - 1)));
                                dropdownSelected = true;
                                IsVisible(GlobalContext);
                                IsReadOnly = false;
                                result = __globalContext.Visuelembase.Constants.LevelFive & 4294967295L;
                                handledByDropdown = true;
                            } else {
                                rvo = result & 4294967295L;
                                State.SelectedItem = -1;
                                return rvo;
                            }
                        }
                    }
                    if (!handledByDropdown) {
                        // StatusOne or StatusSeven steps forward. A missing selection starts at
                        // cell 0, and any open dropdown is closed.
                        if (((eventType == __globalContext.Visuelembase.Constants.StatusOne) 
                                    | (eventType == __globalContext.Visuelembase.Constants.StatusSeven))) {
                            if ((State.SelectedItem == -1)) {
                                State.SelectedItem = 0;
                            }
                            if ((Style.Dropdown.IsVisible 
                                        & IsDropdownOpen(GlobalContext))) {
                                IsVisible(GlobalContext);
                            }
                            if ((State.SelectedItem == -1)) {
                                result = __globalContext.Visuelembase.Constants.LevelOne & 4294967295L;
                            } else if ((State.SelectedItem == ((Column - 1)))) {
                                State.SelectedItem = -1;
                                SetActive2(false, GlobalContext);
                                result = __globalContext.Visuelembase.Constants.LevelOne & 4294967295L;
                            } else {
                                // With a visible dropdown, a step from Column-2 lands on the
                                // dropdown slot. For example, with Column 5 and SelectedItem 3,
                                // the selection becomes 4 and the dropdown rectangle is focused.
                                if ((Style.Dropdown.IsVisible)) {
                                    lastCell = ((short)((Column - 2)));
                                    if (((State.SelectedItem + 1) == ((Column - 1)))) {
                                        State.SelectedItem = ((short)((State.SelectedItem + 1)));
                                        result = __globalContext.Visuelembase.Constants.LevelFive & 4294967295L;
                                        dropdownSelected = true;
                                    }
                                } else {
                                    lastCell = ((short)((Column - 1)));
                                }
                                // Scans forward to the next cell with Length 1. If none exists,
                                // the selection stays put and result stays LevelZero, so the final
                                // block refocuses the current cell.
                                if (!dropdownSelected) {
                                    for (cell = ((short)((State.SelectedItem + 1))); (cell <= lastCell); cell = ((short)((cell + 1)))) {
                                        if ((Cells[cell].Length == 1)) {
                                            State.SelectedItem = cell;
                                            result = __globalContext.Visuelembase.Constants.LevelFive & 4294967295L;
                                            break;
                                        }
                                    }
                                }
                            }
                        } else if (((eventType == __globalContext.Visuelembase.Constants.StatusTwo) 
                                    | (eventType == __globalContext.Visuelembase.Constants.StatusFive))) {
                            if ((State.SelectedItem == -1)) {
                                State.SelectedItem = ((short)((Column - 1)));
                            }
                            if ((Style.Dropdown.IsVisible 
                                        & IsDropdownOpen(GlobalContext))) {
                                IsVisible(GlobalContext);
                            }
                            if ((State.SelectedItem == 0)) {
                                State.SelectedItem = -1;
                                SetActive2(false, GlobalContext);
                                result = __globalContext.Visuelembase.Constants.LevelOne & 4294967295L;
                            } else {
                                for (cell = ((short)((State.SelectedItem - 1))); (cell >= 0); cell = ((short)((cell - 1)))) {
                                    if ((Cells[cell].Length == 1)) {
                                        State.SelectedItem = cell;
                                        result = __globalContext.Visuelembase.Constants.LevelFive & 4294967295L;
                                        break;
                                    }
                                }
                            }
                        } else if (((eventType == __globalContext.Visuelembase.Constants.StatusEight) 
                                    | (eventType == __globalContext.Visuelembase.Constants.StatusSix))) {
                            // While the dropdown is open, SecondarySlots[depth] is cleared before
                            // the footer gets the event. A LevelZero answer becomes LevelFive with
                            // the selection cleared. This branch returns directly and skips the
                            // focus update below.
                            if ((Style.Dropdown.IsVisible 
                                        & IsDropdownOpen(GlobalContext))) {
                                sourceState.SecondarySlots[depth] = -1;
                                result = Host.Footer.HandleNavigation(clientData, sourceState, targetState, eventType, eventParam, navX, navY, depth, GlobalContext) & 4294967295L;
                                if ((result == __globalContext.Visuelembase.Constants.LevelZero)) {
                                    result = __globalContext.Visuelembase.Constants.LevelFive & 4294967295L;
                                    State.SelectedItem = -1;
                                }
                                rvo = result & 4294967295L;
                                return rvo;
                            } else if ((Style.Dropdown.IsVisible 
                                        & (State.SelectedItem == (Column - 1)))) {
                                result = __globalContext.Visuelembase.Constants.LevelOne & 4294967295L;
                                State.SelectedItem = -1;
                            } else {
                                if ((State.SelectedItem == -1)) {
                                    State.SelectedItem = 0;
                                }
                                result = __globalContext.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                        } else {
                            result = __globalContext.Visuelembase.Constants.LevelOne & 4294967295L;
                        }
                    }
                } else {
                    // Entering focus: the whole element is registered, then the lowest-index cell
                    // with Length 1 is registered one depth level deeper with offsets 0, 0, and
                    // LevelZero is returned.
                    __globalContext.Visuelembase.SetFocusedItem(Data, targetState, ((VisuRectangle)(GetSurroundingRect(GlobalContext))), navX, navY, depth, GlobalContext);
                    for (cell = 0; (cell <= (Column - 1)); cell = ((short)((cell + 1)))) {
                        if ((Cells[cell].Length == 1)) {
                            break;
                        }
                    }
                    surRect = __globalContext.Visuelembase.RegionToRect(ChildElements[cell], GlobalContext);
                    __globalContext.Visuelembase.SetFocusedElement(Data, targetState, surRect, 0, 0, ((short)((depth + 1))), this, GlobalContext);
                    rvo = __globalContext.Visuelembase.Constants.LevelZero & 4294967295L;
                    return rvo;
                }
            } else {
                result = __globalContext.Visuelembase.Constants.LevelOne & 4294967295L;
            }
            // Registers the element rectangle, then one level deeper either the selected cell's
            // region or Geometry when the dropdown slot was chosen, with offsets 1, 1.
            if (((result == __globalContext.Visuelembase.Constants.LevelZero) 
                        | (result == __globalContext.Visuelembase.Constants.LevelFive))) {
                __globalContext.Visuelembase.SetFocusedItem(Data, targetState, ((VisuRectangle)(GetSurroundingRect(GlobalContext))), navX, navY, depth, GlobalContext);
                if ((dropdownSelected == false)) {
                    surRect = __globalContext.Visuelembase.RegionToRect(ChildElements[State.SelectedItem], GlobalContext);
                } else {
                    surRect = __globalContext.Visuelembase.RegionToRect(Geometry, GlobalContext);
                }
                __globalContext.Visuelembase.SetFocusedElement(Data, targetState, surRect, 1, 1, ((short)((depth + 1))), this, GlobalContext);
            }
            rvo = result & 4294967295L;
            return rvo;
        }

        /// <summary>
        /// Returns true only when an editable cell or the dropdown area was hit. A hit on a
        /// non-editable cell returns false at once, and a point outside Position ends any edit and
        /// clears the selection.
        /// </summary>
        public virtual bool HitTest(VisuEvent visuEvent, bool activateOnly, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            bool rvo = false;
            cmpvisuhandler.VisuPoint transVk = new cmpvisuhandler.VisuPoint(GlobalContext);
            short cell = 0;
            short lastCell = 0;
            systimertc.SystemTimeDateValues currentTime = new systimertc.SystemTimeDateValues(GlobalContext);
            short segment = 0;
            VisuRectangle surRect = new VisuRectangle(GlobalContext);
            short status = 0;
            rvo = false;
            // The event point is mapped through ResolveVisuHandle before it is tested against
            // Position and the cell regions.
            transVk = __globalContext.Visuelembase.GetEventPoint(visuEvent, GlobalContext);
            transVk = Data.GlobalData.ChartMath.ResolveVisuHandle(transVk, GlobalContext);
            if ((__globalContext.Visuelemsdatetime.IsPointInRect(transVk, Position, GlobalContext) != false)) {
                if ((Style.Dropdown.IsVisible)) {
                    lastCell = ((short)((Column - 2)));
                } else {
                    lastCell = ((short)((Column - 1)));
                }
                // Only the first cell whose region contains the point counts. segment is raised
                // after the region test, so at a hit it equals the number of editable cells before
                // it. For example, with cells editable, fixed, editable, a hit on cell 2 uses
                // segment 1.
                for (cell = 0; (cell <= lastCell); cell = ((short)((cell + 1)))) {
                    if ((__globalContext.Visuelembase.IsPointInRegion(transVk, ChildElements[cell], GlobalContext) != false)) {
                        if ((Cells[cell].Length == 1)) {
                            // Clicking another cell during a typing session first commits the old
                            // one by replaying key 13 through HandleKeyInput, before the selection
                            // moves.
                            if (((cell != State.SelectedItem) 
                                        & ((State.Index & __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) != 0))) {
                                HandleKeyInput(13, 0, GlobalContext);
                            }
                            State.SelectedItem = cell;
                            // A full hit clears State.IsEnabled and validates the cell text
                            // against its segment code. An activate-only hit just activates the
                            // owner when it is not active yet.
                            if ((!activateOnly)) {
                                State.IsEnabled = false;
                                ValidateValue(Cells[cell].Text, DataSource.Segments[segment].code, GlobalContext);
                            } else {
                                if ((IsOwnerActive(GlobalContext) == false)) {
                                    SetActive2(true, GlobalContext);
                                }
                            }
                            rvo = true;
                            return rvo;
                        } else {
                            return rvo;
                        }
                    }
                    if ((Cells[cell].Length == 1)) {
                        segment = ((short)((segment + 1)));
                    }
                }
                // A dropdown hit closes an open dropdown and selects its slot. Otherwise the
                // footer is prepared and the dialog is opened.
                if (Style.Dropdown.IsVisible) {
                    if ((__globalContext.Visuelembase.IsPointInRegion(transVk, Geometry, GlobalContext) != false)) {
                        if ((IsDropdownOpen(GlobalContext) != false)) {
                            State.SelectedItem = ((short)((Column - 1)));
                            IsVisible(GlobalContext);
                        } else {
                            if ((InitPhase == 0)) {
                                ResetCursor(GlobalContext);
                                Host.Footer.Update(GlobalContext);
                            }
                            // For State.Style 7, 19 or the two named scalar codes, the calendar
                            // starts at the system date. Every other style starts it at
                            // State.TimerState.
                            if (((State.Style == 7) 
                                        | ((State.Style == __globalContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo) 
                                        | ((State.Style == 19) | (State.Style == __globalContext.Visuelembase.VariableNames.ScalarCodeThirtyFive))))) {
                                systimertc.SystemTimeDateValues tmpVar0 = currentTime;
                                // The status is passed through a ShortWrapper and copied back
                                // after GetSystemTime; it is not checked afterwards.
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tmpVar1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(status);
                                __globalContext.Visuelembase.GetSystemTime(tmpVar0, tmpVar1, GlobalContext);
                                status = tmpVar1.value;
                                Host.Footer.SetDate(currentTime.Year, currentTime.Month, currentTime.Day, GlobalContext);
                            } else {
                                Host.Footer.SetDate(State.TimerState.Year, State.TimerState.Month, State.TimerState.Day, GlobalContext);
                            }
                            ReleaseFocus(GlobalContext);
                            // At InitPhase 0 the frame takes the footer's height, and its width
                            // minus 1.
                            if ((InitPhase == 0)) {
                                Frame.MaxHeight = Host.Footer.Position.Extra2;
                                Frame.MaxWidth = ((short)((Host.Footer.Position.Extra1 - 1)));
                            }
                            surRect = GetVisibleElement(GlobalContext);
                            // The final flag is true when visuEvent.Sequence has the StepEight bit
                            // set.
                            Handle.OpenDialogElement(surRect, Data, this, State.Element, Frame, false, Host.Footer, !(((visuEvent.Sequence & __globalContext.Visuelembase.Constants2.StepEight) == 0)), GlobalContext);
                            SetDropdownOpen(true, GlobalContext);
                            State.IsDirty = true;
                        }
                        rvo = true;
                        return rvo;
                    }
                }
            } else {
                // A press outside commits any running typing session by replaying key 13, then
                // deactivates the element.
                if (((State.Index & __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)) {
                    HandleKeyInput(13, 0, GlobalContext);
                }
                SetActive2(false, GlobalContext);
                State.SelectedItem = -1;
            }
            return rvo;
        }

        /// <summary>
        /// Closes the dropdown if it is open and returns false on every path.
        /// </summary>
        public virtual bool IsReadyState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rvo = false;
            if ((IsDropdownOpen(GlobalContext) != false)) {
                IsVisible(GlobalContext);
            }
            return rvo;
        }

        /// <summary>
        /// Measures the one-character string "0" in the text-style font, passing Commands.IsPaused
        /// and Data.PaintBuffer, and stores the measurement in FormatResult.
        /// </summary>
        public virtual void UpdateFormat(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            __IecString tleVis = new __IecString("0");
            char[] visString;
            visString = tleVis.value;
            FormatResult = Data.GlobalData.ChartMath.MeasureText(Style.TextStyle.Font, visString, __globalContext.Visuelembase.Commands.IsPaused, Data.PaintBuffer, GlobalContext);
        }

        /// <summary>
        /// The ChildSlots created first is replaced by the result of Bounds.__getDeepCopy before
        /// DrawRegion uses it. The result of DrawRegion is returned unchanged.
        /// </summary>
        public override bool ComputeVisibility(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rvo = false;
            ChildSlots bounds = new ChildSlots(GlobalContext);
            bounds = ((ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            rvo = Data.GlobalData.ChartMath.DrawRegion(bounds, Data, GlobalContext);
            return rvo;
        }
    }
}
