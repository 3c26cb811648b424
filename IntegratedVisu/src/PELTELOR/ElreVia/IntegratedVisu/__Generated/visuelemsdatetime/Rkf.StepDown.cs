/*
 * A partial of Rkf, a positioned visual element that paints itself and edits the record held in
 * rag.rld, plus rag.rle and rag.rlf. rpq lowers one field of that record, picked by the noa code
 * of the selected rkt entry and limited by rkr. It then hands the record on through ros and rpu,
 * and rpu passes a copy on to hds. rps turns a short or long month name back into its index 1 to
 * 12, and rds loads style flags and frame widths into rki. rpv, rpt, rpw and ldz share an input
 * lock through the __Rkf__rnq and __Rkf__rnr slots of the global context. rpt and rpv(false)
 * release the lock only when rpw reports that this element's ksh holds it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public partial class Rkf : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy,
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess,
        PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        /// <summary>
        /// Stores adv in Visualisation before calling AttachVisualisation, so that property is
        /// already set during the attach call. lw_Result is never assigned, so Initialize always
        /// returns false.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool lw_Result = default(bool);
            this.Visualisation = adv;
            this.AttachVisualisation(adv, GlobalContext);
            return lw_Result;
        }
        
        /// <summary>
        /// nb is used as a bit mask of pass flags: the 4 bit gates the roq setup and the arrow
        /// child, PaintsInThisPass judges the body, and the 2 bit gates the error frame. The result
        /// is false unless PaintContent runs and returns true.
        /// </summary>
        public override bool Paint(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext lc_GlobalContext = ((__GlobalContext)(GlobalContext));
            bool lOutput = default(bool);
            // This freshly built ChildSlots is replaced by a deep copy of Bounds before it is
            // read, so only the copied region is ever inflated or drawn.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots lsTmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // The block runs when nb has the 4 bit set, e.g. nb = 6 enters it and nb = 3 does not.
            // It runs whether or not the element is enabled.
            if (!(0 == (nb & 4))) {
                // roq runs at most once while rkx is 0, because rky is set right after it. Later
                // passes skip it unless rky is cleared somewhere else.
                if (((this.rkx == 0) 
                            && !(this.rky))) {
                    this.roq(GlobalContext);
                    this.rky = true;
                }
                // rlk.rlv is painted with the same nb and context only while rki.hwe.baq is set.
                // rds fills that flag from the "Element-DateTimePicker-Arrow-ShowArrow" style
                // value.
                if (this.rki.hwe.baq) {
                    this.rlk.rlv.Paint(nb, GlobalContext);
                }
            }
            if (this.IsEnabled) {
                // The body is painted only when the element is enabled and PaintsInThisPass
                // accepts nb together with StaticStateSet.
                if (lc_GlobalContext.Visuelembase.PaintsInThisPass(nb, this.StaticStateSet, GlobalContext)) {
                    // Bounds is deep-copied so that InflateRegion grows only lsTmp by LineWidth
                    // and the element's own Bounds stays unchanged. DrawRegion then receives the
                    // grown region together with Data.
                    lsTmp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.Bounds.__getDeepCopy(GlobalContext)));
                    lc_GlobalContext.Visuelembase.InflateRegion(lsTmp, this.LineWidth, GlobalContext);
                    
                    if (this.Data.GlobalData.ChartMath.DrawRegion(lsTmp, this.Data, GlobalContext)) {
                        // This is the only assignment that can make Paint return true.
                        // PaintContent receives the original nb.
                        lOutput = this.PaintContent(nb, GlobalContext);
                    }
                }
            }
            // The error frame is drawn when fpo is nonzero, its 2147483648 bit (bit 31) is clear
            // and nb has the 2 bit set. For example, fpo = 5 with nb = 2 draws it, while fpo =
            // 2147483653 does not. This check runs even for a disabled element.
            if (((!(0 == this.fpo) 
                        && (0 == (this.fpo & 2147483648L))) 
                        && (2 == (nb & 2)))) {
                // DrawErrorFrame gets the unmodified Bounds, not the inflated copy, together with
                // fpp.
                lc_GlobalContext.Visuelembase.DrawErrorFrame(this.Data, this.Bounds, this.fpp, GlobalContext);
            }
            return lOutput;
        }
        
        /// <summary>
        /// Lowers one field by one step. The field is chosen by the noa code of rmi[0] of the rkt
        /// entry at index rag.rlg, and rkr can veto the change. The result is false only when
        /// rag.rlg is -1; every other path returns true. Fields wrap around within their range,
        /// except bpb, which stops at 1970, and bpd under rkr 7 or 32. Paths that do not return
        /// early end with the bpd clamp, the optional rqq pass, then ros and rpu.
        /// </summary>
        public virtual bool rpq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = default(bool);
            bool dateChanged = default(bool);
            bool clampDay = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn dateValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn(GlobalContext);
            result = false;
            // -1 marks that no rkt entry is selected. The method leaves before rkt is indexed with
            // it, and nothing is changed or forwarded.
            if ((this.rag.rlg == -1)) {
                return result;
            }
            // Codes 44 and 43 act on bpd, whose range depends on row(bpb, bpc).
            if (((this.rkt[this.rag.rlg].rny.rmi[0].noa == 44) 
                        || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 43))) {
                // With rkr 19 nothing is changed, and the method returns true without calling ros
                // or rpu.
                if ((19 == this.rkr)) {
                    result = true;
                    return result;
                }
                // With rkr 7 or 32, bpd only counts down to 0 and never wraps: 1 becomes 0 and 0
                // stays 0. dateChanged stays false, so rqq is not called, and clampDay is false
                // later as well.
                if (((7 == this.rkr) 
                            || (32 == this.rkr))) {
                    // The check keeps the subtraction from going below zero before the 65535 mask
                    // is applied.
                    if ((0 < this.rag.rld.bpd)) {
                        this.rag.rld.bpd = ((this.rag.rld.bpd - 1) & 65535);
                    }
                }
                else {
                    // Wraps bpd within 1 to n, where n = row(bpb, bpc), using ((bpd + n - 2) % n)
                    // + 1. With n = 30, bpd 1 becomes (1 + 28) % 30 + 1 = 30, and bpd 17 becomes
                    // 45 % 30 + 1 = 16. The UINT/INT conversions and the 65535 mask keep the
                    // stored value within 16 bits.
                    this.rag.rld.bpd = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)((((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpd) 
                                        + (this.row(this.rag.rld.bpb, this.rag.rld.bpc, GlobalContext) - 2)) 
                                        % this.row(this.rag.rld.bpb, this.rag.rld.bpc, GlobalContext)) 
                                        + 1))) & 65535);
                    dateChanged = true;
                }
            }
            else {
                // Codes 42 and 41 hand bpk - 1 to rpm. This branch then falls through to the
                // shared tail, which sets the result to true whatever rpm returned.
                if (((this.rkt[this.rag.rlg].rny.rmi[0].noa == 42) 
                            || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 41))) {
                    result = this.rpm((this.rag.rld.bpk - 1), GlobalContext);
                }
                else {
                    // Code 40 passes rag.rlg, bpk - 1 and an empty string to rqc. When rqc returns
                    // false, the method returns true at once and skips the clamp, rqq, ros and
                    // rpu. When rqc returns true, the shared tail runs.
                    if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == 40)) {
                        result = this.rqc(this.rag.rlg, (this.rag.rld.bpk - 1), new __Predefined.__IecString(0, ""), GlobalContext);
                        if (!(result)) {
                            result = true;
                            return result;
                        }
                    }
                    else {
                        // Code 45 follows the same pattern as code 40 but passes bpl - 1 to rqc.
                        if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == 45)) {
                            result = this.rqc(this.rag.rlg, (this.rag.rld.bpl - 1), new __Predefined.__IecString(0, ""), GlobalContext);
                            if (!(result)) {
                                result = true;
                                return result;
                            }
                        }
                        else {
                            // Codes 46 to 49 act on bpc. rkr 19, 7 or 32 blocks the change,
                            // returning true with nothing forwarded.
                            if (((((this.rkt[this.rag.rlg].rny.rmi[0].noa == 49) 
                                        || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 48)) 
                                        || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 47)) 
                                        || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 46))) {
                                if ((((19 == this.rkr) 
                                            || (7 == this.rkr)) 
                                            || (32 == this.rkr))) {
                                    result = true;
                                    return result;
                                }
                                // Wraps bpc within 1 to 12 using (bpc + 10) % 12 + 1: 1 becomes 12
                                // and 5 becomes 4. Setting dateChanged sends the record through
                                // rqq, and the later clamp caps bpd to row(bpb, new bpc).
                                this.rag.rld.bpc = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)((((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpc) 
                                                + 10) 
                                                % 12) 
                                                + 1))) & 65535);
                                dateChanged = true;
                            }
                            else {
                                // Codes 50 to 52 act on bpb. They are blocked by the same three
                                // rkr values as codes 46 to 49.
                                if ((((this.rkt[this.rag.rlg].rny.rmi[0].noa == 52) 
                                            || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 51)) 
                                            || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 50))) {
                                    if ((((19 == this.rkr) 
                                                || (7 == this.rkr)) 
                                                || (32 == this.rkr))) {
                                        result = true;
                                        return result;
                                    }
                                    // bpb is lowered by one and then held at 1970: 1971 becomes
                                    // 1970, and 1970 becomes 1969 and is reset to 1970. Because
                                    // row depends on bpb, the later clamp may also lower bpd.
                                    this.rag.rld.bpb = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpb) - 1))) & 65535);
                                    if ((this.rag.rld.bpb < 1970)) {
                                        this.rag.rld.bpb = 1970;
                                    }
                                    dateChanged = true;
                                }
                                else {
                                    // Codes 60 and 61 are blocked only by rkr 18. They wrap bpe
                                    // within 0 to 23: 0 becomes 23 and 9 becomes 8. dateChanged
                                    // stays false, so rqq is skipped for this and every later
                                    // branch.
                                    if (((this.rkt[this.rag.rlg].rny.rmi[0].noa == 61) 
                                                || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 60))) {
                                        if ((18 == this.rkr)) {
                                            result = true;
                                            return result;
                                        }
                                        this.rag.rld.bpe = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpe) 
                                                        + 23) 
                                                        % 24))) & 65535);
                                    }
                                    else {
                                        if (((this.rkt[this.rag.rlg].rny.rmi[0].noa == 63) 
                                                    || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 62))) {
                                            if ((18 == this.rkr)) {
                                                result = true;
                                                return result;
                                            }
                                            // Codes 62 and 63 step bpe within its own half of the
                                            // range. 12 becomes 23 and 0 becomes 11, and other
                                            // values drop by one (13 becomes 12, 1 becomes 0). A
                                            // value in 0 to 11 therefore stays in 0 to 11, and one
                                            // in 12 to 23 stays in 12 to 23.
                                            if ((12 == this.rag.rld.bpe)) {
                                                this.rag.rld.bpe = ((int)(((short)(23))));
                                            }
                                            else {
                                                if ((0 == this.rag.rld.bpe)) {
                                                    this.rag.rld.bpe = ((int)(((short)(11))));
                                                }
                                                else {
                                                    this.rag.rld.bpe = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpe) 
                                                                    + 23) 
                                                                    % 24))) & 65535);
                                                }
                                            }
                                        }
                                        else {
                                            // Codes 67 and 68 wrap bpf within 0 to 59 using (bpf +
                                            // 59) % 60, so 0 becomes 59. rkr 18 blocks the change.
                                            if (((this.rkt[this.rag.rlg].rny.rmi[0].noa == 68) 
                                                        || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 67))) {
                                                if ((18 == this.rkr)) {
                                                    result = true;
                                                    return result;
                                                }
                                                this.rag.rld.bpf = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpf) 
                                                                + 59) 
                                                                % 60))) & 65535);
                                            }
                                            else {
                                                // Codes 69 and 70 do the same for bpg within 0 to
                                                // 59, also blocked by rkr 18.
                                                if (((this.rkt[this.rag.rlg].rny.rmi[0].noa == 70) 
                                                            || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 69))) {
                                                    if ((18 == this.rkr)) {
                                                        result = true;
                                                        return result;
                                                    }
                                                    this.rag.rld.bpg = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpg) 
                                                                    + 59) 
                                                                    % 60))) & 65535);
                                                }
                                                else {
                                                    // Code 64 wraps bph within 0 to 999, so 0 becomes
                                                    // 999. rkr 18 or 20 blocks it.
                                                    if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == 64)) {
                                                        if (((18 == this.rkr) 
                                                                    || (20 == this.rkr))) {
                                                            result = true;
                                                            return result;
                                                        }
                                                        this.rag.rld.bph = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bph) 
                                                                        + 999) 
                                                                        % 1000))) & 65535);
                                                    }
                                                    else {
                                                        // Code 65 changes rag.rle, not a field of rag.rld,
                                                        // and only when rkr is exactly 32. It wraps within 0
                                                        // to 999. rle reaches ros and rpu as a separate
                                                        // argument.
                                                        if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == 65)) {
                                                            if ((!(32 == this.rkr))) {
                                                                result = true;
                                                                return result;
                                                            }
                                                            this.rag.rle = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rle) 
                                                                            + 999) 
                                                                            % 1000))) & 65535);
                                                        }
                                                        else {
                                                            // Code 66 does the same for rag.rlf, again only when
                                                            // rkr is 32.
                                                            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == 66)) {
                                                                if ((!(32 == this.rkr))) {
                                                                    result = true;
                                                                    return result;
                                                                }
                                                                this.rag.rlf = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rlf) 
                                                                                + 999) 
                                                                                % 1000))) & 65535);
                                                            }
                                                            else {
                                                                // Codes 71 and 72 shift bpe by 12 within 0 to 23, so
                                                                // 3 becomes 15 and 15 becomes 3. rkr 18 blocks the
                                                                // shift. A code matched by no branch changes
                                                                // nothing, but still reaches the shared tail and its
                                                                // ros and rpu calls.
                                                                if (((this.rkt[this.rag.rlg].rny.rmi[0].noa == 71) 
                                                                            || (this.rkt[this.rag.rlg].rny.rmi[0].noa == 72))) {
                                                                    if ((18 == this.rkr)) {
                                                                        result = true;
                                                                        return result;
                                                                    }
                                                                    this.rag.rld.bpe = (__Predefined.__ConversionFunctions.INT_TO_UINT((short)(((__Predefined.__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpe) 
                                                                                    + 12) 
                                                                                    % 24))) & 65535);
                                                                }
                                                                else {
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The clamp is skipped for rkr 7 or 32, the same values under which bpd counts down
            // without wrapping.
            if (((7 == this.rkr) 
                        || (32 == this.rkr))) {
                clampDay = false;
            }
            else {
                clampDay = true;
            }
            if (clampDay) {
                // Caps bpd to the row value for the current bpb and bpc. If row returns 28 and bpd
                // is 31, bpd becomes 28. The cap runs after every branch that reaches this point,
                // including branches that never touched bpd.
                if ((__Predefined.__ConversionFunctions.INT_TO_UINT(this.row(this.rag.rld.bpb, this.rag.rld.bpc, GlobalContext)) 
                            < this.rag.rld.bpd)) {
                    this.rag.rld.bpd = (__Predefined.__ConversionFunctions.INT_TO_UINT(this.row(this.rag.rld.bpb, this.rag.rld.bpc, GlobalContext)) & 65535);
                }
            }
            // Only bpd, bpc and bpb are copied into a new Fqn before rqq runs. Afterwards bpk and
            // bpl are taken from that Fqn along with the three copied fields, so rld gets whatever
            // rqq left in them.
            if (dateChanged) {
                dateValue.bpd = (this.rag.rld.bpd & 65535);
                dateValue.bpc = (this.rag.rld.bpc & 65535);
                dateValue.bpb = (this.rag.rld.bpb & 65535);
                this.rqq(dateValue, GlobalContext);
                this.rag.rld.bpd = (dateValue.bpd & 65535);
                this.rag.rld.bpk = (dateValue.bpk & 65535);
                this.rag.rld.bpl = (dateValue.bpl & 65535);
                this.rag.rld.bpc = (dateValue.bpc & 65535);
                this.rag.rld.bpb = (dateValue.bpb & 65535);
            }
            // ros and then rpu each receive the updated rld together with rle and rlf, in that
            // order, on every path that reaches the end.
            this.ros(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
            this.rpu(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
            result = true;
            return result;
        }
        
        /// <summary>
        /// Forwards the record to hds only when hds is not the NullObject constant and rkz is set;
        /// otherwise nothing happens. A deep copy of rrr is passed, so bwk receives its own Fqn
        /// rather than the caller's object.
        /// </summary>
        public virtual void rpu(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn rrr, int rmy, int rmz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext lc_GlobalContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn dateCopy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn)(rrr.__getDeepCopy(GlobalContext)));
            if ((!(((object)(this.hds)) == lc_GlobalContext.Visuelembase.Constants2.NullObject) 
                        && this.rkz)) {
                // rcc records bvw's value, masked to its low 32 bits, before bwk is given the new
                // values.
                this.rcc = (this.hds.bvw(GlobalContext) & 4294967295L);
                this.hds.bwk(dateCopy, rmy, rmz, GlobalContext);
            }
        }
        
        /// <summary>
        /// Reads the dialog result. A result of 1 sets rme, and any other value leaves rme as it
        /// was, because this method never clears it.
        /// </summary>
        public virtual void buf(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short dialogResult = default(short);
            dialogResult = bcx.GetResult(GlobalContext);
            if ((1 == dialogResult)) {
                this.rme = true;
            }
        }
        
        /// <summary>
        /// Returns the index 1 to 12 of the month name in rrs through rrt. rmx 47 checks the twelve
        /// ShortMonth names and rmx 46 the twelve long names. The first match sets rrt and returns
        /// true. Any other rmx, or no match, returns false and leaves rrt untouched. rrs is
        /// deep-copied on entry, so the caller's string is not touched through this parameter.
        /// </summary>
        public virtual bool rps(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rrs, short rmx, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rrt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext lc_GlobalContext = ((__GlobalContext)(GlobalContext));
            rrs = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(rrs.__getDeepCopy()));
            bool result = default(bool);
            short i = default(short);
            short written = default(short);
            char[] nameBuffer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString monthName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // The cast takes the reference to monthName.value without copying, so nameBuffer and
            // monthName point at the same char array at this point. frm writes into that array
            // starting at offset 0.
            nameBuffer = ((char[])(monthName.value));
            if ((47 == rmx)) {
                // Each pass writes the name for month i into nameBuffer, compares it with rrs, and
                // on a mismatch clears it before trying the next month.
                for (i = 1; (i <= 12); i = ((short)((i + 1)))) {
                    if ((1 == i)) {
                        // written is wrapped because frm reports its count through a ShortWrapper.
                        // The value is read back into written right after the call.
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                        this.rmf.frm(__GlobalContext.ShortMonthJan, nameBuffer, 0, writtenWrapper, GlobalContext);
                        written = writtenWrapper.value;
                    }
                    else {
                        if ((2 == i)) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                            this.rmf.frm(__GlobalContext.ShortMonthFeb, nameBuffer, 0, writtenWrapper, GlobalContext);
                            written = writtenWrapper.value;
                        }
                        else {
                            if ((3 == i)) {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                this.rmf.frm(__GlobalContext.ShortMonthMar, nameBuffer, 0, writtenWrapper, GlobalContext);
                                written = writtenWrapper.value;
                            }
                            else {
                                if ((4 == i)) {
                                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                    this.rmf.frm(__GlobalContext.ShortMonthApr, nameBuffer, 0, writtenWrapper, GlobalContext);
                                    written = writtenWrapper.value;
                                }
                                else {
                                    if ((5 == i)) {
                                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                        this.rmf.frm(__GlobalContext.ShortMonthMay, nameBuffer, 0, writtenWrapper, GlobalContext);
                                        written = writtenWrapper.value;
                                    }
                                    else {
                                        if ((6 == i)) {
                                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                            this.rmf.frm(__GlobalContext.ShortMonthJun, nameBuffer, 0, writtenWrapper, GlobalContext);
                                            written = writtenWrapper.value;
                                        }
                                        else {
                                            if ((7 == i)) {
                                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                this.rmf.frm(__GlobalContext.ShortMonthJul, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                written = writtenWrapper.value;
                                            }
                                            else {
                                                if ((8 == i)) {
                                                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                    this.rmf.frm(__GlobalContext.ShortMonthAug, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                    written = writtenWrapper.value;
                                                }
                                                else {
                                                    if ((9 == i)) {
                                                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                        this.rmf.frm(__GlobalContext.ShortMonthSep, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                        written = writtenWrapper.value;
                                                    }
                                                    else {
                                                        if ((10 == i)) {
                                                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                            this.rmf.frm(__GlobalContext.ShortMonthOct, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                            written = writtenWrapper.value;
                                                        }
                                                        else {
                                                            if ((11 == i)) {
                                                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                                this.rmf.frm(__GlobalContext.ShortMonthNov, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                                written = writtenWrapper.value;
                                                            }
                                                            else {
                                                                if ((12 == i)) {
                                                                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                                    this.rmf.frm(__GlobalContext.ShortMonthDec, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                                    written = writtenWrapper.value;
                                                                }
                                                                else {
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // CompareStrings returns 0 for equal text. For example, if rrs equals the text
                    // frm produced from ShortMonthMar on the third pass, rrt becomes 3.
                    if ((0 == lc_GlobalContext.Stringutils.CompareStrings(nameBuffer, rrs.value, GlobalContext))) {
                        rrt.value = i;
                        result = true;
                        return result;
                    }
                    // monthName is set back to EmptyText and written to 0 before the next month's
                    // name is produced.
                    monthName.__MOVE(__GlobalContext.EmptyText);
                    written = 0;
                }
            }
            else {
                // rmx 46 runs the same loop, using the long name constants.
                if ((46 == rmx)) {
                    for (i = 1; (i <= 12); i = ((short)((i + 1)))) {
                        if ((1 == i)) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                            this.rmf.frm(__GlobalContext.LongMonthJanuary, nameBuffer, 0, writtenWrapper, GlobalContext);
                            written = writtenWrapper.value;
                        }
                        else {
                            if ((2 == i)) {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                this.rmf.frm(__GlobalContext.LongMonthFebruary, nameBuffer, 0, writtenWrapper, GlobalContext);
                                written = writtenWrapper.value;
                            }
                            else {
                                if ((3 == i)) {
                                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                    this.rmf.frm(__GlobalContext.LongMonthMarch, nameBuffer, 0, writtenWrapper, GlobalContext);
                                    written = writtenWrapper.value;
                                }
                                else {
                                    if ((4 == i)) {
                                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                        this.rmf.frm(__GlobalContext.LongMonthApril, nameBuffer, 0, writtenWrapper, GlobalContext);
                                        written = writtenWrapper.value;
                                    }
                                    else {
                                        if ((5 == i)) {
                                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                            // The fifth entry uses the MonthNameMay constant. Its
                                            // place in the chain still maps it to index 5.
                                            this.rmf.frm(__GlobalContext.MonthNameMay, nameBuffer, 0, writtenWrapper, GlobalContext);
                                            written = writtenWrapper.value;
                                        }
                                        else {
                                            if ((6 == i)) {
                                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                this.rmf.frm(__GlobalContext.LongMonthJune, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                written = writtenWrapper.value;
                                            }
                                            else {
                                                if ((7 == i)) {
                                                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                    this.rmf.frm(__GlobalContext.LongMonthJuly, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                    written = writtenWrapper.value;
                                                }
                                                else {
                                                    if ((8 == i)) {
                                                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                        this.rmf.frm(__GlobalContext.LongMonthAugust, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                        written = writtenWrapper.value;
                                                    }
                                                    else {
                                                        if ((9 == i)) {
                                                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                            this.rmf.frm(__GlobalContext.LongMonthSeptember, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                            written = writtenWrapper.value;
                                                        }
                                                        else {
                                                            if ((10 == i)) {
                                                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                                this.rmf.frm(__GlobalContext.LongMonthOctober, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                                written = writtenWrapper.value;
                                                            }
                                                            else {
                                                                if ((11 == i)) {
                                                                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                                    this.rmf.frm(__GlobalContext.LongMonthNovember, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                                    written = writtenWrapper.value;
                                                                }
                                                                else {
                                                                    if ((12 == i)) {
                                                                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper writtenWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(written);
                                                                        this.rmf.frm(__GlobalContext.LongMonthDecember, nameBuffer, 0, writtenWrapper, GlobalContext);
                                                                        written = writtenWrapper.value;
                                                                    }
                                                                    else {
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The same match test as for short names: the first long name equal to rrs
                        // sets rrt to its index.
                        if ((0 == lc_GlobalContext.Stringutils.CompareStrings(nameBuffer, rrs.value, GlobalContext))) {
                            rrt.value = i;
                            result = true;
                            return result;
                        }
                        monthName.__MOVE(__GlobalContext.EmptyText);
                        written = 0;
                    }
                }
                else {
                }
            }
            // Reached only with false, either because no name matched or because rmx was neither
            // 46 nor 47.
            return result;
        }
        
        /// <summary>
        /// Unlocks Animation only if rpw reports that this element's ksh is the holder in
        /// __Rkf__rnq. Unlike rpv(false), it leaves the slot and Animation.Element as they are.
        /// </summary>
        public virtual void rpt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (this.rpw(GlobalContext)) {
                this.Data.InputData.Animation.IsLocked = false;
            }
        }
        
        /// <summary>
        /// Fills rki from style settings for rnm. Each rij or riq call gets rnm, a style key and a
        /// fallback value taken from the matching part of rnn.
        /// </summary>
        public virtual void rds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext lc_GlobalContext = ((__GlobalContext)(GlobalContext));
            long lastValue = default(long);
            // This arrow flag is the value Paint checks before painting rlk.rlv.
            this.rki.hwe.baq = lc_GlobalContext.Visuelemsdatetime.rij(this.rnm, new __Predefined.__IecString(38, "Element-DateTimePicker-Arrow-ShowArrow"), 1L, this.rnn.hwe.rkq, GlobalContext);
            this.rki.rkn.qzf = lc_GlobalContext.Visuelemsdatetime.rij(this.rnm, new __Predefined.__IecString(49, "Element-DateTimePicker-ElementRect-ShowBackground"), 1L, this.rnn.rkn.qzg, GlobalContext);
            this.rki.rkk.qzf = lc_GlobalContext.Visuelemsdatetime.rij(this.rnm, new __Predefined.__IecString(42, "Element-DateTimePicker-Cell-ShowBackground"), 1L, this.rnn.rkk.qzg, GlobalContext);
            this.rki.rkk.qzn = lc_GlobalContext.Visuelemsdatetime.rij(this.rnm, new __Predefined.__IecString(37, "Element-DateTimePicker-Cell-ShowFrame"), 1L, this.rnn.rkk.qzo, GlobalContext);
            this.rki.rkm.qzf = lc_GlobalContext.Visuelemsdatetime.rij(this.rnm, new __Predefined.__IecString(50, "Element-DateTimePicker-SelectedCell-ShowBackground"), 1L, this.rnn.rkm.qzg, GlobalContext);
            this.rki.rkm.qzn = lc_GlobalContext.Visuelemsdatetime.rij(this.rnm, new __Predefined.__IecString(45, "Element-DateTimePicker-SelectedCell-ShowFrame"), 1L, this.rnn.rkm.qzo, GlobalContext);
            this.rki.rkk.qzp = lc_GlobalContext.Visuelemsdatetime.riq(this.rnm, new __Predefined.__IecString(41, "Element-DateTimePicker-Cell-RectangleType"), this.rnn.rkk.qzq, GlobalContext);
            this.rki.rkm.qzp = lc_GlobalContext.Visuelemsdatetime.riq(this.rnm, new __Predefined.__IecString(49, "Element-DateTimePicker-SelectedCell-RectangleType"), this.rnn.rkk.qzq, GlobalContext);
            // When rnm is 0, the two frame widths come from Style.GetUDINT with a default of 1 and
            // are converted from UDINT to INT. For any other rnm, they are copied from rnn.
            if ((0 == this.rnm)) {
                // lastValue is passed through both wrappers in turn, so the value the first
                // GetUDINT call leaves in its wrapper becomes the input of the second call.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper selectedWidthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                selectedWidthWrapper.value = lastValue;
                long selectedFrameWidth = lc_GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DateTimePicker-SelectedCel-FrameWidth", 1L, selectedWidthWrapper, GlobalContext);
                lastValue = selectedWidthWrapper.value;
                this.rki.rkm.vi = __Predefined.__ConversionFunctions.UDINT_TO_INT(selectedFrameWidth);
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper cellWidthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                cellWidthWrapper.value = lastValue;
                long cellFrameWidth = lc_GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DateTimePicker-Cel-FrameWidth", 1L, cellWidthWrapper, GlobalContext);
                lastValue = cellWidthWrapper.value;
                this.rki.rkk.vi = __Predefined.__ConversionFunctions.UDINT_TO_INT(cellFrameWidth);
            }
            else {
                this.rki.rkm.vi = this.rnn.rkm.vi;
                this.rki.rkk.vi = this.rnn.rkk.vi;
            }
        }
        
        /// <summary>
        /// Takes the shared input lock when lis is true and releases it when lis is false. It does
        /// nothing when Data is the NullObject constant.
        /// </summary>
        public virtual void rpv(bool lis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext lc_GlobalContext = ((__GlobalContext)(GlobalContext));
            if ((((object)(this.Data)) == lc_GlobalContext.Visuelembase.Constants2.NullObject)) {
            }
            else {
                // Taking the lock writes ksh into __Rkf__rnq, sets IsLocked and makes this element
                // the Animation.Element. Any earlier holder is overwritten without a check.
                if (lis) {
                    ((__GlobalContext)(GlobalContext)).Visuelemsdatetime.__Rkf__rnq = this.ksh;
                    this.Data.InputData.Animation.IsLocked = lis;
                    this.Data.InputData.Animation.Element = this;
                }
                else {
                    // Only the current holder may release the lock, so a call from another element
                    // leaves the lock untouched. Releasing clears the slot first, then Element,
                    // then sets IsLocked to false.
                    if (this.rpw(GlobalContext)) {
                        ((__GlobalContext)(GlobalContext)).Visuelemsdatetime.__Rkf__rnq = null;
                        this.Data.InputData.Animation.Element = null;
                        this.Data.InputData.Animation.IsLocked = lis;
                    }
                }
            }
        }
        
        /// <summary>
        /// True when __Rkf__rnr refers to ksh while __Rkf__rnq does not. For example, rnr = ksh
        /// with rnq = null gives true, and both equal to ksh gives false.
        /// </summary>
        public virtual bool ldz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool lkg = default(bool);
            lkg = ((((object)(((__GlobalContext)(GlobalContext)).Visuelemsdatetime.__Rkf__rnr)) == this.ksh) 
                        && !((((object)(((__GlobalContext)(GlobalContext)).Visuelemsdatetime.__Rkf__rnq)) == this.ksh)));
            return lkg;
        }
        
        /// <summary>
        /// Reports whether this element holds the lock, by comparing the __Rkf__rnq reference with
        /// ksh through object casts. rpt and rpv use it to decide whether a release is allowed.
        /// </summary>
        public virtual bool rpw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool lkg = default(bool);
            lkg = ((((object)(((__GlobalContext)(GlobalContext)).Visuelemsdatetime.__Rkf__rnq)) == this.ksh));
            return lkg;
        }
        
        /// <summary>
        /// Returns false in every case. joj is deep-copied into a local that nothing else reads,
        /// and rrm is not read.
        /// </summary>
        public virtual bool eai(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString joj, short rrm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            joj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(joj.__getDeepCopy()));
            bool result = default(bool);
            return result;
        }
    }
}
