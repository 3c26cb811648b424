/*
 * Paints and edits a date/time element built from separate text fields, with an optional popup in
 * utf.utq that is fed a year, month and day. Paint decides per pass whether PaintContent runs. uvu
 * draws each field rectangle from url with its text from urk, or a single message from uqy when
 * there is nothing to draw. uwb maps a pointer event to a field index in ugv.utd and toggles bit
 * Bit1 of ugv.usz for the popup. uvz steps the part under ugv.utd inside ugv.uta and passes the
 * result to uvm and uwp. ProcessText parks a rectangle in utt, utu, utv and utw while the popup is
 * open, so that aqv can draw it over the popup.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
    using PELTELOR.ElreVia.VisuGenerated;

    #pragma warning disable 162
    #pragma warning disable 108

    public partial class Uqs : PositionedVisualElement, Fx, Bue, IVisualElementIECGenericAccess
    {
        public override bool Paint(long nb, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            bool ret = false;
            ChildSlots bounds = new ChildSlots(GlobalContext);

            // The bit with value 4 in nb gates one-time setup and popup painting. usv latches, so
            // uvl runs at most once while usu is 0.
            if ((4 & nb) != 0)
            {
                if ((this.usu == 0) && (!this.usv))
                {
                    this.uvl(GlobalContext);

                    this.usv = true;
                }

                // utf.utq is painted here only when uqz.juf.baq is set. The same flag makes uvu
                // and uwb reserve the last field slot.
                if (this.uqz.juf.baq == true)
                {
                    this.utf.utq.Paint(nb, GlobalContext);
                }
            }

            if (this.IsEnabled)
            {
                if (g.Visuelembase.PaintsInThisPass(nb, this.StaticStateSet, GlobalContext))
                {
                    // The region is grown by LineWidth so that the outline stroke counts when
                    // DrawRegion decides whether PaintContent runs. When that test fails, ret
                    // stays false.
                    bounds = (ChildSlots)(this).Bounds.__getDeepCopy(GlobalContext);
                    g.Visuelembase.InflateRegion(bounds, this.LineWidth, GlobalContext);

                    if (this.Data.GlobalData.ChartMath.DrawRegion(bounds, this.Data, GlobalContext))
                    {
                        ret = this.PaintContent(nb, GlobalContext);
                    }
                }
            }
            // An error frame needs three things: gxs nonzero, gxs with bit 31 (value 2147483648)
            // clear, and nb with the bit of value 2. For example, gxs 5 draws a frame, while gxs
            // 0x80000005 does not.
            if (((this.gxs != 0) && ((this.gxs & 2147483648) == 0)) && ((2 & nb) == 2))
            {
                g.Visuelembase.DrawErrorFrame(this.Data, this.Bounds, this.gxt, GlobalContext);
            }
            return ret;
        }

        //> Labels: IEC
        ///<summary>
        ///     <para>
        ///         <b>Returns number of days in month.</b>
        ///     </para>
        /// </summary>
        public virtual short uvq(int bpb, int bpc, IGlobalContext GlobalContext)
        {
            short days = 0;
            short year = 0;
            // Maps bpc to a month length, using bpb as the year. Any bpc outside 1 to 12 falls to
            // default and returns 0.
            switch (bpc) {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    days = 31;
                    break;
                case 4:
                case 6:
                case 9:
                case 11:
                    days = 30;
                    break;
                case 2:
                    // The year passes through UINT_TO_INT into a short before the Gregorian leap
                    // test.
                    year = __ConversionFunctions.UINT_TO_INT(bpb);
                    // A year is leap when divisible by 400, or by 4 but not by 100. So 2000 gives
                    // 29, 1900 gives 28, 2024 gives 29 and 2023 gives 28.
                    if ((((year % 400) == 0) | (((year % 4) == 0) & (!((year % 100) == 0))))) {
                        days = 29;
                    }
                    else {
                        days = 28;
                    }
                    break;
                default:
                    break;
            }
            return days;
        }

        //> Labels: IEC
        ///<summary>
        ///     <para>
        ///         <b>Draws the visualization element's fields.</b>
        ///     </para>
        /// </summary>
        public virtual void uvu(IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            short field = 0;
            ElementLook textFormat = new ElementLook(GlobalContext);
            FilledColorScheme textColors = new FilledColorScheme(GlobalContext);
            Urc style = new Urc(GlobalContext);
            VisuRectangle clip = new VisuRectangle(GlobalContext);
            ChildSlots messageRect = new ChildSlots(GlobalContext);
            ChildSlots fieldRect = new ChildSlots(GlobalContext);
            short lastField = default(short);
            bool showMessage = default(bool);
            {
                // All field and message drawing below happens inside this clip taken from Bounds.
                clip = g.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
                // The clip pushed here is released by CloseClip at the end, so both calls stay paired.
                this.Data.GlobalData.ChartMath.OpenClip(clip, this.Data.PaintBuffer, GlobalContext);
                showMessage = false;
                // With baq set, one slot is reserved, so this count is uss-1 instead of uss. A
                // value of 0 means the drawing loop below would have no field to draw, so a
                // message may be shown instead.
                if (this.uqz.juf.baq == true) {
                    lastField = (short)((this.uss - 1));
                }
                else {
                    lastField = this.uss;
                }
                // Outside Commands.IsRunning, qei is first copied into uqy. An empty uqy (first
                // character 0) selects the default-format message; otherwise bit 0 of urm.qed
                // selects the placeholder message.
                if (!(g.Visuelembase.Commands.IsRunning)) {
                    this.uqy.__MOVE(this.qei);
                    if (lastField == 0) {
                        if (this.uqy.getCharacter(0) == 0) {
                            this.uqy.__MOVE(new __IecString(49, "using default format string"));
                            showMessage = true;
                        }
                        else
                        {
                            if ((this.urm.qed & 1) != 0) {
                                this.uqy.__MOVE(new __IecString(49, "Too many placeholder"));
                                showMessage = true;
                            }
                        }
                    }
                }
                else
                {
                    // While running, uqy is not refreshed from qei and only the placeholder check
                    // on bit 0 of urm.qed applies.
                    if (lastField == 0) {
                        if ((this.urm.qed & 1) != 0) {
                            this.uqy.__MOVE(new __IecString(49, "Too many placeholder"));
                            showMessage = true;
                        }
                    }
                }
                // lastField becomes the index of the last drawable field: uss-2 with baq set,
                // uss-1 otherwise. For example, uss 4 with baq draws fields 0 to 2.
                if (showMessage == false) {
                    if (this.uqz.juf.baq == true) {
                        lastField = (short)((this.uss - 2));
                    }
                    else {
                        lastField = (short)((this.uss - 1));
                    }
                    field = 0;
                    for (; field <= lastField; field++) {
                        fieldRect = (ChildSlots)(this.url[field]).__getDeepCopy(GlobalContext);
                        // When not running, every field uses urb. While running, the field whose
                        // index equals ugv.utd uses urd and all others use urb.
                        if (!(g.Visuelembase.Commands.IsRunning)) {
                            style = (Urc)this.uqz.urb.__getDeepCopy(GlobalContext);
                        }
                        else if (field == this.ugv.utd) {
                            style = (Urc)this.uqz.urd.__getDeepCopy(GlobalContext);
                            // Items[2] and Items[3] are the two bottom corners (see the corner
                            // layout in ProcessText). The bottom edge moves down 1 when urb has
                            // ugc and urd lacks it, and up 1 in the reverse case.
                            if (this.uqz.urb.ugc) {
                                if (!style.ugc) {
                                    fieldRect.Items[2].Y = (short)((fieldRect.Items[2].Y + 1));
                                    fieldRect.Items[3].Y = fieldRect.Items[2].Y;
                                }
                            }
                            else if (style.ugc) {
                                fieldRect.Items[2].Y = (short)((fieldRect.Items[2].Y - 1));
                                fieldRect.Items[3].Y = fieldRect.Items[2].Y;
                            }
                        }
                        else {
                            style = (Urc)this.uqz.urb.__getDeepCopy(GlobalContext);
                        }
                        // ufu picks ValueA 0 or 1 and ugc picks ValueB 0 or 5. The message branch
                        // below repeats the same mapping.
                        if (style.ufu) {
                            textFormat.ValueA = (long)(0);
                        }
                        else {
                            textFormat.ValueA = (long)(1);
                        }
                        if (style.ugc) {
                            textFormat.ValueB = (long)(0);
                        }
                        else {
                            textFormat.ValueB = (long)(5);
                        }
                        textFormat.Version = style.Version;
                        // Colours go through uint before widening to long, so they are stored as
                        // unsigned values.
                        textColors.SecondaryColor = (long)(((uint)(style.mwi)));
                        textColors.PrimaryColor = (long)(((uint)(style.PrimaryColor)));
                        // rv draws the background with style.uge, then DrawText writes the field
                        // string with the flag true; the message path passes false instead.
                        this.Data.GlobalData.ChartMath.rv(fieldRect, style.uge, textFormat, textColors, this.Data, this.Data.PaintBuffer, GlobalContext);
                        this.Data.GlobalData.ChartMath.DrawText(fieldRect, style.rg, this.urk[field].uuo.value, true, 5, this.Data, this.Data.PaintBuffer, GlobalContext);
                    }
                }
                else {
                    // The message uses the whole Bounds rectangle, narrowed on the right when baq
                    // is set.
                    messageRect = (ChildSlots)(this.Bounds).__getDeepCopy(GlobalContext);
                    if (this.uqz.juf.baq == true) {
                        // Items[1] and Items[2] are the right corners. The new right X is left X +
                        // Extra1 - Extra2; for example 10 + 100 - 20 = 90.
                        messageRect.Items[1].X = (short)((messageRect.Items[0].X + this.Position.Extra1) - this.Position.Extra2);
                        messageRect.Items[2].X = messageRect.Items[1].X;
                    }
                    style = (Urc)this.uqz.urb.__getDeepCopy(GlobalContext);
                    if (style.ufu) {
                        textFormat.ValueA = (long)(0);
                    }
                    else {
                        textFormat.ValueA = (long)(1);
                    }
                    // The message rectangle is always inset by 1 at the top and left. It is also
                    // inset by 1 at the bottom when ugc is set, and by another 1 at the bottom
                    // when kkh is 10, so ugc set with kkh 10 raises the bottom by 2.
                    if (style.ugc) {
                        textFormat.ValueB = (long)(0);
                        messageRect.Items[0].Y = (short)((messageRect.Items[0].Y + 1));
                        messageRect.Items[1].Y = messageRect.Items[0].Y;
                        messageRect.Items[2].Y = (short)((messageRect.Items[2].Y - 1));
                        messageRect.Items[3].Y = messageRect.Items[2].Y;
                    }
                    else {
                        textFormat.ValueB = (long)(5);
                        messageRect.Items[0].Y = (short)((messageRect.Items[0].Y + 1));
                        messageRect.Items[1].Y = messageRect.Items[0].Y;
                    }
                    messageRect.Items[0].X = (short)((messageRect.Items[0].X + 1));
                    messageRect.Items[3].X = messageRect.Items[0].X;
                    if (this.kkh == 10) {
                        messageRect.Items[2].Y = (short)((messageRect.Items[2].Y - 1));
                        messageRect.Items[3].Y = messageRect.Items[2].Y;
                    }
                    textFormat.Version = style.Version;
                    textColors.SecondaryColor = (long)(((uint)(style.mwi)));
                    textColors.PrimaryColor = (long)(((uint)(style.PrimaryColor)));
                    this.Data.GlobalData.ChartMath.rv(messageRect, style.uge, textFormat, textColors, this.Data, this.Data.PaintBuffer, GlobalContext);
                    this.Data.GlobalData.ChartMath.DrawText(messageRect, style.rg, this.uqy.value, false, 5, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
                this.Data.GlobalData.ChartMath.CloseClip(clip, this.Data.PaintBuffer, GlobalContext);
            }
        }
        
        //> Labels: IEC
        ///<summary>
        ///     <para>
        ///         <b>Paint a single time element.</b>
        ///     </para>
        /// </summary>
        public virtual bool ProcessText(VisualElementState ux, FilledColorScheme @add, ElementLook ade, short adf, short adc, long wa, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;

            // Both parameters are replaced by their __getDeepCopy results before use, and those
            // results are what utv and utw keep later.
            @add = (FilledColorScheme)(@add).__getDeepCopy(GlobalContext);
            ade = (ElementLook)(ade).__getDeepCopy(GlobalContext);
            bool ret = default(bool);
            ChildSlots hitRect = new ChildSlots(GlobalContext);
            ChildSlots drawRect = new ChildSlots(GlobalContext);
            VisuRectangle clip = new VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            {
                // Builds a four-corner region from TempStore's TopLeft and BottomRight after
                // mapping each through sy. The order is Items[0] top-left, Items[1] top-right,
                // Items[2] bottom-right, Items[3] bottom-left. For example, (10,20) and (50,40)
                // give (10,20), (50,20), (50,40), (10,40).
                hitRect.Items[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ux.TempStore.TopLeft.__getDeepCopy(GlobalContext);
                hitRect.Items[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ux.TempStore.BottomRight.__getDeepCopy(GlobalContext);
                hitRect.Items[0] = this.Data.GlobalData.ChartMath.sy(hitRect.Items[0], GlobalContext);
                hitRect.Items[2] = this.Data.GlobalData.ChartMath.sy(hitRect.Items[2], GlobalContext);
                origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(hitRect.Items[0]).__getDeepCopy(GlobalContext);
                hitRect.Items[1].X = hitRect.Items[2].X;
                hitRect.Items[1].Y = hitRect.Items[0].Y;
                hitRect.Items[3].X = hitRect.Items[0].X;
                hitRect.Items[3].Y = hitRect.Items[2].Y;
                // drawRect is taken before hitRect grows by ade.Version, then shrinks by adf on
                // all four sides. With adf 2, the example becomes (12,22) to (48,38).
                drawRect = (ChildSlots)(hitRect).__getDeepCopy(GlobalContext);
                g.Visuelembase.InflateRegion(hitRect, ade.Version, GlobalContext);
                g.Visuelembase.DeflateRegion(drawRect, adf, adf, adf, adf, GlobalContext);

                // When baq is set, Bit1 of ugv.usz is set and ugv.utd is -1, nothing is drawn now.
                // The rectangle, colours and look are parked in utu, utv and utw with utt raised,
                // so aqv draws them after painting utf.utq. ret is never set true, so every path
                // returns false.
                if (((this.uqz.juf.baq & ((this.ugv.usz & g.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)) & (this.ugv.utd == -1)))
                {
                    this.utt = true;
                    this.utu = (ChildSlots)(drawRect).__getDeepCopy(GlobalContext);
                    this.utv = (FilledColorScheme)(@add).__getDeepCopy(GlobalContext);
                    this.utw = (ElementLook)(ade).__getDeepCopy(GlobalContext);
                    return ret;
                }

                // When the SecondarySlots entry for the current Level is 0, ugv.utd is reset to 0
                // unless origin matches the top-left corner of utr.
                if (ux.SecondarySlots[ux.Level] == 0)
                {
                    clip = g.Visuelembase.RegionToRect(this.utr, GlobalContext);
                    if (!((origin.X == clip.TopLeft.X) && (origin.Y == clip.TopLeft.Y)))
                    {
                        this.ugv.utd = 0;
                    }
                }
                // The larger hitRect decides whether anything is painted; qj then fills the
                // smaller drawRect.
                if (this.Data.GlobalData.ChartMath.DrawRegion(hitRect, this.Data, GlobalContext))
                {
                    this.Data.GlobalData.ChartMath.qj(drawRect, 0, ade, @add, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                }

                return ret;
            }
        }
        
        //> Labels: IEC
        ///<summary>
        ///     <para>
        ///         <b>Increments the selected part of the date and time value.</b>
        ///     </para>
        /// </summary>
        public virtual bool uvz(IGlobalContext GlobalContext)
        {
            // Returns false only when ugv.utd is -1 or uxm maps it to -1. Every other path returns
            // true, including the early exits for parts that are refused. Only the path that
            // reaches the end calls uvm and uwp.
            bool handled = default(bool);
            bool clampDay = true;
            bool dateChanged = false;
            Gth date = new Gth(GlobalContext);
            short part = 0;
            {
                handled = false;
                if (this.ugv.utd == -1) {
                    return handled;
                }
                // uxm turns the field index in utd into an index into urm.uro, and the qeo code
                // there picks the branch below.
                part = this.uxm(this.ugv.utd, GlobalContext);
                if (part == -1) {
                    return handled;
                }
                // The qeo 44/43 branch steps bpd. With uri 19 nothing changes; with uri 7 it stops
                // at 49 and with uri 32 at 65535, without wrapping. Otherwise it wraps within the
                // month using uvq.
                if ((this.urm.uro[part].qeo == 44) || (this.urm.uro[part].qeo == 43)) {
                    if ((this.uri == 19)) {
                        handled = true;
                        return handled;
                    }
                    if ((this.uri == 7)) {
                        if ((this.ugv.uta.bpd < 49)) {
                            this.ugv.uta.bpd = ((ushort)(this.ugv.uta.bpd + 1));
                        }
                    }
                    else if ((this.uri == 32)) {
                        if ((this.ugv.uta.bpd < 65535)) {
                            this.ugv.uta.bpd = ((ushort)(this.ugv.uta.bpd + 1));
                        }
                    }
                    else
                    {
                        // The wrap is bpd % days + 1, so 15 in a 31-day month gives 16 and 31
                        // gives 1. dateChanged then sends the result through uxl below.
                        this.ugv.uta.bpd = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)(__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpd) % this.uvq(this.ugv.uta.bpb, this.ugv.uta.bpc, GlobalContext) + 1))));
                        dateChanged = true;
                    }
                }
                else if ((this.urm.uro[part].qeo == 42) || (this.urm.uro[part].qeo == 41))
                {
                    // handled takes uwk's result here, but it is set true at the end regardless.
                    handled = this.uwk(this.ugv.uta.bpk + 1, GlobalContext);
                }
                else if ((this.urm.uro[part].qeo == 40))
                {
                    // qeo 40 and 45 pass bpk+1 or bpl+1 to uwx with an empty string. If uwx
                    // returns false, the method returns true at once and skips clamping, uxl, uvm
                    // and uwp.
                    handled = this.uwx(this.ugv.utd, this.ugv.uta.bpk + 1, new __IecString(0, ""), GlobalContext);
                    if (!handled) {
                        handled = true;
                        return handled;
                    }
                }
                else if ((this.urm.uro[part].qeo == 45))
                {
                    handled = this.uwx(this.ugv.utd, this.ugv.uta.bpl + 1, new __IecString(0, ""), GlobalContext);
                    if (!handled) {
                        handled = true;
                        return handled;
                    }
                }
                else if ((this.urm.uro[part].qeo == 49) || (this.urm.uro[part].qeo == 48) || (this.urm.uro[part].qeo == 47) || (this.urm.uro[part].qeo == 46))
                {
                    // Month and year parts are refused (return true, no change) for uri 19, 7 and
                    // 32. Otherwise bpc % 12 + 1 wraps 12 back to 1.
                    if ((this.uri == 19) | (this.uri == 7) | (this.uri == 32)) {
                        handled = true;
                        return handled;
                    }
                    this.ugv.uta.bpc = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)(__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpc) % 12 + 1))));
                    dateChanged = true;
                }
                else if ((this.urm.uro[part].qeo == 52) || (this.urm.uro[part].qeo == 51) || (this.urm.uro[part].qeo == 50))
                {
                    if ((this.uri == 19) | (this.uri == 7) | (this.uri == 32)) {
                        handled = true;
                        return handled;
                    }
                    // The year adds one without wrapping.
                    this.ugv.uta.bpb = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)(__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpb) + 1))));
                    dateChanged = true;
                }
                else if ((this.urm.uro[part].qeo == 62) || (this.urm.uro[part].qeo == 63))
                {
                    // uri 18 refuses every part from here down. The qeo 64 part is also refused
                    // for uri 20.
                    if ((this.uri == 18)) {
                        handled = true;
                        return handled;
                    }
                    // This hour step stays within the same half of the day: 23 goes to 12 and 11
                    // goes to 0. Other values add 1 mod 24, so 5 goes to 6 and 17 to 18.
                    if ((this.ugv.uta.bpe == 23)) {
                        this.ugv.uta.bpe = 12;
                    }
                    else if ((this.ugv.uta.bpe == 11)) {
                        this.ugv.uta.bpe = 0;
                    }
                    else
                    {
                        this.ugv.uta.bpe = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpe) + 1) % 24))));
                    }
                }
                else if ((this.urm.uro[part].qeo == 60) || (this.urm.uro[part].qeo == 61))
                {
                    if ((this.uri == 18)) {
                        handled = true;
                        return handled;
                    }
                    // This hour part wraps over the full day, so 23 goes to 0.
                    this.ugv.uta.bpe = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpe) + 1) % 24))));
                }
                else if ((this.urm.uro[part].qeo == 67) || (this.urm.uro[part].qeo == 68))
                {
                    if ((this.uri == 18)) {
                        handled = true;
                        return handled;
                    }
                    // bpf and bpg wrap at 60, so 59 becomes 0.
                    this.ugv.uta.bpf = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpf) + 1) % 60))));
                }
                else if ((this.urm.uro[part].qeo == 69) || (this.urm.uro[part].qeo == 70))
                {
                    if ((this.uri == 18)) {
                        handled = true;
                        return handled;
                    }
                    this.ugv.uta.bpg = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpg) + 1) % 60))));
                }
                else if ((this.urm.uro[part].qeo == 64))
                {
                    if ((this.uri == 18) | (this.uri == 20)) {
                        handled = true;
                        return handled;
                    }
                    // bph, utb and utc wrap at 1000, so 999 becomes 0. utb and utc are stepped
                    // only when uri is 32.
                    this.ugv.uta.bph = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bph) + 1) % 1000))));
                }
                else if ((this.urm.uro[part].qeo == 65))
                {
                    if ((this.uri != 32)) {
                        handled = true;
                        return handled;
                    }
                    this.ugv.utb = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.utb) + 1) % 1000))));
                }
                else if ((this.urm.uro[part].qeo == 66))
                {
                    if ((this.uri != 32)) {
                        handled = true;
                        return handled;
                    }
                    this.ugv.utc = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.utc) + 1) % 1000))));
                }
                else if (((this.urm.uro[part].qeo == 71) || (this.urm.uro[part].qeo == 72)))
                {
                    if ((this.uri == 18)) {
                        handled = true;
                        return handled;
                    }
                    // Adding 12 mod 24 switches between the halves of the day: 9 becomes 21 and 21
                    // becomes 9.
                    this.ugv.uta.bpe = ((ushort)(__ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.ugv.uta.bpe) + 12) % 24))));
                }
                // Day clamping is skipped for uri 7 and 32, where bpd may exceed any month length
                // (up to 49 or 65535 above).
                if ((this.uri == 7) | (this.uri == 32)) {
                    clampDay = false;
                }
                if ((clampDay)) {
                    // Keeps bpd inside the month after a month or year step. For example, month 1
                    // of 2023 with bpd 31 stepped to month 2 gives uvq 28, so bpd becomes 28.
                    if ((__ConversionFunctions.INT_TO_UINT(this.uvq(this.ugv.uta.bpb, this.ugv.uta.bpc, GlobalContext)) < this.ugv.uta.bpd)) {
                        this.ugv.uta.bpd = ((ushort)(__ConversionFunctions.INT_TO_UINT(this.uvq(this.ugv.uta.bpb, this.ugv.uta.bpc, GlobalContext))));
                    }
                }
                // After a day, month or year step, those three values go to uxl in a fresh Gth.
                // Five fields, including bpk and bpl, are then copied back from it.
                if ((dateChanged)) {
                    date.bpd = ((ushort)(this.ugv.uta.bpd));
                    date.bpc = ((ushort)(this.ugv.uta.bpc));
                    date.bpb = ((ushort)(this.ugv.uta.bpb));
                    this.uxl(date, GlobalContext);
                    this.ugv.uta.bpd = ((ushort)(date.bpd));
                    this.ugv.uta.bpk = ((ushort)(date.bpk));
                    this.ugv.uta.bpl = ((ushort)(date.bpl));
                    this.ugv.uta.bpc = ((ushort)(date.bpc));
                    this.ugv.uta.bpb = ((ushort)(date.bpb));
                }
                // uvm and uwp both receive the updated uta together with utb and utc, and run only
                // on this final path.
                this.uvm(this.ugv.uta, this.ugv.utb, this.ugv.utc, GlobalContext);
                this.uwp(this.ugv.uta, this.ugv.utb, this.ugv.utc, GlobalContext);
                handled = true;
                return handled;
            }
        }
        
        //> Labels: IEC
        ///<summary>
        ///     <para>
        ///         <b>Updates the visualization element's fields and checks if an input element has been activated.</b>
        ///     </para>
        /// </summary>
        public virtual bool uwb(VisuEvent vk, bool uxp, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            bool ret = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short field = default(short);
            short lastField = default(short);
            Gth now = new Gth(GlobalContext);
            short inputField = 0;
            {
                ret = false;
                // The event point goes through the same sy mapping ProcessText applies to its
                // corners, before uqd tests it against Position.
                point = g.Visuelembase.GetEventPoint(vk, GlobalContext);
                point = this.Data.GlobalData.ChartMath.sy(point, GlobalContext);
                if (g.Visuelemsdatetime.uqd(point, this.Position, GlobalContext))
                {
                    // Uses the same last-field index as the drawing loop in uvu, so hit testing
                    // and drawing cover the same rectangles.
                    if (this.uqz.juf.baq == true) {
                        lastField = (short)((this.uss - 2));
                    }
                    else {
                        lastField = (short)((this.uss - 1));
                    }
                    field = 0;
                    for (; field <= lastField; field++) {
                        // The first field whose url rectangle contains the point ends the search.
                        // An input field (uup 1) becomes ugv.utd and the method returns true; any
                        // other field returns false without changing utd.
                        if (g.Visuelembase.IsPointInRegion(point, this.url[field], GlobalContext)) {
                            if (this.urk[field].uup == 1)
                            {
                                this.ugv.utd = field;
                                // XOR only clears Bit1 here because the bit was just tested as
                                // set; & 255 keeps the low byte.
                                if ((this.ugv.usz & g.Visuelemsdatetime.DateTimeMasks.Bit1) != 0) {
                                    this.ugv.usz = ((short)(((this.ugv.usz ^ g.Visuelemsdatetime.DateTimeMasks.Bit1) & 255)));
                                }
                                // With uxp false, frb gets the field's uuo and the qeo of
                                // urm.uro[inputField]. With uxp true, uwq(true) runs only if uxf
                                // returns false.
                                if (false == uxp) {
                                    this.utz = false;
                                    this.frb(this.urk[field].uuo, this.urm.uro[inputField].qeo, GlobalContext);
                                }
                                else
                                {
                                    if (false == this.uxf(GlobalContext)) {
                                        this.uwq(true, GlobalContext);
                                    }
                                }
                                ret = true;
                                return ret;
                            }
                            return ret;
                        }
                        // inputField counts the input fields before the hit, so urm.uro is indexed
                        // by input ordinal, not by field index. With uup values 0, 1, 1, a hit on
                        // field 2 uses urm.uro[1].
                        if (this.urk[field].uup == 1) {
                            inputField++;
                        }
                    }
                    // With baq set, a hit inside utr toggles Bit1, so repeated hits alternate
                    // between set and clear. This path returns false.
                    if (this.uqz.juf.baq == true) {
                        if (g.Visuelembase.IsPointInRegion(point, this.utr, GlobalContext)) {
                            this.ugv.usz = ((short)(((this.ugv.usz ^ g.Visuelemsdatetime.DateTimeMasks.Bit1) & 255)));
                            if ((this.ugv.usz & g.Visuelemsdatetime.DateTimeMasks.Bit1) != 0) {
                                // Once Bit1 is set, amg is refreshed via uwh and Update only when
                                // uuj is 0. unb then gets year, month and day from gzs for uri 7,
                                // 32 or 19, and from ugv.uta otherwise. After that uwo runs, and
                                // while Commands.IsRunning, StyleFallback targets this element.
                                if (this.uuj == 0) {
                                    this.utf.utq.amg = this.uwh(GlobalContext);
                                    this.utf.utq.Update(GlobalContext);
                                }
                                if ((this.uri == 7) | (this.uri == 32) | (this.uri == 19)) {
                                    g.Visuelembase.gzs(now, GlobalContext);
                                    this.utf.utq.unb(now.bpb, now.bpc, now.bpd, GlobalContext);
                                }
                                else
                                {
                                    this.utf.utq.unb(this.ugv.uta.bpb, this.ugv.uta.bpc, this.ugv.uta.bpd, GlobalContext);
                                }
                                this.uwo(GlobalContext);
                                if ((object)this.ugv != g.Visuelembase.Constants2.NullObject) {
                                    if (g.Visuelembase.Commands.IsRunning) 
                                    {
                                        g.Visuelembase.Commands.StyleFallback.SetTarget(this, this.Data, GlobalContext);
                                    }
                                }
                            }
                            else {
                                // Once Bit1 is cleared, utd points at the last slot, uss-1, rather
                                // than at a text field.
                                this.ugv.utd = (short)((this.uss - 1));
                            }
                            return ret;
                        }
                    }
                }
                else {
                    // For a point outside the uqd area, uuv(13, 0) runs only if Bit0 is set. Then
                    // uwq(false) runs, utd becomes -1 and Bit1 is cleared, so a later uvz call
                    // returns false.
                    if ((this.ugv.usz & g.Visuelemsdatetime.DateTimeMasks.Bit0) != 0) {
                        this.uuv(13, 0, GlobalContext);
                    }
                    this.uwq(false, GlobalContext);
                    this.ugv.utd = -1;
                    if ((this.ugv.usz & g.Visuelemsdatetime.DateTimeMasks.Bit1) != 0) {
                        this.ugv.usz = ((short)(((this.ugv.usz ^ g.Visuelemsdatetime.DateTimeMasks.Bit1) & 255)));
                    }
                }
            }
            return ret;
        }
        
        ///<summary>
        ///     <para>
        ///         <b>Draws the calendar popup.</b>
        ///     </para>
        /// </summary>
        public virtual void aqv(long nb, IGlobalContext GlobalContext)
        {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            bool hasClip = default(bool);
            Dna savedClip = new Dna(GlobalContext);
            VisuRectangle clip = new VisuRectangle(GlobalContext);
            {
                // Nothing is drawn unless Bit1 of ugv.usz is set, which is the state uwb toggles
                // on utr.
                if ((this.ugv.usz & g.Visuelemsdatetime.DateTimeMasks.Bit1) != 0) {
                    // When ugv.mcq.dpj holds, ss installs mcq for the duration and savedClip is
                    // reinstated afterwards. If qe.dpj is false, savedClip stays the Dna created
                    // above, and that is what gets reinstated.
                    hasClip = this.ugv.mcq.dpj(GlobalContext);
                    if ((hasClip)) {
                        if (this.Data.GlobalData.ChartMath.qe.dpj(GlobalContext)) {
                            savedClip = this.Data.GlobalData.ChartMath.rw(GlobalContext);
                        }
                        this.Data.GlobalData.ChartMath.ss(this.ugv.mcq, GlobalContext);
                    }
                    this.utf.utq.Paint(nb, GlobalContext);
                    // Draws what ProcessText deferred: utu with utw and utv, clipped to the
                    // rectangle of utf.utq.amh and drawn after utf.utq itself has been painted.
                    if ((this.utt)) {
                        if (this.Data.GlobalData.ChartMath.DrawRegion(this.utu, this.Data, GlobalContext)) {
                            clip = g.Visuelembase.RegionToRect(this.utf.utq.amh, GlobalContext);
                            this.Data.GlobalData.ChartMath.OpenClip(clip, this.Data.PaintBuffer, GlobalContext);
                            this.Data.GlobalData.ChartMath.qj(this.utu, 0, this.utw, this.utv, true, this.Data, this.Data.PaintBuffer, GlobalContext);
                            this.Data.GlobalData.ChartMath.CloseClip(clip, this.Data.PaintBuffer, GlobalContext);
                        }
                    }
                    if ((hasClip)) {
                        this.Data.GlobalData.ChartMath.ss(savedClip, GlobalContext);
                    }
                }
            }
        }
    }
}
