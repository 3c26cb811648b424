/*
 * Implements editing, drawing and focus handling for a date and time picker whose value lives in
 * State.TimerState, with State.Year and State.Month as two extra counters. ApplyKeyAction maps the
 * focused item to a segment and steps that field back by one, using ShiftDay for weekdays and
 * TrySetTime for two cells. It then clamps the day, normalises date edits through
 * FillDateTimeStruct and redisplays through RefreshCellTexts and UpdateDisplay. Focus is shared
 * through the context's DateTimeReference1, which SetActive2 writes and clears and IsActiveOwner
 * compares with Owner4. LoadParameters sets the Style flags that ProcessText, ComputeBounds and
 * OpenEditor read, and ProcessText and IsMaskSet toggle IsReadOnly around an open dropdown.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    #pragma warning disable CS0109

    
    public partial class DateTimeElement6 :
        global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogLayoutHandler, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IReadyState, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, global::PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Builds a four-corner outline from the element state, widens one copy by look.Version and
        /// narrows another by lineWidth, and draws the narrowed one when the widened area is dirty.
        /// It also handles the open-dropdown and default-focus cases on the way.
        /// </summary>
        public virtual global::System.Boolean ProcessText(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState elementState, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, global::System.Int16 lineWidth, global::System.Int16 index, global::System.Int64 flags, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The explicit cast throws InvalidCastException when GlobalContext is some other
            // IGlobalContext implementation; every method here that uses __CONTEXT depends on the
            // same cast.
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            // colors and look are replaced by the results of __getDeepCopy before anything else,
            // so the later DrawRegionEdges call receives these copies rather than the caller's
            // arguments.
            colors = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) colors.__getDeepCopy(GlobalContext));
            look = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) look.__getDeepCopy(GlobalContext));
            
            // RETVAL is never assigned after this line, so both return points of ProcessText give
            // false.
            global::System.Boolean RETVAL = (global::System.Boolean) false;
            // corners and frame are used as four-point outlines: slot 0 is top-left, 1 top-right,
            // 2 bottom-right and 3 bottom-left, as the assignments below set them up.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots frame = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            
            // Only the two stored corners come from TempStore. Slots 0 and 2 are then replaced
            // outright by the ResolveVisuHandle results, and slots 1 and 3 only get their X and Y
            // written.
            corners.Items[((System.Int32)(0))] = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) elementState.TempStore.TopLeft.__getDeepCopy(GlobalContext);
            corners.Items[((System.Int32)(2))] = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) elementState.TempStore.BottomRight.__getDeepCopy(GlobalContext);
            // Each stored corner is resolved before slots 1 and 3 are derived, so the derived
            // corners take their coordinates from the resolved points rather than the raw
            // TempStore values.
            corners.Items[((System.Int32)(0))] = Data.GlobalData.ChartMath.ResolveVisuHandle(
                                             point:corners.Items[((System.Int32)(0))],
                                             GlobalContext:GlobalContext);
            corners.Items[((System.Int32)(2))] = Data.GlobalData.ChartMath.ResolveVisuHandle(
                                              point:corners.Items[((System.Int32)(2))],
                                              GlobalContext:GlobalContext);
            // Derives the other two corners from TopLeft and BottomRight. Slot 1 is top-right and
            // slot 3 is bottom-left.
            corners.Items[((System.Int32)(1))].X = corners.Items[((System.Int32)(2))].X;
            corners.Items[((System.Int32)(1))].Y = corners.Items[((System.Int32)(0))].Y;
            // For resolved corners (10,20) and (110,60), slot 1 becomes (110,20) and slot 3
            // becomes (10,60).
            corners.Items[((System.Int32)(3))].X = corners.Items[((System.Int32)(0))].X;
            corners.Items[((System.Int32)(3))].Y = corners.Items[((System.Int32)(2))].Y;
            // frame takes a deep copy, so that Bt can change corners without affecting the
            // rectangle passed to Bi.
            frame = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) corners.__getDeepCopy(GlobalContext);
            // From here the two outlines diverge. corners is widened by look.Version and is
            // afterwards only used as the area passed to IsRegionDirty. frame is shrunk by
            // lineWidth on all four sides and is the outline that gets drawn.
            __CONTEXT.Visuelembase.InflateRegion(
                region:corners,
                width:look.Version,
                GlobalContext:GlobalContext);
            __CONTEXT.Visuelembase.DeflateRegion(
                region:frame,
                top:lineWidth,
                left:lineWidth,
                bottom:lineWidth,
                right:lineWidth,
                GlobalContext:GlobalContext);
            // When the arrow is shown and the dropdown is open, the element is marked read-only.
            // It returns before the cell texts are drawn.
            if ((this.Style.Dropdown.IsVisible
                 & this.IsDropdownOpen(GlobalContext:GlobalContext)))
            {
                // Both operands of & are evaluated, so IsDropdownOpen runs even when the arrow is
                // hidden. IsReadOnly set here stays true until IsMaskSet runs while the dropdown
                // is still open.
                this.IsReadOnly = (global::System.Boolean) true;
                // This early return also skips the default focus step and the dirty-region frame
                // drawing that follow.
                return RETVAL;
                
            }
            // At this level, with no secondary slot, focus defaults to the first item when the
            // element has none, but only for index 0.
            if ((elementState.SecondarySlots[((System.Int32)(elementState.Level))] == 0))
            {
                // Setting SelectedItem to 0 matters to ApplyKeyAction, which treats -1 as no focus
                // and returns false without editing. After this default, the first item can be
                // edited.
                if (((index == 0)
                     & (this.State.SelectedItem == ((System.Int32)(-1)))))
                {
                    this.State.SelectedItem = ((System.Int32)(0));
                }
                
            }
            // The dirty test takes the widened corners outline together with this.Data. The
            // narrowed frame is drawn only when that test reports true.
            if ((__CONTEXT.Visuelembase.IsRegionDirty(
                    gda:this.Data,
                    ijv:corners,
                    GlobalContext:GlobalContext)
                 != false))
            {
                // The edges are drawn with line width 0 and clipping on, into
                // this.Data.PaintBuffer, using the copied look and colors.
                Data.GlobalData.ChartMath.DrawRegionEdges(
                    region:frame,
                    lineWidth:((System.Int16)(0)),
                    look:look,
                    colors:colors,
                    clip:((System.Boolean)(true)),
                    clientData:this.Data,
                    target:this.Data.PaintBuffer,
                    GlobalContext:GlobalContext);
                
            }
            // The same false is returned whether or not the frame was drawn, so callers cannot
            // tell from the result which path ran.
            return RETVAL;
        }
        
        /// <summary>
        /// Sets this.Geometry from the dropdown arrow area through ShapeToRectangle and keeps a
        /// copy of that area in Bounds2. When the arrow is hidden, the newly constructed ShapePoint
        /// is passed on without any of the assignments below.
        /// </summary>
        public virtual void ComputeBounds(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint arrowArea = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            
            // When the arrow is shown, the arrow area is a square as wide as the element's height,
            // aligned to the right edge. For X=100, width=80 and height=20, it gets
            // X=100+80-20=160 with a size of 21.
            if ((this.Style.Dropdown.IsVisible))
            {
                arrowArea.Y = this.Position.Y;
                arrowArea.Extra2 = this.Position.Extra2;
                // Extra1 temporarily holds the plain height so the X computation on the next line
                // subtracts it. Only afterwards are both sizes raised by one, which is why the
                // example's offset uses 20 but its size is 21.
                arrowArea.Extra1 = arrowArea.Extra2;
                // The sum is computed in int and cast to Int16. In C#'s default unchecked context,
                // a result outside Int16 range wraps rather than throwing.
                arrowArea.X = ((System.Int16) ((int) this.Position.X + (int) this.Position.Extra1 - (int) arrowArea.Extra1));
                arrowArea.Extra2 = ((System.Int16) ((int) this.Position.Extra2 + 1));
                arrowArea.Extra1 = arrowArea.Extra2;
            }
            __CONTEXT.Visuelembase.ShapeToRectangle(
                shape:arrowArea,
                region:this.Geometry,
                GlobalContext:GlobalContext);
            // Bounds2 receives the __getDeepCopy of the shape rather than the local object itself.
            this.Bounds2 = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) arrowArea.__getDeepCopy(GlobalContext);
        }
        
        /// <summary>
        /// Always returns 0: scale is initialised to 0, set to 0 again and copied into RETVAL, and
        /// no input is read.
        /// </summary>
        public virtual global::System.Int16 GetDefaultScale(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::System.Int16 RETVAL = (global::System.Int16) 0;
            
            global::System.Int16 scale = (global::System.Int16) 0;
            
            scale = ((System.Int16)(0));
            RETVAL = scale;
            return RETVAL;
        }
        
        /// <summary>
        /// Always returns false. It exits at once when IsPaintInitMeasureString reports true for
        /// mask. Otherwise, and only while the dropdown is open, it writes the current command
        /// Phase into Data.Info.Revision, paints the host footer with the same mask and clears
        /// IsReadOnly.
        /// </summary>
        public virtual global::System.Boolean IsMaskSet(global::System.Int64 mask, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Boolean RETVAL = (global::System.Boolean) false;
            
            if ((__CONTEXT.Visuelembase.IsPaintInitMeasureString(
                    vnx:mask,
                    GlobalContext:GlobalContext)
                 != false))
            {
                return RETVAL;
                
            }
            // Painting with the dropdown open clears the read-only mark that ProcessText set.
            if ((this.IsDropdownOpen(GlobalContext:GlobalContext)))
            {
                // Revision is written before Footer.Paint is called, so the footer paint runs
                // after the stored phase has been updated.
                this.Data.Info.Revision = __CONTEXT.Visuelembase.Commands.Phase;
                this.Host.Footer.Paint(
                    nb:mask,
                    GlobalContext:GlobalContext);
                if ((this.IsReadOnly))
                {
                    this.IsReadOnly = (global::System.Boolean) false;
                }
                
            }
            return RETVAL;
            
        }
        
        /// <summary>
        /// Moves State.TimerState onto the requested weekday by adding the signed gap between
        /// target and current weekday to Day. For a current weekday in 1..7, the move stays within
        /// six days of the current date. When the result leaves the month, it rolls Month, and from
        /// January or December also Year, and recomputes Day from the length of the month involved.
        /// </summary>
        public virtual global::System.Boolean ShiftDay(global::System.Int32 dayOfWeek, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Boolean RETVAL = (global::System.Boolean) false;
            
            global::System.Int32 currentDayOfWeek = (global::System.Int32) 0;
            global::System.Int16 daysInMonth = (global::System.Int16) 0;
            global::System.Int16 difference = (global::System.Int16) 0;
            global::System.Int16 distance = (global::System.Int16) 0;
            
            // Styles 19 and 7, together with their matching Dri values, reject weekday shifting.
            // The method returns false and changes nothing.
            if (((this.State.Style == 19)
                 | (this.State.Style == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFive)
                 | (this.State.Style == 7)
                 | (this.State.Style == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)))
            {
                RETVAL = (global::System.Boolean) false;
                return RETVAL;
                
            }
            // Only weekday values 1..7 are accepted. Any other value, such as 0 after DayOfWeek -
            // 1 from a Monday-based 1, leaves the date untouched and returns false.
            if ((((global::System.Int32) dayOfWeek > 0)
                 & ((global::System.Int32) dayOfWeek <= 7)))
            {
                // difference is the signed weekday step, and distance is its magnitude. Both are
                // used when the shift crosses a month boundary.
                currentDayOfWeek = this.State.TimerState.DayOfWeek & 65535;
                // Example: Day 10 on weekday 3 with target 1 gives difference -2 and distance 2.
                // Since 10 - 2 = 8 stays inside the month, the last branch sets Day to 8.
                // UINT_TO_INT is applied to both weekdays so the subtraction is signed.
                difference = ((System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(dayOfWeek) - global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(currentDayOfWeek))));
                distance = global::System.Math.Abs(difference);
                // daysInMonth at this point is the current month's length and only decides whether
                // a forward shift overflows. Every rollover branch loads it again for the month it
                // needs.
                daysInMonth = this.GetDaysInMonth(
                    year:this.State.TimerState.Year,
                    month:(global::System.Int16) (this.State.TimerState.Month),
                    GlobalContext:GlobalContext);
                // A shift that moves before day 1 rolls into the previous month. In January it
                // rolls into December of the previous year, which is only allowed down to 1970.
                if (((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Day) + difference) < (global::System.Int32) 1))
                {
                    // Rolling back needs the length of the month being entered, because the new
                    // Day counts back from that month's end.
                    if (((global::System.Int32) this.State.TimerState.Month == 1))
                    {
                        // The step into the previous year is refused below 1970. In that case the
                        // date stays unchanged and false is returned.
                        if ((((global::System.Int32) this.State.TimerState.Year - 1) >= (global::System.Int32) 1970))
                        {
                            this.State.TimerState.Year = (global::System.Int16) ((global::System.Int32) this.State.TimerState.Year - 1 & 65535);
                            this.State.TimerState.Month = (global::System.Int16) (12 & 65535);
                            daysInMonth = this.GetDaysInMonth(
                                year:(global::System.Int32) ((global::System.Int32) this.State.TimerState.Year + 1),
                                month:(global::System.Int16) 1,
                                GlobalContext:GlobalContext);
                            // daysInMonth here comes from GetDaysInMonth for January of the year
                            // just left. The new Day is daysInMonth - distance + Day. With a
                            // 31-day result, 2 January stepped back by 4 days gives 31 - 4 + 2 =
                            // 29 December.
                            this.State.TimerState.Day = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)(daysInMonth - distance + global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Day))) & 65535;
                        } else {
                            return RETVAL;
                            
                        }
                    } else {
                        // Example: 2 March with difference -4 sets Month to 2. If GetDaysInMonth
                        // returns 28 for it, Day becomes 28 - 4 + 2 = 26.
                        this.State.TimerState.Month = (global::System.Int16) ((global::System.Int32) this.State.TimerState.Month - 1 & 65535);
                        daysInMonth = this.GetDaysInMonth(
                            year:(global::System.Int32) this.State.TimerState.Year,
                            month:this.State.TimerState.Month,
                            GlobalContext:GlobalContext);
                        this.State.TimerState.Day = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)(daysInMonth - distance + global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Day))) & 65535;
                    }
                    
                }
                else {
                    // A shift past the last day of the month rolls into the next month. From
                    // December, the year may only advance while Year + 1 stays below CurrentValue.
                    if (((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Day) + difference) > (global::System.Int32) daysInMonth))
                    {
                        if (((global::System.Int32) this.State.TimerState.Month == 12))
                        {
                            // CurrentValue works as an exclusive bound on the new year. With
                            // CurrentValue 2100, December 2098 may roll into 2099, but December
                            // 2099 returns false with nothing changed.
                            if ((((global::System.Int32) this.State.TimerState.Year + 1) < this.CurrentValue))
                            {
                                this.State.TimerState.Year = (global::System.Int16) ((global::System.Int32) this.State.TimerState.Year + 1 & 65535);
                                this.State.TimerState.Month = (global::System.Int16) (1 & 65535);
                                daysInMonth = this.GetDaysInMonth(
                                    year:(global::System.Int32) ((global::System.Int32) this.State.TimerState.Year - 1),
                                    month:12,
                                    GlobalContext:GlobalContext);
                                // Day is rebuilt from the target weekday and the length of the
                                // month just left. Example: 30 December on weekday 5 with target 7
                                // gives difference 2, and 32 > 31, so Day = 7 - (31 + 5 - 30) = 1.
                                // The result is masked to 16 bits.
                                this.State.TimerState.Day = dayOfWeek - (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(daysInMonth) + currentDayOfWeek - this.State.TimerState.Day) & 65535;
                            } else {
                                return RETVAL;
                                
                            }
                        } else {
                            // Month advances first, and GetDaysInMonth is then asked for Month -
                            // 1, the month just left.
                            this.State.TimerState.Month = (global::System.Int16) ((global::System.Int32) this.State.TimerState.Month + 1 & 65535);
                            daysInMonth = this.GetDaysInMonth(
                                year:(global::System.Int32) this.State.TimerState.Year,
                                month:(global::System.Int16) ((global::System.Int32) this.State.TimerState.Month - 1),
                                GlobalContext:GlobalContext);
                            // Example: 29 April on weekday 3 with target 6 gives 29 + 3 = 32 > 30.
                            // With April at 30 days, Day = 6 - (30 + 3 - 29) = 2, so the result is
                            // 2 May.
                            this.State.TimerState.Day = dayOfWeek - (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(daysInMonth) + currentDayOfWeek - this.State.TimerState.Day) & 65535;
                        }
                        
                    } else {
                        // This is the in-month case where 1 <= Day + difference <= daysInMonth, so
                        // Month and Year are left as they were.
                        this.State.TimerState.Day = (global::System.UInt16) ((global::System.Int32) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Day) + difference)) & 65535);
                    }
                    
                }
                // DayOfWeek is only updated after the day has been moved, so that each branch
                // above still reads the old weekday.
                this.State.TimerState.DayOfWeek = dayOfWeek & 65535;
                // RETVAL becomes true only on paths that reach this line. DayOfYear is not updated
                // here, and ApplyKeyAction's weekday branch does not set dateChanged, so on that
                // path DayOfYear keeps its previous value.
                RETVAL = (global::System.Boolean) true;
            }
            return RETVAL;
            
        }
        
        /// <summary>
        /// Draws the element background, but only when Style.Value.IsActive is set, which
        /// LoadParameters takes from the ElementRect ShowBackground setting. The area comes from a
        /// copy of this.Bounds and is drawn either through Render or through the context's
        /// DrawWithDefaultColorsSimple.
        /// </summary>
        public virtual void OpenEditor(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            global::System.Int16 variant = (global::System.Int16) 0;
            global::System.Boolean pressed = (global::System.Boolean) false;
            
            if ((this.Style.Value.IsActive))
            {
                area = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext);
                // Modes 9 and 10 draw the pressed variant.
                if (((this.Mode == 10)
                     | (this.Mode == 9)))
                {
                    // In modes 9 and 10, variant 1 picks the Render layer, and pressed is passed
                    // as the drawer's rounded argument. The drawer's own pressed argument is
                    // always false.
                    pressed = (global::System.Boolean) true;
                    variant = ((System.Int16)(1));
                } else {
                    variant = ((System.Int16)(0));
                }
                // IsPinnedVisible chooses the drawing path. Only Render uses variant, and only the
                // default drawer uses pressed, this.Data and this.Parameters.
                if ((this.IsPinnedVisible(GlobalContext:GlobalContext)))
                {
                    this.Render(
                        slots:area,
                        layer:variant,
                        GlobalContext:GlobalContext);
                } else {
                    __CONTEXT.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(
                        region:area,
                        pressed:false,
                        vertical:true,
                        rounded:pressed,
                        forceDraw:true,
                        client:this.Data,
                        colorSet:this.Parameters,
                        useDefaultColors:false,
                        GlobalContext:GlobalContext);
                }
                
            }
        }
        
        /// <summary>
        /// Steps the field under the focused cell back by one and redisplays the state. The focused
        /// segment's code picks the field, and the style code can veto an edit by returning true
        /// with nothing changed, which also skips the clamp and the refresh. Every other path falls
        /// through to the clamp, the optional FillDateTimeStruct pass and the two refresh calls,
        /// and then returns true. False comes only from the no-focus and no-segment exits, and
        /// segment codes with no branch still reach the refresh.
        /// </summary>
        public virtual global::System.Boolean ApplyKeyAction(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Boolean RETVAL = (global::System.Boolean) false;
            // limitDay starts true, so the day clamp after the edit runs for every style except
            // the two that switch it off further down.
            global::System.Boolean limitDay = (global::System.Boolean) true;
            global::System.Boolean dateChanged = (global::System.Boolean) false;
            // date is only filled and used when dateChanged is set by a day, month or year edit.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues date = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            global::System.Int16 segment = (global::System.Int16) 0;
            global::System.Int16 style = (global::System.Int16) 0;
            
            RETVAL = (global::System.Boolean) false;
            // A SelectedItem of -1 is the no-focus marker. Nothing is edited and false is
            // returned.
            if (((global::System.Int32)(this.State.SelectedItem) == -1)) // Control has no focus.
            {
                return RETVAL;
                
            }
            // CountSelectedSegments turns the focused item index into an index into
            // DataSource.Segments, and every branch below reads that segment's code.
            segment = this.CountSelectedSegments(
                segment:this.State.SelectedItem,
                GlobalContext:GlobalContext);
            // A segment index of -1 means the selected item maps to no cell. The method returns
            // false before Segments is indexed with it.
            if (((global::System.Int32) segment == -1))
            {
                return RETVAL;
                
            }
            // style is read once here. ShiftDay makes its own check against State.Style for the
            // weekday branch.
            style = (global::System.Int16) this.State.Style;
            // Codes 43 and 44 edit Day, and how they do it depends on the style.
            if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 44)
                 || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 43)))
            {
                if ((((global::System.Int32)(style) == 19)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFive)))
                {
                    // Returning here leaves Day untouched and skips the clamp and both refresh
                    // calls, while the key still counts as handled.
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                if ((((global::System.Int32)(style) == 7)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)))
                {
                    // For style 7 or ScalarCodeThirtyTwo, the day counts down without wrapping and
                    // stops at 0. dateChanged stays false, so FillDateTimeStruct does not run.
                    // limitDay is also switched off for these styles, so the value stays exactly
                    // as decremented.
                    if (((global::System.Int32) this.State.TimerState.Day > 0))
                    {
                        this.State.TimerState.Day = (global::System.UInt16) ((global::System.UInt16) this.State.TimerState.Day - 1 & 65535);
                    }
                    
                } else {
                    // Steps the day back by one with wrap-around: ((day + daysInMonth - 2) mod
                    // daysInMonth) + 1. For a 31-day month, day 1 gives (1+31-2)%31+1 = 31, and
                    // day 5 gives (5+29)%31+1 = 4.
                    this.State.TimerState.Day = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Day) + (global::System.Int32)(this.GetDaysInMonth(
                        month:this.State.TimerState.Month,
                        year:this.State.TimerState.Year,
                        GlobalContext:GlobalContext)) - 2) % (global::System.Int32)(this.GetDaysInMonth(
                        month:this.State.TimerState.Month,
                        year:this.State.TimerState.Year,
                        GlobalContext:GlobalContext)) + 1)) & 65535);
                    dateChanged = (global::System.Boolean) true;
                }
                
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 42)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 41)))
            {
                // Codes 41 and 42 ask ShiftDay for the previous weekday. From weekday 1 the target
                // is 0, which ShiftDay refuses, so this step never wraps from the first weekday to
                // the last. ShiftDay's result is later overwritten by true, so a refused shift
                // still refreshes the display and reports the key as handled.
                RETVAL = this.ShiftDay(
                    dayOfWeek:this.State.TimerState.DayOfWeek - 1,
                    GlobalContext:GlobalContext);
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 40)))
            {
                // Code 40 passes the weekday minus one to TrySetTime for the focused item, with an
                // empty text. On success, the flow continues to the clamp and the display refresh.
                RETVAL = this.TrySetTime(
                    itemIndex:this.State.SelectedItem,
                    value:(global::System.Int16) ((global::System.Int32)(this.State.TimerState.DayOfWeek) - 1),
                    text:new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""),
                    GlobalContext:GlobalContext);
                // When TrySetTime fails, the key is still reported as handled by returning true.
                // This exits before the display refresh below runs.
                if ((!(RETVAL)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 45)))
            {
                // Code 45 does the same with DayOfYear minus one, and a failed TrySetTime again
                // returns true before the refresh.
                RETVAL = this.TrySetTime(
                    itemIndex:this.State.SelectedItem,
                    value:(global::System.Int16) ((global::System.Int32)(this.State.TimerState.DayOfYear) - 1),
                    text:new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""),
                    GlobalContext:GlobalContext);
                if ((!(RETVAL)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 49)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 48)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 47)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 46)))
            {
                // Codes 46 to 49 edit Month. They are locked for the same four styles that
                // ShiftDay refuses.
                if ((((global::System.Int32)(style) == 19)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFive)
                     | ((global::System.Int32)(style) == 7)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // Steps the month back by one with wrap-around: ((month + 10) mod 12) + 1. Month 1
                // gives 11%12+1 = 12, and month 5 gives 15%12+1 = 4.
                this.State.TimerState.Month = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Month) + 10) % 12 + 1)) & 65535);
                // A month step can leave Day beyond the new month's end, for example 31 March
                // stepped back to February. The clamp below pulls Day to the month length before
                // FillDateTimeStruct runs.
                dateChanged = (global::System.Boolean) true;
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 52)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 51)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 50)))
            {
                if ((((global::System.Int32)(style) == 19)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFive)
                     | ((global::System.Int32)(style) == 7)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // The year is floored at 1970 rather than wrapped. Stepping back from 1970 stays
                // at 1970.
                this.State.TimerState.Year = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Year) - 1)) & 65535);
                if ((global::System.Int32)(this.State.TimerState.Year) < 1970)
                {
                    this.State.TimerState.Year = (global::System.UInt16) (1970 & 65535);
                }
                // A year step can also shorten February: if GetDaysInMonth gives 28 days for the
                // new year, 29 February is pulled back to 28 by the clamp below.
                dateChanged = (global::System.Boolean) true;
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 61)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 60)))
            {
                // Codes 60 and 61 edit Hour in plain 24-hour steps. They are locked for style 18
                // or ScalarCodeThirtyThree, the same lock used by every other time cell except the
                // sub-second one.
                if ((((global::System.Int32)(style) == 18)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyThree)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // Steps the hour back by one in 24-hour form: (hour + 23) mod 24. Hour 0 gives 23,
                // and hour 7 gives 6.
                this.State.TimerState.Hour = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Hour) + 23) % 24)) & 65535);
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 63)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 62)))
            {
                if ((((global::System.Int32)(style) == 18)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyThree)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // In this branch, stepping back from 12 jumps to 23, and stepping back from 0
                // jumps to 11. The hour therefore stays within the same half of the day instead of
                // crossing between the 0..11 and 12..23 ranges.
                if ((global::System.Int32)(this.State.TimerState.Hour) == 12)
                {
                    this.State.TimerState.Hour = (global::System.UInt16) (23 & 65535);
                } else {
                    if ((global::System.Int32)(this.State.TimerState.Hour) == 0)
                    {
                        this.State.TimerState.Hour = (global::System.UInt16) (11 & 65535);
                    } else {
                        // Every other hour takes the plain (hour + 23) mod 24 step, so 13 gives 12
                        // and 5 gives 4.
                        this.State.TimerState.Hour = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Hour) + 23) % 24)) & 65535);
                    }
                    
                }
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 68)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 67)))
            {
                if ((((global::System.Int32)(style) == 18)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyThree)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // Steps the minute back by one with wrap-around in 0..59. Minute 0 gives 59.
                this.State.TimerState.Minute = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Minute) + 59) % 60)) & 65535);
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 70)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 69)))
            {
                if ((((global::System.Int32)(style) == 18)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyThree)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // Seconds wrap like minutes: 0 gives 59, and 30 gives 29.
                this.State.TimerState.Second = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Second) + 59) % 60)) & 65535);
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 64)))
            {
                // Unlike the other time cells, the sub-second cell is locked for style 18 or the
                // literal style 20.
                if ((((global::System.Int32)(style) == 18)
                     | ((global::System.Int32)(style) == 20)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // Steps the sub-second value back by one with wrap-around in 0..999. A value of 0
                // gives 999.
                this.State.TimerState.Milliseconds = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Milliseconds) + 999) % 1000)) & 65535);
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 65)))
            {
                // Codes 65 and 66 work the other way round. They are editable only for
                // ScalarCodeThirtyTwo, ScalarCodeThirtyFour and ScalarCodeThirtyFive, and any
                // other style returns true with nothing changed.
                if (((!(((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)))
                     & (!(((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFour)))
                     & (!(((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFive)))))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // State.Year is stepped within 0..999 here, not as a calendar year. The 1970 floor
                // used by the calendar year branch does not apply.
                this.State.Year = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.Year) + 999) % 1000)) & 65535);
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 66)))
            {
                if (((!(((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)))
                     & (!(((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFour)))
                     & (!(((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFive)))))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // State.Month wraps within 0..999 just as State.Year does, so 0 gives 999. Neither
                // is part of TimerState: both go to RefreshCellTexts, and to UpdateDisplay as
                // extra1 and extra2.
                this.State.Month = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.Month) + 999) % 1000)) & 65535);
            } else if ((((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 71)
                        || ((global::System.Int32) this.DataSource.Segments[((System.Int32)(segment))].code == 72)))
            {
                if ((((global::System.Int32)(style) == 18)
                     | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyThree)))
                {
                    RETVAL = (global::System.Boolean) true;
                    return RETVAL;
                    
                }
                // Adding 12 mod 24 swaps between the two halves of the day and keeps the position
                // within the half. Hour 3 gives 15, and hour 15 gives 3.
                this.State.TimerState.Hour = (global::System.UInt16) ((global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16)((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Hour) + 12) % 24)) & 65535);
            } else {
            }
            
            // ---------- Limit values if neccesary ----------
            if ((((global::System.Int32)(style) == 7)
                 | ((global::System.Int32)(style) == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)))
            {
                limitDay = (global::System.Boolean) false; // Keep settings when type is TIME, because values are unlimited.
            }
            // The clamp runs after every edit that reaches this point, time-only ones included.
            // The GetDaysInMonth result is converted to unsigned and compared with Day widened to
            // UInt32. Day 31 in a 30-day month becomes 30, while Day 0 is left alone.
            if ((limitDay))
            {
                if ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.GetDaysInMonth(
                         year:(global::System.Int32)(this.State.TimerState.Year),
                         month:(global::System.Int16)(this.State.TimerState.Month),
                         GlobalContext:GlobalContext)) < (global::System.UInt32) this.State.TimerState.Day))
                {
                    this.State.TimerState.Day = (global::System.UInt16) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.GetDaysInMonth(
                            year:(global::System.Int32)(this.State.TimerState.Year),
                            month:(global::System.Int16)(this.State.TimerState.Month),
                            GlobalContext:GlobalContext)) & 65535;
                }
                
            }
            // Only date edits are passed through FillDateTimeStruct, so that day of week and day
            // of year are recomputed from day, month and year. Time-only edits leave those fields
            // as they were.
            if ((dateChanged))
            {
                // Only Day, Month and Year go in, but all five fields are copied back afterwards.
                // Whatever FillDateTimeStruct leaves in Day, Month and Year therefore replaces the
                // edited values too. Hour, minute and second are never passed to it.
                date.Day = (global::System.UInt16) this.State.TimerState.Day & 65535;
                date.Month = (global::System.UInt16) this.State.TimerState.Month & 65535;
                date.Year = (global::System.UInt16) this.State.TimerState.Year & 65535;
                this.FillDateTimeStruct(
                    values:date,
                    GlobalContext:GlobalContext);
                this.State.TimerState.Day = (global::System.UInt16) date.Day & 65535;
                this.State.TimerState.DayOfWeek = (global::System.UInt16) date.DayOfWeek & 65535;
                this.State.TimerState.DayOfYear = (global::System.UInt16) date.DayOfYear & 65535;
                this.State.TimerState.Month = (global::System.UInt16) date.Month & 65535;
                this.State.TimerState.Year = (global::System.UInt16) date.Year & 65535;
            }
            // ---------- Set visualization of general settings ----------
            this.RefreshCellTexts(
                dateTime:this.State.TimerState,
                year:this.State.Year,
                month:this.State.Month,
                GlobalContext:GlobalContext);
            // ---------- Set visualization of settings specified ----------
            this.UpdateDisplay(
                dateTime:this.State.TimerState,
                extra1:this.State.Year,
                extra2:this.State.Month,
                GlobalContext:GlobalContext);
            // This overwrites any TrySetTime or ShiftDay result, so every path that reaches the
            // refresh reports true.
            RETVAL = (global::System.Boolean) true;
            return RETVAL;
            
        }
        
        /// <summary>
        /// Stores visualisation in this.Visualisation and calls AttachVisualisation with it. ret is
        /// never changed, so the method returns false every time.
        /// </summary>
        public override global::System.Boolean Initialize(global::PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::System.Boolean ret = (global::System.Boolean) false;
            this.Visualisation = (global::PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC) visualisation;
            this.AttachVisualisation(
                visualisation:visualisation,
                GlobalContext:GlobalContext);
            return ret;
            
        }
        
        /// <summary>
        /// Builds a checksum from 0 by feeding VisuFctAddChecksum three values in order: the
        /// constant 1, the footer's GetUpdateCounter result, and the dropdown open state converted
        /// by BOOL_TO_UDINT.
        /// </summary>
        public virtual global::System.Int64 ComputeChecksum2(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Int64 RETVAL = (global::System.Int64) 0;
            
            // Each step is masked to 32 bits so that the checksum stays in UDINT range. It changes
            // when the footer update counter or the dropdown state changes.
            RETVAL = (global::System.Int64) (__CONTEXT.Visuelembase.VisuFctAddChecksum(
                    checksum:RETVAL,
                    value:(global::System.Int64) 1,
                    GlobalContext:GlobalContext)
                 & (global::System.Int64) 4294967295L);
            RETVAL = (global::System.Int64) (__CONTEXT.Visuelembase.VisuFctAddChecksum(
                    checksum:RETVAL,
                    value:this.Host.Footer.GetUpdateCounter(
                        GlobalContext:GlobalContext),
                    GlobalContext:GlobalContext)
                 & (global::System.Int64) 4294967295L);
            RETVAL = (global::System.Int64) (__CONTEXT.Visuelembase.VisuFctAddChecksum(
                    checksum:RETVAL,
                    value:(global::System.Int64) global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(this.IsDropdownOpen(
                        GlobalContext:GlobalContext)),
                    GlobalContext:GlobalContext)
                 & (global::System.Int64) 4294967295L);
            return RETVAL;
        }
        
        /// <summary>
        /// Unlocks input only when this element is the recorded focus holder. Unlike SetActive2
        /// with false, it leaves DateTimeReference1 and Animation.Element as they are, so
        /// IsActiveOwner still reports true afterwards.
        /// </summary>
        public virtual void ReleaseFocus(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if ((this.IsActiveOwner(GlobalContext:GlobalContext)))
            {
                this.Data.InputData.Animation.IsLocked = (global::System.Boolean) false;
            }
        }
        
        /// <summary>
        /// Returns a ShapePoint whose Extra1 and Extra2 carry a size, with X and Y left as
        /// constructed. Phase 0 computes a square edge from the element's width, and every other
        /// phase returns the frame's stored maximum size.
        /// </summary>
        public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint CreateRect(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint size = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            System.Int16 edge = (global::System.Int16) 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            System.Int16 width = (global::System.Int16) 0;
            // minimumEdge is the lower bound applied by Math.Max below.
            System.Int16 minimumEdge = (global::System.Int16) (global::System.Int32) 200;
            
            // Only the first init phase sets Frame.Scale and derives a size. Later phases reuse
            // the stored MaxWidth and MaxHeight.
            if ((((global::System.Int32) this.InitPhase == 0)))
            {
                // Frame.Scale is only written in phase 0. This method never writes MaxWidth or
                // MaxHeight, so they need to hold a size already when a later phase calls it.
                this.Frame.Scale = 2;
                __CONTEXT.Visuelembase.ShapeToRect(
                    anl:this.Position,
                    xy:rect,
                    GlobalContext:GlobalContext);
                // The width is the horizontal distance across the rectangle that ShapeToRect built
                // from this.Position. The height is not used, so the result stays square.
                width = (global::System.Int16) (global::System.Int32) (rect.BottomRight.X - rect.TopLeft.X);
                // The edge is 75% of the element width, but never less than 200. A width of 400
                // gives 300, and a width of 100 gives 200.
                edge = System.Math.Max(minimumEdge, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((global::System.Single) ((float)((global::System.Int16) width * 0.75f))));
                size.Extra1 = (global::System.Int16) edge;
                size.Extra2 = (global::System.Int16) edge;
            }
            else {
                size.Extra1 = (global::System.Int16) this.Frame.MaxWidth;
                size.Extra2 = (global::System.Int16) this.Frame.MaxHeight;
            }
            return size;
        }
        
        /// <summary>
        /// Reads the animator's value through GetAsLWord and passes it to ScaleByUnit with
        /// State.Style as the unit. For the four listed codes, a raw 5 becomes 5,000,000,000; for
        /// any other style, the value is returned as read.
        /// </summary>
        public virtual global::System.Int64 GetScaledValue(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::System.Int64 RETVAL = (global::System.Int64) 0;
            
            global::System.Int64 rawValue = (global::System.Int64) 0;
            
            rawValue = (global::System.Int64) (this.Animator.GetAsLWord(
                    GlobalContext:GlobalContext));
            RETVAL = (global::System.Int64) (this.ScaleByUnit(
                    value:rawValue,
                    unit:this.State.Style,
                    GlobalContext:GlobalContext));
            return RETVAL;
        }
        
        /// <summary>
        /// Forwards a copy of dateTime, with extra1, extra2, this.Data and typeId 0, to
        /// Animator.Execute, but only when IsEditable reports true; otherwise the call does
        /// nothing. ApplyKeyAction calls it with State.TimerState, State.Year and State.Month.
        /// </summary>
        public virtual void UpdateDisplay(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, global::System.Int32 extra1, global::System.Int32 extra2, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateCopy = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            
            dateCopy = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues) dateTime.__getDeepCopy(GlobalContext);
            // The animator only runs for editable elements, and it marks the state read-only
            // before copying the arrays.
            if ((this.IsEditable(GlobalContext:GlobalContext)))
            {
                // IsActive returns this flag, so after one call on an editable element IsActive
                // reports true. None of these methods sets it back to false.
                this.State.IsReadOnly = (global::System.Boolean) true;
                this.CopyStateArrays(GlobalContext:GlobalContext);
                this.Animator.Execute(
                    timeValues:dateCopy,
                    microsecond:extra1,
                    nanosecond:extra2,
                    clientData:this.Data,
                    typeId:0,
                    GlobalContext:GlobalContext);
            }
        }
        
        /// <summary>
        /// Loads the element's look flags, cell rectangle kinds and frame widths. Each flag is the
        /// result of a zcq call given ElementId, a key string, the value 1 and a matching
        /// HoverStyle field, and the rectangle kinds come from zcx calls of the same shape.
        /// Style.Dropdown.IsVisible feeds ProcessText and ComputeBounds, and Style.Value.IsActive
        /// feeds OpenEditor.
        /// </summary>
        public virtual void LoadParameters(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Int64 wrapperValue = (global::System.Int64) 0;
            
            this.Style.Dropdown.IsVisible = (global::System.Boolean) __CONTEXT.Visuelemsdatetime.zcq(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(38, "Element-DateTimePicker-Arrow-ShowArrow"),
                ki:(global::System.Int64) 1,
                ns:(global::System.Int16) this.HoverStyle.Dropdown.Level,
                GlobalContext:GlobalContext);
            this.Style.Value.IsActive = (global::System.Boolean) __CONTEXT.Visuelemsdatetime.zcq(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "Element-DateTimePicker-ElementRect-ShowBackground"),
                ki:(global::System.Int64) 1,
                ns:(global::System.Int16) this.HoverStyle.Value.Mode,
                GlobalContext:GlobalContext);
            this.Style.Primary.IsActive = (global::System.Boolean) __CONTEXT.Visuelemsdatetime.zcq(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(42, "Element-DateTimePicker-Cell-ShowBackground"),
                ki:(global::System.Int64) 1,
                ns:(global::System.Int16) this.HoverStyle.Primary.Mode,
                GlobalContext:GlobalContext);
            this.Style.Primary.IsLocked = (global::System.Boolean) __CONTEXT.Visuelemsdatetime.zcq(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(37, "Element-DateTimePicker-Cell-ShowFrame"),
                ki:(global::System.Int64) 1,
                ns:(global::System.Int16) this.HoverStyle.Primary.Step,
                GlobalContext:GlobalContext);
            this.Style.Secondary.IsActive = (global::System.Boolean) __CONTEXT.Visuelemsdatetime.zcq(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(50, "Element-DateTimePicker-SelectedCell-ShowBackground"),
                ki:(global::System.Int64) 1,
                ns:(global::System.Int16) this.HoverStyle.Secondary.Mode,
                GlobalContext:GlobalContext);
            this.Style.Secondary.IsLocked = (global::System.Boolean) __CONTEXT.Visuelemsdatetime.zcq(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(45, "Element-DateTimePicker-SelectedCell-ShowFrame"),
                ki:(global::System.Int64) 1,
                ns:(global::System.Int16) this.HoverStyle.Secondary.Step,
                GlobalContext:GlobalContext);
            // The length given to each __IecString matches its key text, 41 characters here.
            this.Style.Primary.Kind = (global::System.Int16) __CONTEXT.Visuelemsdatetime.zcx(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(41, "Element-DateTimePicker-Cell-RectangleType"),
                ns:this.HoverStyle.Primary.Flags,
                GlobalContext:GlobalContext);
            // The selected cell's rectangle type falls back to the unselected cell's hover value,
            // zei.ytl.
            this.Style.Secondary.Kind = (global::System.Int16) __CONTEXT.Visuelemsdatetime.zcx(
                asv:this.ElementId,
                dd:new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "Element-DateTimePicker-SelectedCell-RectangleType"),
                ns:this.HoverStyle.Primary.Flags,
                GlobalContext:GlobalContext);
            // Only element 0 reads the frame widths from the settings, with a default of 1. The
            // other elements copy them from HoverStyle.
            if ((this.ElementId == 0))
            {
                // The two GetUDINT calls share wrapperValue. It starts at 0, goes into the first
                // LongWrapper, is read back, and then seeds the second wrapper, so the second call
                // sees whatever the first left in it. Each result is converted with UDINT_TO_INT
                // before it is stored.
                global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper selectedWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                selectedWrapper.value = wrapperValue;
                global::System.Int64 selectedFrameWidth = __CONTEXT.Visuelembase.Commands.Style.GetUDINT("Element-DateTimePicker-SelectedCel-FrameWidth", 1L, selectedWrapper, GlobalContext);
                wrapperValue = selectedWrapper.value;
                this.Style.Secondary.Version = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(selectedFrameWidth);
                global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper cellWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                cellWrapper.value = wrapperValue;
                global::System.Int64 cellFrameWidth = __CONTEXT.Visuelembase.Commands.Style.GetUDINT("Element-DateTimePicker-Cel-FrameWidth", 1L, cellWrapper, GlobalContext);
                wrapperValue = cellWrapper.value;
                this.Style.Primary.Version = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(cellFrameWidth);
            }
            else {
                // Every element other than 0 takes both widths from HoverStyle as they stand,
                // without consulting the settings.
                this.Style.Secondary.Version = this.HoverStyle.Secondary.Version;
                this.Style.Primary.Version = this.HoverStyle.Primary.Version;
            }
        }
        
        /// <summary>
        /// Returns State.IsReadOnly, which UpdateDisplay sets for editable elements. It gives false
        /// when State is the context's Constants2.NullObject.
        /// </summary>
        public virtual global::System.Boolean IsActive(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Boolean RETVAL = (global::System.Boolean) false;
            
            // When State is the shared E.yd instance, the element is treated as inactive.
            if ((!((object) this.State == __CONTEXT.Visuelembase.Constants2.NullObject)))
            {
                RETVAL = (global::System.Boolean) this.State.IsReadOnly;
            }
            return RETVAL;
        }
        
        /// <summary>
        /// Builds a scheme whose primary and secondary colors are both the dropdown's EndTime when
        /// selected, and both its StartTime otherwise. Each is cut to the low 32 bits by the mask
        /// before the UInt32 cast.
        /// </summary>
        public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme BuildValueRange(global::System.Boolean selected, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme RETVAL = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            global::System.Int64 color = (global::System.Int64) 0;
            
            if ((selected))
            {
                color = (global::System.Int64) (this.Style.Dropdown.EndTime & 4294967295L);
                RETVAL.SecondaryColor = (global::System.UInt32) (color & 4294967295L);
                RETVAL.PrimaryColor = (global::System.UInt32) (this.Style.Dropdown.EndTime & 4294967295L);
            } else {
                color = (global::System.Int64) (this.Style.Dropdown.StartTime & 4294967295L);
                RETVAL.SecondaryColor = (global::System.UInt32) (color & 4294967295L);
                RETVAL.PrimaryColor = (global::System.UInt32) (this.Style.Dropdown.StartTime & 4294967295L);
            }
            // In mode 10 the primary color is derived from the base color through Fq with the
            // value 50. The secondary color keeps the base color.
            if (((global::System.Int32) this.Mode == 10))
            {
                RETVAL.PrimaryColor = (global::System.UInt32) __CONTEXT.Visuelembase.AdjustBrightness(
                    color:color,
                    factor:50,
                    GlobalContext:GlobalContext);
            }
            return RETVAL;
        }
        
        /// <summary>
        /// Takes or gives up the shared input focus. DateTimeReference1 lives in the context, so
        /// only one holder is recorded at a time, and activating this element overwrites any
        /// earlier holder.
        /// </summary>
        public virtual void SetActive2(global::System.Boolean active, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            
            // Returns early when Data is the shared E.yd instance. In that case focus is not
            // touched.
            if (((object) this.Data == __CONTEXT.Visuelembase.Constants2.NullObject))
            {
                return;
            }
            if ((active))
            {
                // Activating records Owner4 as the focus holder and locks input to this element.
                // IsActiveOwner compares against that holder.
                __CONTEXT.Visuelemsdatetime.DateTimeReference1 = (global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.Owner4);
                this.Data.InputData.Animation.IsLocked = (global::System.Boolean) true;
                this.Data.InputData.Animation.Element = (global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this;
            }
            else
            {
                // Only the current focus holder may release the lock. This keeps a stale
                // deactivation from clearing another element's focus.
                if ((this.IsActiveOwner(GlobalContext:GlobalContext)))
                {
                    // All three are cleared together, undoing the three writes made when the
                    // element was activated.
                    __CONTEXT.Visuelemsdatetime.DateTimeReference1 = null;
                    this.Data.InputData.Animation.Element = null;
                    this.Data.InputData.Animation.IsLocked = (global::System.Boolean) false;
                }
                
            }
        }
        
        /// <summary>
        /// Returns value unchanged unless unit matches one of the four named codes. Example: 3 with
        /// TimeScalarCode gives 3,000,000,000. The Int64 multiplication runs in the default
        /// unchecked context, so a value beyond about 9.22 billion wraps instead of throwing.
        /// </summary>
        public virtual global::System.Int64 ScaleByUnit(global::System.Int64 value, global::System.Int16 unit, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Int64 RETVAL = (global::System.Int64) 0;
            
            RETVAL = (global::System.Int64) value;
            if ((((global::System.Int32) unit == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
                 | ((global::System.Int32) unit == __CONTEXT.Visuelembase.VariableNames.ScalarCodeThirtyFive)
                 | ((global::System.Int32) unit == __CONTEXT.Visuelembase.VariableNames.TimeScalarCode)
                 | ((global::System.Int32) unit == __CONTEXT.Visuelembase.VariableNames.DateTimeScalarCode)))
            {
                // These styles get the raw value multiplied by 1e9. Other units pass through
                // unchanged.
                RETVAL *= (global::System.Int64) 1000000000L;
            }
            return RETVAL;
        }
        
        /// <summary>
        /// Compares DateTimeReference1 with Owner4 as plain object references, so no equality
        /// operator is involved. When both are null, it returns true.
        /// </summary>
        public virtual global::System.Boolean IsActiveOwner(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __CONTEXT = (__GlobalContext) GlobalContext;
            global::System.Boolean RETVAL = (global::System.Boolean) false;
            
            RETVAL = (global::System.Boolean) ((object) __CONTEXT.Visuelemsdatetime.DateTimeReference1 == (object) this.Owner4);
            return RETVAL;
        }
    }
}
