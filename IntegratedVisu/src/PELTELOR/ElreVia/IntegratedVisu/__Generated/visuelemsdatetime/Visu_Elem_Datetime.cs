/*
 * Rkf is a visual element that shows a date/time value as a row of parts, literal text and format
 * tokens, and keeps that value in step with a variable source held in hds. RefreshContent drives
 * the cycle. It learns the variable type into rkr, picks a default format into rkh when none is
 * set, then runs rrc, rpd and rqy in that order. rrc splits the format into the rkt parts and rqy
 * turns their weights into rectangles in rku. hvf draws the element, HandleInput routes events to
 * the part handlers, and both share state through bit flags in rag.rlc, which are always masked to
 * eight bits after each flip. Rkj only groups four sub-records, and its copy methods deep-copy
 * each one.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    
    public partial class Rkf : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        /// <summary>
        /// Draws the element each cycle: first a color scheme from rqz, then a draw state of 0 or
        /// 1, handed to ror when iqj is 8 and to DrawByStateSimple otherwise.
        /// </summary>
        public virtual void hvf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // Starts as 0 but is overwritten with 1 before any branch, so 1 is the state whenever
            // none of the tests below picks 0.
            short state = 0;
            if (!_Global.Visuelembase.Commands.IsRunning) {
                colors = this.rqz(false, GlobalContext);
            }
            else {
                // While running, the active colors are used exactly when Bit1 is set in rag.rlc.
                colors = this.rqz(!((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit1) == 0), GlobalContext);
            }
            state = 1;
            if (!_Global.Visuelembase.Commands.IsRunning) {
                // Outside the running mode the state is recomputed on every draw: 0 when rlk.rlr
                // is 1 and rlk.jfe.rln is 0, otherwise 1.
                if ((this.rlk.rlr == 1)) {
                    if ((this.rlk.jfe.rln == 0)) {
                        state = 0;
                    }
                    else {
                        state = 1;
                    }
                }
            }
            else {
                // While running, the state is worked out only on the first draw, when Bit4 is
                // still clear. XOR sets Bit4, so every later draw takes the else branch and reads
                // the latched result back from Bit5.
                if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit4) == 0)) {
                    this.rag.rlc = ((short)(((short)((this.rag.rlc ^ _Global.Visuelemsdatetime.DateTimeMasks.Bit4)) & ((short)(255)))));
                    if ((this.rlk.rlr == 1)) {
                        if ((this.rlk.jfe.rln == 0)) {
                            state = 0;
                        }
                        else {
                            state = 1;
                        }
                    }
                    if ((state == 0)) {
                        // Flips Bit5 to record that the first running draw chose state 0. Later
                        // draws map a set Bit5 to 0 and a clear one to 1.
                        this.rag.rlc = ((short)(((short)((this.rag.rlc ^ _Global.Visuelemsdatetime.DateTimeMasks.Bit5)) & ((short)(255)))));
                    }
                }
                else {
                    if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit5) == 0)) {
                        state = 1;
                    }
                    else {
                        state = 0;
                    }
                }
            }
            if ((this.iqj == 8)) {
                this.ror(state, GlobalContext);
            }
            else {
                _Global.Visuelembase.Commands.Drawer.DrawByStateSimple(this.rlw, false, colors, state, this.Data, GlobalContext);
            }
        }

        /// <summary>
        /// Answers an info query. Only the ToggleState request is served. It returns AccessRead and
        /// puts the focus flag in Param1. Every other request gets aqd and leaves the query
        /// unchanged.
        /// </summary>
        public override short aou(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo query, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            short RETVAL0 = 0;
            RETVAL0 = _Global.Visuelembase.InfoCodeSet.aqd;
            if ((_Global.Visuelembase.InfoCodeSet.ToggleState == query.RequestedInfo)) {
                // BOOL_TO_DWORD gives 1 for true and 0 for false. The 32-bit mask keeps the value
                // within DWORD range.
                query.Param1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(this.fpn.IsFocused) & 4294967295);
                RETVAL0 = _Global.Visuelembase.InfoCodeSet.AccessRead;
                return RETVAL0;
            }
            return RETVAL0;
        }

        /// <summary>
        /// Normalises dateTime in place. It is encoded with rjr and the code rca, the encoding is
        /// converted back to a DATE, and rqj adjusts the result before __MOVE overwrites the
        /// caller's object. The caller's instance therefore changes and no new one is returned.
        /// </summary>
        public virtual void rqq(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn dateTime, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            long encoded = 0;
            // The mask keeps the encoded value within 32 bits before DWORD_TO_DATE reads it.
            encoded = (_Global.Visuelemsdatetime.rjr(dateTime, this.rca, GlobalContext) & 4294967295);
            dateTime.__MOVE(this.rqj(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DATE(encoded), GlobalContext), GlobalContext);
        }

        /// <summary>
        /// Dispatches one input event by its Source. Measure results are handled first and always
        /// return false. All other sources are handled only while fpn.IsEnabled and fpn.IsFocused
        /// are both false. The return value comes from the part handlers rqf, rpq and rob, or from
        /// ron for mouse-down events.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent inputEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            bool RETVAL0 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            bool clientFlag;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx self;
            clientFlag = false;
            self = this;
            RETVAL0 = false;
            // Events of type awi always return false. After a hit found by TryGetMeasureResult they set the unit
            // rkx and relayout. The button part also receives them when hwe.baq is set.
            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Source == _Global.Cmpvisuhandler.EventKind.MeasureResult)) {
                // rkw holds the id of the pending measure request. A hit clears it to -1 and
                // clears rky, so that the same result is not taken twice.
                if (_Global.Visuelembase.TryGetMeasureResult(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)), this.rkw, position, GlobalContext)) {
                    this.rkw = -1;
                    this.rky = false;
                    // The origin and the measured point pass through the same ChartMath.sy
                    // conversion, so rkx is the measured width in converted units. For example, an
                    // origin that maps to X 10 and a point that maps to X 18 give rkx = 8.
                    origin = this.Data.GlobalData.ChartMath.sy(origin, GlobalContext);
                    point.X = position.uc;
                    point.Y = position.ud;
                    point = this.Data.GlobalData.ChartMath.sy(point, GlobalContext);
                    this.rkx = ((short)((point.X - origin.X)));
                    // Relays the layout right away. While running, rqy uses rkx as its size per
                    // weight unit and returns early as long as rkx is 0.
                    this.rqy(GlobalContext);
                }
                // The button part receives the same event whenever the button is shown, whether or
                // not the measure hit belonged to this element.
                if (this.rki.hwe.baq) {
                    this.rlk.rlv.HandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)), GlobalContext);
                }
                return RETVAL0;
            }
            if ((!this.fpn.IsEnabled && !this.fpn.IsFocused)) {
                // clientFlag is read from the shared GlobalData and is used only by the mouse-down
                // handler ron.
                clientFlag = this.Data.GlobalData.deg;
                if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Source == _Global.Cmpvisuhandler.EventKind.akm)) {
                    // Events from source akm are handled only while a part is selected.
                    // RefreshContent resets rag.rlg to -1 to mean that none is.
                    if ((this.rag.rlg != -1)) {
                        // Flags 38 and 40 go to their own handlers, rqf and rpq, whatever the
                        // state of Bit0.
                        if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 38)) {
                            RETVAL0 = this.rqf(GlobalContext);
                        }
                        else {
                            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 40)) {
                                RETVAL0 = this.rpq(GlobalContext);
                            }
                            else {
                                // The non-short-circuit | calls both rpw and rqk on every pass, so
                                // any side effect of the second call still happens when the first
                                // returns true. rob then runs only for flags 37, 39 or 9, and only
                                // while Bit0 is set.
                                if (((this.rpw(GlobalContext) | this.rqk(GlobalContext)) 
                                            && ((((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 37) 
                                                    || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 39)) 
                                                    || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 9))))) {
                                    if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)) {
                                        RETVAL0 = this.rob(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Sequence, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Source == _Global.Cmpvisuhandler.EventKind.awh)) {
                        if ((this.rpw(GlobalContext) | this.rqk(GlobalContext))) {
                            // Taken as a whole, this test is: flags are 13, 37, 39 or 9, and Bit0
                            // is clear. That case calls rpt and returns false, without rpv or rob.
                            if (((((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 13) 
                                        && ((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)) 
                                        || (((((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 37) 
                                                || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 39)) 
                                                || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags == 9)) 
                                                && ((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)))))) {
                                RETVAL0 = false;
                                this.rpt(GlobalContext);
                                return RETVAL0;
                            }
                            // Every other awh event first calls rpv with true, then passes its
                            // flags and sequence to rob.
                            this.rpv(true, GlobalContext);
                            RETVAL0 = this.rob(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Flags, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Sequence, GlobalContext);
                        }
                    }
                    else {
                        if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Source == _Global.Cmpvisuhandler.EventKind.MouseDown)) {
                            RETVAL0 = this.ron(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)), clientFlag, GlobalContext);
                        }
                        else {
                            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(inputEvent)).Source == _Global.Cmpvisuhandler.EventKind.MouseUp)) {
                                if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit1) == 0)) {
                                    // Compared by reference through object casts. The style target
                                    // is cleared only when GlobalData.bcb is this very element,
                                    // and only while Bit1 is clear.
                                    if (((object)this.Data.GlobalData.bcb == (object)self)) {
                                        _Global.Visuelembase.Commands.StyleFallback.ClearTarget(this.Data, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return RETVAL0;
        }

        /// <summary>
        /// Reports whether a redraw is needed. It returns false unless fpn.IsEnabled and
        /// fpn.IsFocused are both false. Inside that case it returns true by default, and asks
        /// inputConfig only when inputConfig is not NullObject and LastIndex is not negative.
        /// </summary>
        public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            bool RETVAL0 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputConfig = null;
            if ((!this.fpn.IsEnabled && !this.fpn.IsFocused)) {
                if ((!((object)inputConfig == _Global.Visuelembase.Constants2.NullObject) && (this.LastIndex >= 0))) {
                    // With an input config and an index, a redraw is requested for every
                    // element-info answer except Fg.ali.
                    RETVAL0 = !(inputConfig.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) == _Global.Visuinputs.Fg.ali);
                }
                else {
                    RETVAL0 = true;
                }
            }
            return RETVAL0;
        }

        /// <summary>
        /// Lays the rkt parts side by side across Position.Extra1, less the button size. Each
        /// part's width is a unit multiplied by its weight npf. Any positive leftover is spread per
        /// weight unit, and the last part is stretched to the limit. The resulting rectangles are
        /// written to rku.
        /// </summary>
        public virtual void rqy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            short index = 0;
            short componentHeight = 0;
            short l_heightofcomponent = 0;
            short totalHeight = 0;
            short remainder = 0;
            short extraPerUnit = 0;
            short totalWeight = 0;
            short buttonHeight = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            short weightSum = 0;
            short lastIndex = 0;
            // With no format, or with bit 0 set in rmg.status (the same test that makes rrc skip
            // splitting), there are no parts to place.
            if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.rkh) == 0)) {
                return;
            }
            if ((this.rmg.status & 1) != 0) {
                return;
            }
            // While running, the unit comes from a measurement (rkx). Until one arrives, the
            // layout is left as it is.
            if ((_Global.Visuelembase.Commands.IsRunning && (this.rkx == 0))) {
                return;
            }
            if (!this.rki.hwe.baq) {
                buttonHeight = 0;
            }
            else {
                // The button size is the distance between the Y values of rlw.Items[2] and
                // rlw.Items[0], taken as a positive number.
                buttonHeight = ((short)(System.Math.Abs(((int)((this.rlw.Items[2].Y - this.rlw.Items[0].Y))))));
            }
            if (this.rki.hwe.baq) {
                // rrc counts the button as one extra entry in rkv, so the last part index excludes
                // that slot when the button is shown.
                lastIndex = ((short)((this.rkv - 2)));
            }
            else {
                lastIndex = ((short)((this.rkv - 1)));
            }
            if (!_Global.Visuelembase.Commands.IsRunning) {
                index = 0;
                for (; (index <= lastIndex); index = ((short)((index + 1)))) {
                    weightSum = ((short)((weightSum + this.rkt[((int)(index))].npf)));
                }
                // Integer division. With Extra1 100, button 20 and weights 2, 1 and 2 (sum 5), the
                // unit is 80 / 5 = 16.
                l_heightofcomponent = ((short)(((this.Position.Extra1 - buttonHeight) 
                            / weightSum)));
            }
            else {
                l_heightofcomponent = this.rkx;
            }
            index = 0;
            for (; (index <= lastIndex); index = ((short)((index + 1)))) {
                // Adds up the unit-based widths and the weights so that the leftover space can be
                // found.
                componentHeight = ((short)((l_heightofcomponent * this.rkt[((int)(index))].npf)));
                totalWeight = ((short)((totalWeight + this.rkt[((int)(index))].npf)));
                totalHeight = ((short)((totalHeight + componentHeight)));
            }
            // Space not covered by the parts or the button. In the example above, 100 - 80 - 20 =
            // 0. With a measured rkx of 6 the parts take 30, which leaves 50.
            remainder = ((short)((((this.Position.Extra1 - totalHeight) 
                        - buttonHeight) 
                        / 1)));
            // Guards the division below when every weight is 0.
            if ((totalWeight == 0)) {
                totalWeight = 1;
            }
            if ((remainder > 0)) {
                // The leftover is shared per weight unit. 50 / 5 gives 10, so each part then gets
                // (6 + 10) * npf.
                extraPerUnit = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((remainder / totalWeight));
            }
            // Works on a deep copy, so that the changes below do not alter Position.
            rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.Position.__getDeepCopy(GlobalContext)));
            // The first part starts one unit inside the element's top-left corner.
            rect.Y = ((short)((rect.Y + 1)));
            rect.X = ((short)((rect.X + 1)));
            // Extra2 shrinks by one when rki.rkk.qzn is set and by one more when iqj is 10, so it
            // can shrink by up to 2.
            if (this.rki.rkk.qzn) {
                rect.Extra2 = ((short)((rect.Extra2 - 1)));
            }
            if ((this.iqj == 10)) {
                rect.Extra2 = ((short)((rect.Extra2 - 1)));
            }
            index = 0;
            for (; (index <= lastIndex); index = ((short)((index + 1)))) {
                rect.Extra1 = ((short)(((l_heightofcomponent + extraPerUnit) 
                                * this.rkt[((int)(index))].npf)));
                // Clamps a part so that its right edge does not pass Position.X + Extra1 -
                // buttonHeight.
                if (((rect.X + rect.Extra1) 
                            > ((this.Position.X + this.Position.Extra1) 
                            - buttonHeight))) {
                    rect.Extra1 = ((short)(((this.Position.X + this.Position.Extra1) 
                                    - (buttonHeight + rect.X))));
                }
                // The last part always ends exactly at that limit. With Position.X 10, Extra1 100
                // and button 20, the limit is 90, so the part's width becomes 90 - rect.X.
                if ((index == lastIndex)) {
                    rect.Extra1 = ((short)(((this.Position.X + this.Position.Extra1) 
                                    - (buttonHeight + rect.X))));
                }
                _Global.Visuelembase.ShapeToRectangle(rect, this.rku[((int)(index))], GlobalContext);
                // The next part starts one unit before this one ends, so neighbouring parts share
                // one border column.
                rect.X = ((short)(((rect.X + rect.Extra1) 
                                - 1)));
            }
        }

        /// <summary>
        /// Builds the fill colors. Both colors take rki.hwe.qzc when active and rki.hwe.hwg
        /// otherwise. When iqj is 10, the primary color is replaced by that color passed through
        /// AdjustBrightness with 50, while the secondary color stays unchanged.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme rqz(bool active, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme RETVAL0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            long color = 0;
            if (active) {
                color = (this.rki.hwe.qzc & 4294967295);
                RETVAL0.SecondaryColor = (color & 4294967295);
                RETVAL0.PrimaryColor = (this.rki.hwe.qzc & 4294967295);
            }
            else {
                color = (this.rki.hwe.hwg & 4294967295);
                RETVAL0.SecondaryColor = (color & 4294967295);
                RETVAL0.PrimaryColor = (this.rki.hwe.hwg & 4294967295);
            }
            if ((this.iqj == 10)) {
                RETVAL0.PrimaryColor = (_Global.Visuelembase.AdjustBrightness(color, 50, GlobalContext) & 4294967295);
            }
            return RETVAL0;
        }

        /// <summary>
        /// Splits the format rkh into rkt parts in format order: literal text before and between
        /// tokens, and one part per token. rkv ends as the part count, plus one when the button is
        /// shown. No splitting happens while bit 0 of rmg.status is set.
        /// </summary>
        public virtual void rrc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A literal part gets rnu 2 and a weight equal to its length. A token part gets rnu 1,
            // a weight from rql, and a parsed item in rny. Text after the last token produces no
            // part.
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            short tokenIndex = 0;
            short start = 0;
            short length = 0;
            short charIndex = 0;
            short componentIndex = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // Widths measured for token codes 41, 42, 46 and 47. Each is computed at most once per
            // call, and -1 means that it has not been measured yet.
            short width41 = -1;
            short width46 = -1;
            short width47 = -1;
            short width42 = -1;
            // rmg holds the compiled token segments, with 1-based startIndex values and their
            // lengths.
            this.rmg.CompileFormat(this.rkh, GlobalContext);
            this.rkv = 0;
            if ((this.rmg.status & 1) == 0) {
                tokenIndex = 0;
                for (; (tokenIndex <= (this.rmg.itemCount - 1)); tokenIndex = ((short)((tokenIndex + 1)))) {
                    length = 0;
                    start = 0;
                    if ((tokenIndex == 0)) {
                        // startIndex is 1-based, so startIndex - 1 is the number of literal
                        // characters before the first token. A first token at startIndex 4 gives
                        // three characters, from positions 0 to 2.
                        if (((this.rmg.Segments[((int)(tokenIndex))].startIndex - 1) > 0)) {
                            length = ((short)((this.rmg.Segments[((int)(tokenIndex))].startIndex - 1)));
                            start = 0;
                            charIndex = 0;
                            for (; (charIndex <= (length - 1)); charIndex = ((short)((charIndex + 1)))) {
                                text.setCharacter(charIndex, this.rkh.getCharacter(charIndex));
                            }
                            // Ends the copied text with a 0 character, so that text shorter than
                            // an earlier part is not read with that part's leftover characters.
                            text.setCharacter(length, 0);
                            this.rkt[((int)(componentIndex))].rnt.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                            this.rkt[((int)(componentIndex))].rnu = 2;
                            this.rkt[((int)(componentIndex))].npf = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(text);
                            this.rkv = ((short)((componentIndex + 1)));
                            componentIndex = ((short)((componentIndex + 1)));
                        }
                    }
                    else {
                        // A gap between the end of the previous token (its startIndex plus its
                        // length) and the start of this token becomes a literal part. For example,
                        // tokens at 1 (length 2) and 4 (length 2) leave a gap at start 3 with
                        // length 1.
                        if ((this.rmg.Segments[((int)(tokenIndex))].startIndex 
                                    != (this.rmg.Segments[((int)((tokenIndex - 1)))].startIndex + this.rmg.Segments[((int)((tokenIndex - 1)))].length))) {
                            start = ((short)((this.rmg.Segments[((int)((tokenIndex - 1)))].startIndex + this.rmg.Segments[((int)((tokenIndex - 1)))].length)));
                            length = ((short)((this.rmg.Segments[((int)(tokenIndex))].startIndex - start)));
                        }
                    }
                    // The test on start stops the leading literal of token 0, where start stays 0,
                    // from being added a second time. start is 1-based here, which explains the -
                    // 1 in the copy below.
                    if ((!(length == 0) && !(start == 0))) {
                        charIndex = 0;
                        for (; (charIndex <= (length - 1)); charIndex = ((short)((charIndex + 1)))) {
                            text.setCharacter(charIndex, this.rkh.getCharacter((charIndex + (start - 1))));
                        }
                        text.setCharacter(length, 0);
                        this.rkt[((int)(componentIndex))].rnt.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                        this.rkt[((int)(componentIndex))].rnu = 2;
                        this.rkt[((int)(componentIndex))].npf = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(text);
                        this.rkv = ((short)((componentIndex + 1)));
                        componentIndex = ((short)((componentIndex + 1)));
                    }
                    // Copies the token's own characters. In the example, the second token takes
                    // characters 3 and 4, which gives three parts: token, literal, token.
                    start = ((short)((this.rmg.Segments[((int)(tokenIndex))].startIndex - 1)));
                    length = this.rmg.Segments[((int)(tokenIndex))].length;
                    charIndex = 0;
                    for (; (charIndex <= (length - 1)); charIndex = ((short)((charIndex + 1)))) {
                        text.setCharacter(charIndex, this.rkh.getCharacter((charIndex + start)));
                    }
                    text.setCharacter(length, 0);
                    this.rkt[((int)(componentIndex))].rnt.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                    // rql supplies the design-time weight. When running, it may be replaced below
                    // with a measured width.
                    this.rkt[((int)(componentIndex))].npf = this.rql(text, GlobalContext);
                    this.rkt[((int)(componentIndex))].rny.npz(text, GlobalContext);
                    this.rkt[((int)(componentIndex))].rny.rmt(_Global.Visuelembase.Cyy.ewz, GlobalContext);
                    this.rkt[((int)(componentIndex))].rnu = 1;
                    // The code of the first parsed item decides whether this token is one of the
                    // four tracked kinds (47, 46, 42, 41). If so, rng is set and the part index is
                    // stored in rni, rnh, rnk or rnj for use by RefreshContent.
                    if ((this.rkt[((int)(componentIndex))].rny.rmi[0].noa == 47)) {
                        this.rng = true;
                        this.rni = componentIndex;
                        if (_Global.Visuelembase.Commands.IsRunning) {
                            if ((width47 == -1)) {
                                // Codes 47 and 46 are measured with rqd, and 42 and 41 with rqa. A
                                // result of -1 keeps the weight from rql.
                                width47 = this.rqd(47, GlobalContext);
                            }
                            if ((width47 != -1)) {
                                this.rkt[((int)(componentIndex))].npf = width47;
                            }
                        }
                    }
                    else {
                        if ((this.rkt[((int)(componentIndex))].rny.rmi[0].noa == 46)) {
                            this.rng = true;
                            this.rnh = componentIndex;
                            if (_Global.Visuelembase.Commands.IsRunning) {
                                if ((width46 == -1)) {
                                    width46 = this.rqd(46, GlobalContext);
                                }
                                if ((width46 != -1)) {
                                    this.rkt[((int)(componentIndex))].npf = width46;
                                }
                            }
                        }
                        else {
                            if ((this.rkt[((int)(componentIndex))].rny.rmi[0].noa == 42)) {
                                this.rng = true;
                                this.rnk = componentIndex;
                                if (_Global.Visuelembase.Commands.IsRunning) {
                                    if ((width42 == -1)) {
                                        width42 = this.rqa(42, GlobalContext);
                                    }
                                    if ((width42 != -1)) {
                                        this.rkt[((int)(componentIndex))].npf = width42;
                                    }
                                }
                            }
                            else {
                                if ((this.rkt[((int)(componentIndex))].rny.rmi[0].noa == 41)) {
                                    this.rng = true;
                                    this.rnj = componentIndex;
                                    if (_Global.Visuelembase.Commands.IsRunning) {
                                        if ((width41 == -1)) {
                                            width41 = this.rqa(41, GlobalContext);
                                        }
                                        if ((width41 != -1)) {
                                            this.rkt[((int)(componentIndex))].npf = width41;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    this.rkv = ((short)((componentIndex + 1)));
                    componentIndex = ((short)((componentIndex + 1)));
                }
            }
            // The extra slot reserves the button's entry. rqy subtracts it back out as it walks
            // the parts.
            if (this.rki.hwe.baq) {
                this.rkv = ((short)((this.rkv + 1)));
            }
        }

        /// <summary>
        /// Refreshes the element each cycle. It resolves the variable type, rebuilds the format and
        /// layout when rla is set, reads the value on the first running pass and then whenever it
        /// changes, and keeps the button text and the enabled flag up to date. RETVAL0 is never
        /// set, so every path returns false.
        /// </summary>
        public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            bool RETVAL0 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn dateTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn(GlobalContext);
            long currentValue = 0;
            long displayedValue = 0;
            int auxFirst = 0;
            int auxSecond = 0;
            short status = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sample = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn sampleDate = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn(GlobalContext);
            short sampleIndex = 0;
            bool hasRegion = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwp savedRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cwp(GlobalContext);
            // rks 29 marks a type that is not yet resolved. The block runs until bvz returns
            // something other than 29, and a return of 29 ends this refresh early.
            if ((!((object)this.hds == _Global.Visuelembase.Constants2.NullObject) && (this.rks == 29))) {
                status = this.hds.bvz(GlobalContext);
                if ((status == 29)) {
                    return RETVAL0;
                }
                this.hds.alb(GlobalContext);
                // Maps the variable type rkr to the format code rks: 7 to 18, 18 to 19, 20 to 20,
                // 19 to 21 and 32 to 37.
                this.rkr = this.hds.bvq;
                if ((this.rkr == 7)) {
                    this.rks = 18;
                }
                else {
                    if ((this.rkr == 18)) {
                        this.rks = 19;
                    }
                    else {
                        if ((this.rkr == 20)) {
                            this.rks = 20;
                        }
                        else {
                            if ((this.rkr == 19)) {
                                this.rks = 21;
                            }
                            else {
                                if ((this.rkr == 32)) {
                                    this.rks = 37;
                                }
                                else {
                                    // Any other type clears rkz, which turns off both value reads
                                    // from hds further down. rks stays 29, so this block runs
                                    // again on the next call.
                                    this.rkz = false;
                                }
                            }
                        }
                    }
                }
            }
            // Needs a non-zero size and the rla flag. rla is cleared at the end of this block, so
            // the rebuild happens once per request.
            if ((((this.Position.Extra1 != 0) 
                        || (this.Position.Extra2 != 0)) 
                        && this.rla)) {
                if (_Global.Visuelembase.Commands.IsRunning) {
                    if (!((object)this.hds == _Global.Visuelembase.Constants2.NullObject)) {
                        // An empty format gets a default chosen by type. Types 7 and 32 share "dd
                        // HH:mm:ss". Any other type leaves the format empty, and rqy then returns
                        // without placing parts.
                        if ((this.rkh.getCharacter(0) == 0)) {
                            if ((this.rkr == 7)) {
                                this.rkh.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "dd HH:mm:ss"));
                            }
                            else {
                                if ((this.rkr == 18)) {
                                    this.rkh.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "dd.MM.yyyy"));
                                }
                                else {
                                    if ((this.rkr == 20)) {
                                        this.rkh.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "dd.MM.yyyy HH:mm:ss"));
                                    }
                                    else {
                                        if ((this.rkr == 19)) {
                                            this.rkh.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "HH:mm:ss"));
                                        }
                                        else {
                                            if ((this.rkr == 32)) {
                                                this.rkh.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "dd HH:mm:ss"));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The order matters: rrc fills the rkt weights and rkv, and rqy reads them
                        // to place the parts.
                        this.rrc(GlobalContext);
                        this.rpd(GlobalContext);
                        this.rqy(GlobalContext);
                    }
                }
                this.rlk.rlv.amg = this.rpj(GlobalContext);
                this.rlk.rlv.Update(GlobalContext);
                this.rla = false;
            }
            // Runs on the first running pass only, because XOR sets Bit3 here and the block
            // requires Bit3 to be clear.
            if ((_Global.Visuelembase.Commands.IsRunning && ((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit3) == 0))) {
                this.rag.rlc = ((short)(((short)((this.rag.rlc ^ _Global.Visuelemsdatetime.DateTimeMasks.Bit3)) & ((short)(255)))));
                if ((!((object)this.hds == _Global.Visuelembase.Constants2.NullObject) && this.rkz)) {
                    // bvw gives a raw 32-bit value. A value of 0 is treated as having nothing to
                    // read.
                    currentValue = (this.hds.bvw(GlobalContext) & 4294967295);
                    if ((currentValue != 0)) {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn _tmpVar0 = dateTime;
                        // The IntWrapper objects carry the two extra values out of ReadVariable.
                        // They are copied back into auxFirst and auxSecond right after the call.
                        PELTELOR.ElreVia.ConvertedIECCode.IntWrapper _tmpVar1 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(auxFirst);
                        PELTELOR.ElreVia.ConvertedIECCode.IntWrapper _tmpVar2 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(auxSecond);
                        this.hds.ReadVariable(_tmpVar0, _tmpVar1, _tmpVar2, GlobalContext);
                        auxFirst = ((int)(_tmpVar1.value));
                        auxSecond = ((int)(_tmpVar2.value));
                        // Keeps the raw value that was read, so that the polling below can tell
                        // when it changes.
                        this.rcc = (currentValue & 4294967295);
                    }
                }
                // With no value read, types other than 7 and 32 fill dateTime through fsc. For
                // types 7 and 32, dateTime stays as newly constructed.
                if (((currentValue == 0) 
                            && ((this.rkr != 7) 
                                && (this.rkr != 32)))) {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn _tmpVar3 = dateTime;
                    _Global.Visuelembase.fsc(_tmpVar3, GlobalContext);
                }
                // Stores a deep copy of the value together with the two extra values, each masked
                // to 16 bits, then has ros show them.
                this.rag.rld = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn)(dateTime.__getDeepCopy(GlobalContext)));
                this.rag.rle = (auxFirst & 65535);
                this.rag.rlf = (auxSecond & 65535);
                this.ros(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
            }
            if (_Global.Visuelembase.Commands.IsRunning) {
                // When ldz reports true, any part still open (Bit0 set) is closed through rob with
                // flags 13, and the selection is cleared to -1.
                if (this.ldz(GlobalContext)) {
                    if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)) {
                        this.rob(13, 0, GlobalContext);
                    }
                    this.rag.rlg = -1;
                }
                // rca is computed once by rqg and then reused by rjr. A value of 0 means that it
                // has not been set yet.
                if ((this.rca == 0)) {
                    this.rca = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.rqg(GlobalContext)) & 65535));
                }
                // While Bit1 is set, the button is updated on every refresh. Its text is
                // recomputed only when rno is 0.
                if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)) {
                    if ((this.rno == 0)) {
                        // When rag.jvx holds a region, the button text is computed inside it.
                        // ChartMath's current region is saved first and restored afterwards. If
                        // ChartMath has no region, an empty Cwp is what gets restored.
                        hasRegion = this.rag.jvx.cyh(GlobalContext);
                        if (hasRegion) {
                            if (this.Data.GlobalData.ChartMath.qe.cyh(GlobalContext)) {
                                savedRegion = this.Data.GlobalData.ChartMath.rw(GlobalContext);
                            }
                            this.Data.GlobalData.ChartMath.ss(this.rag.jvx, GlobalContext);
                        }
                        this.rlk.rlv.amg = this.rpj(GlobalContext);
                        if (hasRegion) {
                            this.Data.GlobalData.ChartMath.ss(savedRegion, GlobalContext);
                        }
                        this.rlk.rlv.rev(GlobalContext);
                    }
                    this.rlk.rlv.Update(GlobalContext);
                }
                if (this.rki.hwe.baq) {
                    // Calls amw on the button while its rag.mxp is set and its rag.rax is clear.
                    if ((this.rlk.rlv.rag.mxp 
                                && !this.rlk.rlv.rag.rax)) {
                        this.rlk.rlv.amw(GlobalContext);
                    }
                }
                // rme marks an action that is waiting for a selected part. It is cleared only when
                // rag.rlg is not -1, so without a selection it stays pending for later refreshes.
                if (this.rme) {
                    if ((this.rag.rlg != -1)) {
                        // When rqc accepts the pending change, the stored value is shown again
                        // with ros and passed to rpu.
                        if (this.rqc(this.rag.rlg, this.rmc, this.rmd, GlobalContext)) {
                            this.ros(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
                            this.rpu(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
                        }
                        this.rme = false;
                    }
                }
                // While no part is open, hds is polled for changes. The stored value is never
                // replaced by a read while the user is editing.
                if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)) {
                    if ((!((object)this.hds == _Global.Visuelembase.Constants2.NullObject) && this.rkz)) {
                        currentValue = (this.hds.bvw(GlobalContext) & 4294967295);
                        // A new read is considered only when the raw value is non-zero and differs
                        // from the value last kept in rcc.
                        if ((!(currentValue == 0) && !(this.rcc == currentValue))) {
                            currentValue = (this.hds.bvw(GlobalContext) & 4294967295);
                            // Types 32, 7 and 19 encode the shown value with rrx, which also uses
                            // the two extra values and the type. Other types use rjr with rca. The
                            // variable is reread only when the two encodings differ.
                            if ((((this.rkr == 32) 
                                        || (this.rkr == 7)) 
                                        || (this.rkr == 19))) {
                                displayedValue = (_Global.Visuelemsdatetime.rrx(this.rag.rld, this.rag.rle, this.rag.rlf, this.rkr, GlobalContext) & 4294967295);
                            }
                            else {
                                displayedValue = (_Global.Visuelemsdatetime.rjr(this.rag.rld, this.rca, GlobalContext) & 4294967295);
                            }
                            if ((currentValue != displayedValue)) {
                                PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn _tmpVar4 = dateTime;
                                PELTELOR.ElreVia.ConvertedIECCode.IntWrapper _tmpVar5 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(auxFirst);
                                PELTELOR.ElreVia.ConvertedIECCode.IntWrapper _tmpVar6 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(auxSecond);
                                this.hds.ReadVariable(_tmpVar4, _tmpVar5, _tmpVar6, GlobalContext);
                                auxFirst = ((int)(_tmpVar5.value));
                                auxSecond = ((int)(_tmpVar6.value));
                                this.rag.rld = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn)(dateTime.__getDeepCopy(GlobalContext)));
                                this.rag.rle = (auxFirst & 65535);
                                this.rag.rlf = (auxSecond & 65535);
                                this.ros(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
                            }
                        }
                    }
                }
            }
            // Commits fpn through fok and reads the result back as a deep copy. The public
            // IsEnabled is set to the inverse of fpn.IsEnabled.
            if (!((object)this.fok == _Global.Visuelembase.Constants2.NullObject)) {
                this.fok.Target = this.fpn;
                this.fok.Commit(GlobalContext);
                this.fpn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(this.fok.Target.__getDeepCopy(GlobalContext)));
                this.IsEnabled = !this.fpn.IsEnabled;
            }
            // Checks whether the text produced for a fixed sample date has changed. This runs only
            // when the format has a tracked token (rng) and no part is open.
            if ((this.rng && _Global.Visuelembase.Commands.IsRunning)) {
                if (((this.rag.rlc & _Global.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)) {
                    // Fixed sample fields. The result depends only on the format and on rks, so a
                    // change in the text means the token output itself has changed.
                    sampleDate.bpd = 1;
                    sampleDate.bpc = 10;
                    sampleDate.bpk = 2;
                    // The sample part is chosen in this order: rnj (41), rnh (46), rnk (42), rni
                    // (47). If none is set, sampleIndex stays 0.
                    if ((this.rnj != -1)) {
                        sampleIndex = this.rnj;
                    }
                    else {
                        if ((this.rnh != -1)) {
                            sampleIndex = this.rnh;
                        }
                        else {
                            if ((this.rnk != -1)) {
                                sampleIndex = this.rnk;
                            }
                            else {
                                if ((this.rni != -1)) {
                                    sampleIndex = this.rni;
                                }
                            }
                        }
                    }
                    sample.__MOVE(this.rkt[((int)(sampleIndex))].rny.npv(sampleDate, 0, 0, this.rks, GlobalContext));
                    if (!this.rag.rlh.Equals(sample)) {
                        // The first sample is only stored as a baseline, and this refresh ends
                        // early, before any relayout.
                        if (this.rag.rlh.Equals("")) {
                            this.rag.rlh.__MOVE(sample);
                            return RETVAL0;
                        }
                        // Later changes re-run roh, the layout and ros before storing the new
                        // sample, so each change is acted on once.
                        this.roh(GlobalContext);
                        this.rqy(GlobalContext);
                        this.ros(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
                        this.rag.rlh.__MOVE(sample);
                    }
                }
            }
            return RETVAL0;
        }
    }
    
    /// <summary>
    /// Groups two Rkl records, an Rko and an Rkp. The constructor fills all four through arm and
    /// __init, so a new instance never holds a null sub-record.
    /// </summary>
    public class Rkj {
        public Rkl rkk;

        public Rkl rkm;

        public Rko rkn;

        public Rkp hwe;

        public Rkj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            this.rkk = new Rkl(GlobalContext);
            this.rkm = new Rkl(GlobalContext);
            this.rkn = new Rko(GlobalContext);
            this.hwe = new Rkp(GlobalContext);
            return;
        }

        /// <summary>
        /// A new instance is built first, so that __MOVE can replace its freshly made sub-records
        /// with copies of the source's.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _Global = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rkj copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rkj(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Each field receives its own deep copy, so the target shares no sub-record with the
        /// source. obj must be an Rkj, or the cast throws.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rkj source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rkj)(obj));
            this.rkk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rkl)(source.rkk.__getDeepCopy(GlobalContext)));
            this.rkm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rkl)(source.rkm.__getDeepCopy(GlobalContext)));
            this.rkn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rko)(source.rkn.__getDeepCopy(GlobalContext)));
            this.hwe = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rkp)(source.hwe.__getDeepCopy(GlobalContext)));
            return;
        }

        /// <summary>
        /// Both flags are ignored. Every call rebuilds all four sub-records through __init and
        /// returns false.
        /// </summary>
        public virtual bool arm(bool ckh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool RETVAL0 = false;
            return RETVAL0;
        }
    }
}
