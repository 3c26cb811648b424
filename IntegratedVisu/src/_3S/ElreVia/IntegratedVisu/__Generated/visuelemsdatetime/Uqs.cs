/*
 * Part of the partial class Uqs: it lays out the Eo result of uwh, steps the fields of ugv.uta and
 * the counters utb and utc down by one in uwl, and matches a string against two sets of twelve
 * literals in uwn. uwh sizes its result from amg and screen limits when uuj is 0, and from the
 * fixed sizes in uuk otherwise. uwl reads the field selected by ugv.utd through uxm and urm.uro,
 * and may delegate to uwk or uwx. It then normalizes the date through uxl and finishes with uvm
 * and uwp. uri is shared by uwk and uwl and blocks certain edits, and ugv.usz carries flag bits
 * that uwh toggles. buf, acz and uwo are small hooks that react to a dialog result, a forwarded
 * value and the outcome of uwr.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public partial class Uqs : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Builds a new Eo and fills its vf, vg, uc and ud. When uuj is 0 they are derived from
        /// amg's bounds and kept within screenEnd. Any other uuj uses uuk's sizes and alignment
        /// selectors. cellWidth and cellHeight are locals that only shape vf and vg; they are not
        /// stored in __ret.
        /// </summary>
        public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo uwh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        { __GlobalContext __GCTX = (__GlobalContext) GlobalContext;
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo __ret = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
        short popupSize = 0;
        short cellWidth = 0;
        short cellHeight = 0;
        short popupRight = 0;
        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V unusedPoint = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V screenEnd = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V popupStart = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe elementRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
        short elementWidth = 0;
        short elementHeight = 0;
        // uuj 0 selects automatic sizing from the element. Every other value takes the else
        // branch, which copies uuk.uc and uuk.ud unchanged.
        if (((int) uuj) == 0)
        {
            // screenEnd starts as the __getDeepCopy result of ami.ago.vo. Its vf and vg act as the
            // limits in the placement checks below. After those checks the same variable is reused
            // to hold the far corner of the result.
            screenEnd = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V) ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V) ami.ago.vo.__getDeepCopy(GlobalContext));
            // Cbg fills elementRect from amg. Every width, height and offset below comes from
            // elementRect's vn and vo.
            __GCTX.Visuelembase.Cbg(amg, elementRect, GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe transformedRect = elementRect;
            ami.agg.ahg.sx(transformedRect, GlobalContext);
            // Both sizes are differences of vo and vn, wrapped to 16 bits by the short casts and
            // the mask. A negative difference stays negative rather than being clamped.
            elementWidth = (short) (((short) (elementRect.vo.vf - elementRect.vn.vf)) & 65535);
            elementHeight = (short) (((short) (elementRect.vo.vg - elementRect.vn.vg)) & 65535);
            // The size is three quarters of elementWidth, but never below 200. Example:
            // elementWidth 400 gives 400 * 0.75 = 300, so popupSize is 300. With elementWidth 200
            // the product is 150, and the Max raises it to 200.
            popupSize = System.Math.Max((short) (200), _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float) (((float) elementWidth) * 0.75f)));
            // uc and ud start equal, so the result is square until the vertical fallbacks below
            // shrink ud.
            __ret.uc = popupSize;
            __ret.ud = popupSize;
            // cellWidth is popupSize / 8 minus a small margin. Example: popupSize 300 gives 300 /
            // 8 = 37, and 37 * 8 = 296 is not greater than 300, so cellWidth becomes 36.
            cellWidth = (short) (((int) popupSize) / 8);
            if ((((int) cellWidth) * 8) > popupSize)
            {
                cellWidth = (short) (((int) cellWidth) - 2);
            }
            else
            {
                cellWidth = (short) (((int) cellWidth) - 1);
            }
            // In this branch cellHeight copies cellWidth. The manual branch instead derives
            // cellHeight from uuk.ud.
            cellHeight = cellWidth;
            // vf is the element's right end minus eight cells plus half a cell, and the Max keeps
            // the wrapped short at 0 or more. Example: vn.vf 100, elementWidth 400 and cellWidth
            // 36 give 100 + 400 - 288 + 18 = 230.
            __ret.vf = System.Math.Max((short) (0), (short) (((short) (((int) elementRect.vn.vf) + ((int) elementWidth) - (((int) cellWidth) * 8) + (((int) cellWidth) / 2))) & 65535));
            // The first choice puts vg just past the element (vn.vg + elementHeight). It is taken
            // only when that position plus ud stays strictly below screenEnd.vg. Example: vn.vg
            // 100, height 40, ud 300 and screenEnd.vg 600: 600 > 440, so vg is 140.
            if (screenEnd.vg > (((int) elementRect.vn.vg) + ((int) elementHeight) + ((int) __ret.ud)))
            {
                __ret.vg = (short) (((short) (((int) elementRect.vn.vg) + ((int) elementHeight))) & 65535);
            }
            else
            {
                // The second choice puts vg at ud before the element, taken only when vn.vg - ud
                // is strictly positive. Example: vn.vg 400 and ud 300 give vg 100.
                if (0 < (((int) elementRect.vn.vg) - ((int) __ret.ud)))
                {
                    __ret.vg = (short) (((short) (((int) elementRect.vn.vg) - ((int) __ret.ud))) & 65535);
                }
                else
                {
                    // When neither full-size position fits, the side with more room is kept and ud
                    // shrinks to leave a margin of 5. Example: screenEnd.vg 480, vn.vg 200, height
                    // 40, ud 300. The checks 480 > 540 and 200 - 300 > 0 both fail, and 240 > 200
                    // holds, so vg is 240 and ud is 480 - 240 - 5 = 235.
                    if ((((int) screenEnd.vg) / 2) > elementRect.vn.vg)
                    {
                        __ret.vg = (short) (((short) (((int) elementRect.vn.vg) + ((int) elementHeight))) & 65535);
                        __ret.ud = (short) (((short) (((int) screenEnd.vg) - ((int) __ret.vg) - 5)) & 65535);
                    }
                    else
                    {
                        // Otherwise the result starts at 5 and ends 5 short of vn.vg, so ud is
                        // vn.vg - 5.
                        __ret.vg = 5;
                        __ret.ud = (short) (((int) elementRect.vn.vg) - 5);
                    }
                }
            }
            // popupRight is the far end of the result plus a margin of 5, compared against
            // screenEnd.vf.
            popupRight = (short) (((short) (((int) __ret.vf) + ((int) __ret.uc) + 5)) & 65535);
            if (((int) screenEnd.vf) < ((int) popupRight))
            {
                // On overflow, vf is first shifted back by the overflow, but only when vf is above
                // 5. Example: screenEnd.vf 800, vf 600, uc 300 give popupRight 905, so vf becomes
                // 600 - 105 = 495. Then 495 + 300 + 5 = 800 is not greater than 800, so uc stays
                // 300.
                if (((int) __ret.vf) > 5)
                {
                    __ret.vf = (short) (((short) (((int) __ret.vf) - (((int) popupRight) - ((int) screenEnd.vf)))) & 65535);
                }
                // If the result still overflows, for instance because vf was 5 or less, uc is cut
                // to screenEnd.vf - 5.
                if (((int) __ret.vf) + ((int) __ret.uc) + 5 > ((int) screenEnd.vf))
                {
                    __ret.uc = (short) (((int) screenEnd.vf) - 5);
                }
            }
            // popupStart and screenEnd now hold the two corners of the result. Each goes through
            // sy, and vf, vg, uc and ud are rebuilt from the returned corners and their
            // difference.
            popupStart.vf = __ret.vf;
            popupStart.vg = __ret.vg;
            screenEnd.vf = (short) (((short) (((int) __ret.vf) + ((int) __ret.uc))) & 65535);
            screenEnd.vg = (short) (((short) (((int) __ret.vg) + ((int) __ret.ud))) & 65535);
            popupStart = ami.agg.ahg.sy(popupStart, GlobalContext);
            screenEnd = ami.agg.ahg.sy(screenEnd, GlobalContext);
            __ret.vf = popupStart.vf;
            __ret.vg = popupStart.vg;
            __ret.uc = (short) (((short) (((int) screenEnd.vf) - ((int) popupStart.vf))) & 65535);
            __ret.ud = (short) (((short) (((int) screenEnd.vg) - ((int) popupStart.vg))) & 65535);
            // The uyh bit of ugv.usz is toggled only when the final vg is smaller than amg.vg.
            // Because XOR flips the bit, the result depends on the bit's prior state.
            if (((int) __ret.vg) < ((int) amg.vg))
            {
                ugv.usz = (short) (((short) (((int) ugv.usz) ^ ((int) __GCTX.Visuelemsdatetime.Uyc.uyh))) & 255);
            }
            // The uyg bit is toggled on every pass through this branch. The mask with 255 keeps
            // ugv.usz within the low eight bits.
            ugv.usz = (short) (((short) (((int) ugv.usz) ^ ((int) __GCTX.Visuelemsdatetime.Uyc.uyg))) & 255);
        }
        else
        {
            // The same one-eighth-minus-margin rule is applied to uuk.uc. Example: uuk.uc 240
            // gives 30, and 30 * 8 = 240 is not greater than 240, so cellWidth becomes 29.
            cellWidth = (short) (((int) uuk.uc) / 8);
            if ((((int) cellWidth) * 8) > ((int) uuk.uc))
            {
                cellWidth = (short) (((int) cellWidth) - 2);
            }
            else
            {
                cellWidth = (short) (((int) cellWidth) - 1);
            }
            // Unlike the automatic branch, cellHeight is derived separately from uuk.ud with the
            // same rule. Example: uuk.ud 160 gives 20 - 1 = 19.
            cellHeight = (short) (((int) uuk.ud) / 8);
            if ((((int) cellHeight) * 8) > ((int) uuk.ud))
            {
                cellHeight = (short) (((int) cellHeight) - 2);
            }
            else
            {
                cellHeight = (short) (((int) cellHeight) - 1);
            }
            __ret.uc = uuk.uc;
            __ret.ud = uuk.ud;
            // utk selects horizontal alignment. 0 puts the first cell half a cell left of the
            // element. 2 right-aligns as in the auto branch. Any other value uses the element's
            // midpoint. The midpoint is vf plus half of uc, halved with integer division before
            // REAL_TO_INT, so an odd width loses its half.
            if (((int) uuk.utk) == 0)
            {
                __ret.vf = (short) (((int) amg.vf) - (((int) cellWidth) / 2));
            }
            else
            {
                if (((int) uuk.utk) == 2)
                {
                    __ret.vf = (short) (((short) (((int) amg.vf) + ((int) amg.uc) - (((int) cellWidth) * 8) + (((int) cellWidth) / 2))) & 65535);
                }
                else
                {
                    __ret.vf = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float) (((int) amg.vf) + (((int) amg.uc) / 2)));
                }
            }
            // uti 0 puts vg eight cells before amg.vg; any other value puts it at amg.vg + amg.ud.
            // Example: amg.vg 300 and cellHeight 19 give 300 - 152 = 148.
            if (((int) uuk.uti) == 0)
            {
                __ret.vg = (short) (((short) (((int) amg.vg) - (8 * ((int) cellHeight)))) & 65535);
            }
            else
            {
                __ret.vg = (short) (((short) (((int) amg.vg) + ((int) amg.ud))) & 65535);
            }
        }
        return __ret;}
        
        
        /// <summary>
        /// Moves the fields of ugv.uta so that bpk becomes uyl, shifting bpd by the difference uyl
        /// - bpk and rolling bpc and bpb across month and year ends. It returns true only when the
        /// change is applied. It returns false, leaving the date unchanged, when uri blocks the
        /// edit, uyl is outside 1..7, or the year would pass 1970 going back or reach uiy going
        /// forward.
        /// </summary>
        public virtual bool uwk(int uyl, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __ret = false;
            int currentWeekday = 0;
            short daysInMonth = 0;
            short dayOffset = 0;
            short dayDistance = 0;
            // For uri 19, 7 or 32 the method refuses with false before touching any field.
            if (((int) uri) == 19 || ((int) uri) == 7 || ((int) uri) == 32)
            {
                __ret = false;
                return __ret;
            }
            else
            {
                // Values of uyl outside 1..7, including 0 as passed by uwl when bpk is 1, fall
                // through to return false with nothing changed.
                if (uyl > 0 && uyl <= 7)
                {
                    currentWeekday = ((int) ugv.uta.bpk) & 65535;
                    // dayOffset is the signed distance from the current bpk to uyl. Example: bpk 5
                    // and uyl 1 give -4; bpk 2 and uyl 5 give +3.
                    dayOffset = (short) (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(uyl) - _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(currentWeekday));
                    // dayDistance is the magnitude of dayOffset. It is used only in the backward
                    // cases, where dayOffset is negative.
                    dayDistance = System.Math.Abs(dayOffset);
                    // daysInMonth comes from uvq for the current bpb and bpc. It is the upper
                    // limit for the forward check below.
                    daysInMonth = uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext);
                    // bpd + dayOffset below 1 means the target day lies in the previous month.
                    if ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpd) + dayOffset) < 1)
                    {
                        if (((int) ugv.uta.bpc) == 1)
                        {
                            // Going back from bpc 1 also needs the previous year, and 1970 is the
                            // lowest year accepted. At 1970 the method returns false with no
                            // change.
                            if (((int) ugv.uta.bpb) - 1 >= 1970)
                            {
                                ugv.uta.bpb = (ushort) (((short) (((int) ugv.uta.bpb) - 1)) & 65535);
                                ugv.uta.bpc = 12;
                                // After the decrement, bpb + 1 is the original year, so uvq is
                                // asked about month 1 of that year. The result feeds the new bpd.
                                daysInMonth = uvq((short) (((int) ugv.uta.bpb) + 1), 1, GlobalContext);
                                // The new bpd counts back from daysInMonth. Example: bpd 2,
                                // dayDistance 4 and daysInMonth 31 give 31 - 4 + 2 = 29.
                                ugv.uta.bpd = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) (daysInMonth - dayDistance + _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpd))) & 65535));
                            }
                            else
                            {
                                return __ret;
                            }
                        }
                        else
                        {
                            // Going back within the year decrements bpc and uses that month's
                            // length. Example: bpb and bpc 3 with bpd 2 and dayOffset -4: bpc
                            // becomes 2, and if uvq returns 28, bpd is 28 - 4 + 2 = 26.
                            ugv.uta.bpc = (ushort) (((short) (((int) ugv.uta.bpc) - 1)) & 65535);
                            daysInMonth = uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext);
                            ugv.uta.bpd = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) (daysInMonth - dayDistance + _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpd))) & 65535));
                        }
                    }
                    else
                    {
                        // bpd + dayOffset above daysInMonth means the target day lies in the next
                        // month.
                        if ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpd) + dayOffset) > daysInMonth)
                        {
                            if (((int) ugv.uta.bpc) == 12)
                            {
                                // The next year must stay strictly below uiy. Otherwise the method
                                // returns false with no change.
                                if ((((int) ugv.uta.bpb) + 1) < uiy)
                                {
                                    ugv.uta.bpb = (ushort) (((short) (((int) ugv.uta.bpb) + 1)) & 65535);
                                    ugv.uta.bpc = 1;
                                    daysInMonth = uvq((short) (((int) ugv.uta.bpb) - 1), 12, GlobalContext);
                                    // The new bpd is the overshoot past daysInMonth. Example: bpd
                                    // 30, bpk 2, uyl 5 and daysInMonth 31 give 5 - (31 + 2 - 30) =
                                    // 2, the same as 30 + 3 - 31.
                                    ugv.uta.bpd = (ushort) (uyl - (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(daysInMonth) + currentWeekday - ugv.uta.bpd));
                                }
                                else
                                {
                                    return __ret;
                                }
                            }
                            else
                            {
                                // After the increment, uvq is asked about bpc - 1, the month being
                                // left, so the overshoot is measured against its length.
                                ugv.uta.bpc = (ushort) (((short) (((int) ugv.uta.bpc) + 1)) & 65535);
                                daysInMonth = uvq(ugv.uta.bpb, (short) (((int) ugv.uta.bpc) - 1), GlobalContext);
                                ugv.uta.bpd = (ushort) (uyl - (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(daysInMonth) + currentWeekday - ugv.uta.bpd));
                            }
                        }
                        else
                        {
                            // The target stays in the current month, so only bpd moves. Example:
                            // bpd 10 and dayOffset -2 give 8.
                            ugv.uta.bpd = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpd) + dayOffset)) & 65535));
                        }
                    }
                    // bpk is written only after a successful move, so every false return leaves it
                    // as it was.
                    ugv.uta.bpk = (ushort) (uyl & 65535);
                    __ret = true;
                }
                return __ret;
            }
            
        }
        
        
        /// <summary>
        /// Decrements the field of ugv.uta, or utb or utc, selected by ugv.utd. The qeo code at
        /// that index of urm.uro picks which field changes and how it wraps. It returns false only
        /// when nothing is selected. Every path that reaches the end clamps bpd, normalizes through
        /// uxl when a date part changed, calls uvm and uwp, and returns true. Paths blocked by uri,
        /// and a false result from uwx, return true early and skip those final calls.
        /// </summary>
        public virtual bool uwl(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __ret = false;
            // clampDay starts true and is switched off below for uri 7 or 32. normalizeDate is set
            // only by the branches that change bpd, bpc or bpb directly.
            bool clampDay = true;
            bool normalizeDate = false;
            _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth dateParts = new _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth(GlobalContext);
            short fieldIndex = 0;
            __ret = false;
            // ugv.utd -1 means no field is selected, so the method returns false with no change.
            if (ugv.utd == -1)
            {
                return __ret;
            }
            // uxm turns utd into an index into urm.uro; -1 means no match, which also returns
            // false.
            fieldIndex = uxm(ugv.utd, GlobalContext);
            if (((int) fieldIndex) == -1)
            {
                return __ret;
            }
            // Codes 44 and 43 decrement bpd. For uri 19 nothing changes but true is still
            // returned.
            if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 44) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 43))
            {
                if (((int) uri) == 19)
                {
                    __ret = true;
                    return __ret;
                }
                // For uri 7 or 32, bpd counts down to 0 and stops there without wrapping. clampDay
                // is also false for these values, so bpd is not limited to the month length.
                if (((int) uri) == 7 || ((int) uri) == 32)
                {
                    if (((int) ugv.uta.bpd) > 0)
                    {
                        ugv.uta.bpd = (ushort) (((int) ugv.uta.bpd) - 1);
                    }
                }
                else
                {
                    // Otherwise bpd wraps within 1..days, where days is uvq(bpb, bpc). Example
                    // with days 31: bpd 1 gives (1 + 29) % 31 + 1 = 31, and bpd 15 gives 44 % 31 +
                    // 1 = 14.
                    ugv.uta.bpd = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpd) + (uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext) - 2)) % uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext) + 1)) & 65535));
                    normalizeDate = true;
                }
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 42) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 41))
            {
                // Codes 42 and 41 delegate to uwk with bpk - 1. Its result is overwritten by the
                // final true. When bpk is 1 the argument is 0, which uwk rejects, so the date
                // stays as it was.
                __ret = uwk(ugv.uta.bpk - 1, GlobalContext);
            }
            else if (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 40)
            {
                // For code 40, a false result from uwx makes the method return true at once. That
                // skips clamping, uxl, uvm and uwp.
                __ret = uwx(ugv.utd, ugv.uta.bpk - 1, new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), GlobalContext);
                if (!(__ret))
                {
                    __ret = true;
                    return __ret;
                }
            }
            else if (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 45)
            {
                // Code 45 does the same with bpl - 1 in place of bpk - 1.
                __ret = uwx(ugv.utd, ugv.uta.bpl - 1, new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), GlobalContext);
                if (!(__ret))
                {
                    __ret = true;
                    return __ret;
                }
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 49) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 48) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 47) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 46))
            {
                if (((int) uri) == 19 || ((int) uri) == 7 || ((int) uri) == 32)
                {
                    __ret = true;
                    return __ret;
                }
                // bpc wraps within 1..12. Example: bpc 1 gives 11 % 12 + 1 = 12, and bpc 5 gives
                // 15 % 12 + 1 = 4. A bpd too large for the new month is cut by the clamp below.
                ugv.uta.bpc = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpc) + 10) % 12 + 1)) & 65535));
                normalizeDate = true;
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 52) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 51) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 50))
            {
                if (((int) uri) == 19 || ((int) uri) == 7 || ((int) uri) == 32)
                {
                    __ret = true;
                    return __ret;
                }
                // bpb goes down by one but never below 1970, so repeated calls at 1970 leave it at
                // 1970.
                ugv.uta.bpb = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpb) - 1)) & 65535));
                if (((int) ugv.uta.bpb) < 1970)
                {
                    ugv.uta.bpb = 1970;
                }
                normalizeDate = true;
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 61) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 60))
            {
                // For uri 18 the fields in this and the following branches, apart from codes 65
                // and 66, are left alone and true is returned.
                if (((int) uri) == 18)
                {
                    __ret = true;
                    return __ret;
                }
                // bpe wraps within 0..23. Example: 0 gives 23 % 24 = 23, and 7 gives 30 % 24 = 6.
                ugv.uta.bpe = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpe) + 23) % 24)) & 65535));
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 63) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 62))
            {
                if (((int) uri) == 18)
                {
                    __ret = true;
                    return __ret;
                }
                // Codes 63 and 62 keep bpe within its half of 0..23: 12 wraps to 23 and 0 wraps to
                // 11. Example: 13 gives 12, and 1 gives 0.
                if (((int) ugv.uta.bpe) == 12)
                {
                    ugv.uta.bpe = 23;
                }
                else
                {
                    if (((int) ugv.uta.bpe) == 0)
                    {
                        ugv.uta.bpe = 11;
                    }
                    else
                    {
                        ugv.uta.bpe = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpe) + 23) % 24)) & 65535));
                    }
                }
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 68) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 67))
            {
                if (((int) uri) == 18)
                {
                    __ret = true;
                    return __ret;
                }
                // bpf wraps within 0..59. Example: 0 gives 59, and 30 gives 29.
                ugv.uta.bpf = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpf) + 59) % 60)) & 65535));
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 70) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 69))
            {
                if (((int) uri) == 18)
                {
                    __ret = true;
                    return __ret;
                }
                // bpg follows the same 0..59 wrap as bpf.
                ugv.uta.bpg = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpg) + 59) % 60)) & 65535));
            }
            else if (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 64)
            {
                // Code 64 is refused for uri 18 or 20. bph wraps within 0..999, so 0 gives 999.
                if (((int) uri) == 18 || ((int) uri) == 20)
                {
                    __ret = true;
                    return __ret;
                }
                ugv.uta.bph = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bph) + 999) % 1000)) & 65535));
            }
            else if (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 65)
            {
                // utb is changed only when uri is exactly 32; every other uri returns true
                // unchanged. It wraps within 0..999 like bph.
                if (((int) uri) != 32)
                {
                    __ret = true;
                    return __ret;
                }
                ugv.utb = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.utb) + 999) % 1000)) & 65535));
            }
            else if (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 66)
            {
                if (((int) uri) != 32)
                {
                    __ret = true;
                    return __ret;
                }
                // utc uses the same uri 32 rule and 0..999 wrap as utb.
                ugv.utc = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.utc) + 999) % 1000)) & 65535));
            }
            else if ((((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 71) || (((int) urm.uro[System.Convert.ToInt32(fieldIndex)].qeo) == 72))
            {
                if (((int) uri) == 18)
                {
                    __ret = true;
                    return __ret;
                }
                // Codes 71 and 72 move bpe by 12 within 0..23, switching its half. Example: 3
                // gives 15, and 15 gives 3.
                ugv.uta.bpe = (ushort) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short) ((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(ugv.uta.bpe) + 12) % 24)) & 65535));
            }
            else
            {
            }
            // uri 7 and 32 skip the month-length clamp, matching their non-wrapping day decrement
            // above.
            if (((int) uri) == 7 || ((int) uri) == 32)
            {
                clampDay = false;
            }
            if (clampDay == true)
            {
                // bpd is cut down to uvq(bpb, bpc) when it exceeds it. Example: bpd 31 after a
                // month change, with uvq returning 30, becomes 30. This runs before uxl, so uxl
                // receives a bpd within range.
                if (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext)) < ugv.uta.bpd)
                {
                    ugv.uta.bpd = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext)) & 65535;
                }
            }
            // Only bpd, bpc and bpb go into dateParts. Five fields are read back after uxl,
            // including bpk and bpl, which are taken from whatever uxl leaves in dateParts.
            if (normalizeDate == true)
            {
                dateParts.bpd = ugv.uta.bpd & 65535;
                dateParts.bpc = ugv.uta.bpc & 65535;
                dateParts.bpb = ugv.uta.bpb & 65535;
                uxl(dateParts, GlobalContext);
                ugv.uta.bpd = dateParts.bpd & 65535;
                ugv.uta.bpk = dateParts.bpk & 65535;
                ugv.uta.bpl = dateParts.bpl & 65535;
                ugv.uta.bpc = dateParts.bpc & 65535;
                ugv.uta.bpb = dateParts.bpb & 65535;
            }
            // uvm and uwp both receive ugv.uta, utb and utc after every edit above. Any branch
            // that returns earlier never reaches them.
            uvm(ugv.uta, ugv.utb, ugv.utc, GlobalContext);
            uwp(ugv.uta, ugv.utb, ugv.utc, GlobalContext);
            __ret = true;
            return __ret;}
        
        
        /// <summary>
        /// Records a dialog outcome: when GetResult returns 1, utz is set to true. No path here
        /// sets utz back to false, and any other result leaves it as it was.
        /// </summary>
        public virtual void buf(_3S.ElreVia.VisuGenerated.IVisualisationDialogIEC bcx, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short dialogResult = 0;
            _3S.ElreVia.VisuGenerated.IDialogInterface dialogInterface = null;
            dialogResult = bcx.GetResult(GlobalContext);
            if (((int) dialogResult) == 1)
            {
                utz = true;
            }}
        
        
        /// <summary>
        /// Looks up uyp in one of two lists of twelve literals, chosen by usn 47 or 46. On the
        /// first match it stores the 1-based position in uyq.value and returns true. Any other usn,
        /// or no match, returns false and leaves uyq untouched.
        /// </summary>
        public virtual bool uwn(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString uyp, short usn, _3S.ElreVia.ConvertedIECCode.ShortWrapper uyq, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        { __GlobalContext __GCTX = (__GlobalContext) GlobalContext;
            // uyp is replaced by its __getDeepCopy result, and only that result's value is read in
            // the comparisons below.
            uyp = (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString) uyp.__getDeepCopy();
            bool __ret = false;
            short month = 0;
            short nameLength = 0;
            char[] monthName;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString scratchText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nameBuffer = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString spareText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            _3S.ElreVia.ConvertedIECCode.ShortWrapper lengthWrapper;
            // monthName is taken from nameBuffer.value once, before both loops. uiv writes each
            // literal into that array, and ozb reads it back.
            monthName = (char[]) nameBuffer.value;
            // usn 47 selects the list from __lit31 to __lit42, and usn 46 selects the list in the
            // second loop.
            if (((int) usn) == 47)
            {
                month = 1;
                for (; month <= 12; month++)
                {
                    if (((int) month) == 1)
                    {
                        // The length goes in and out through a ShortWrapper, and nameLength is
                        // read back from its value after uiv returns.
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit31, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 2)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit32, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 3)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit33, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 4)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit34, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 5)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit35, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 6)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit36, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 7)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit37, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 8)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit38, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 9)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit39, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 10)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit40, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 11)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit41, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 12)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit42, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else
                    {
                    }
                    // ozb returning 0 counts as a match. The loop stops at the first matching
                    // position, so if two literals were equal the lower index would win.
                    if (0 == __GCTX.Stringutils.ozb(monthName, uyp.value, GlobalContext))
                    {
                        uyq.value = month;
                        __ret = true;
                        return __ret;
                    }
                    // After a miss, nameBuffer is moved from __lit0 and nameLength is reset to 0
                    // before the next literal is written.
                    nameBuffer.__MOVE(__GlobalContext.__lit0);
                    nameLength = 0;
                }
            }
            else if (((int) usn) == 46)
            {
                month = 1;
                for (; month <= 12; month++)
                {
                    if (((int) month) == 1)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit6, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 2)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit7, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 3)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit8, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 4)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit9, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 5)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit2, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 6)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit10, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 7)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit11, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 8)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit12, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 9)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit13, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 10)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit14, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 11)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit15, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else if (((int) month) == 12)
                    {
                        lengthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(nameLength);
                        uua.uiv(__GlobalContext.__lit16, monthName, 0, lengthWrapper, GlobalContext);
                        nameLength = lengthWrapper.value;
                    }
                    else
                    {
                    }
                    if (0 == __GCTX.Stringutils.ozb(monthName, uyp.value, GlobalContext))
                    {
                        uyq.value = month;
                        __ret = true;
                        return __ret;
                    }
                    nameBuffer.__MOVE(__GlobalContext.__lit0);
                    nameLength = 0;
                }
            }
            else
            {
            }
            return __ret;}
        
        
        /// <summary>
        /// Returns Cv.aaz unless acf differs from both Cv.aav and Cv.aau. In that case it returns
        /// what ads computes from qo, ux, uy, acf, acg, ada, adb and adc. ach and aci are accepted
        /// but not read here.
        /// </summary>
        public virtual long acz(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dz qo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du ux, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Du uy, long acf, long acg, short[] ach, _3S.ElreVia.VisuGenerated.IVisualElementIEC aci, short ada, short adb, short adc, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        { __GlobalContext __GCTX = (__GlobalContext) GlobalContext;
            long __ret = 0L;
            // The mask with 4294967295 keeps only the low 32 bits, so the returned long lies
            // within the unsigned 32-bit range.
            __ret = __GCTX.Visuelembase.Cv.aaz & 4294967295L;
            // Only an acf equal to neither aav nor aau reaches ads; either of those two values
            // returns the default aaz.
            if (acf != ((long) __GCTX.Visuelembase.Cv.aav) && acf != ((long) __GCTX.Visuelembase.Cv.aau))
            {
                __ret = ads(qo, ux, uy, acf, acg, ada, adb, adc, GlobalContext) & 4294967295L;
            }
            return __ret;}
        
        
        /// <summary>
        /// Clears ami.agk.afe.afw when uwr returns true. A false result leaves it as it was, so
        /// this never sets the flag.
        /// </summary>
        public virtual void uwo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if (uwr(GlobalContext))
            {
                ami.agk.afe.afw = false;
            }
        }
    }

}
