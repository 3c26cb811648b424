/*
 * Handles value entry and redraw bookkeeping for a date/time input element. uwx is the main entry
 * point: it maps a token id to an entry in urm.uro, then branches on that entry's qeo code. It
 * checks the incoming number or text against a range and writes the accepted value into the
 * matching ugv.uta field. It can then cap the bpd field and call uxl to derive the dependent
 * fields. uwz, uxb and uvq supply the limits it checks against. GetUpdateRects, amv, uxc and uxa
 * handle invalidation, clipping and drawing of a small triangle. uxe turns a count of seconds
 * since 1970 into the same Gth field layout that uxl works on.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using __ElreVia__CmpVisuHandler;
    using __ElreVia__SysTimeRtc;
    using __ElreVia__VisuElemsDateTime;
    using __ElreVia__VisuElemsGeneratedFramework;
    using __ElreVia__visuElemBase;
    using __ElreVia__visuIECvarAccessLib;
    using System;
    using _3S.ElreVia.IntegratedVisu;
    using _3S.ElreVia.IntegratedVisu.__Generated;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using _3S.ElreVia.IntegratedVisu.__Generated.stringutils;
    using _3S.ElreVia.IntegratedVisu.__Generated.systimertc;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemgeneratedframework;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemscommon;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemstimefunc;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuivarlib;
    public partial class Uqs : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess {
        /// <summary>
        /// Returns true only when the value was accepted and stored. tokenId -1, an unknown token,
        /// a rejected uri mode or an out-of-range value all leave result false. uxe shows the Gth
        /// field layout that ugv.uta is copied to and from at the end: bpb year, bpc month, bpd
        /// day, bpk weekday, bpl day of year, bpe hour, bpf minute, bpg second, bph millisecond.
        /// </summary>
        public virtual bool uwx(short tokenId, int value, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            text = text.__getDeepCopy();
            bool result = false;
            short limit = 0;
            short parsedValue = 0;
            bool clampDay = true;
            bool recalculate = false;
            _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth date = new _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth(GlobalContext);
            short tokenIndex = 0;
            result = false;
            // -1 is the "no token" id, so nothing is looked up or changed.
            if (tokenId == -1) {
                return result;
            } else {
                // uxm turns the id into an index into urm.uro and also returns -1 when no entry
                // matches, which is handled the same way.
                tokenIndex = uxm(tokenId, GlobalContext);
                if (tokenIndex == -1) {
                    return result;
                } else {
                    // Codes 44 and 43 write bpd. The accepted range depends on uri, so the same
                    // token behaves differently in each mode, and uri 19 rejects it outright.
                    if (urm.uro[(int)tokenIndex].qeo == 44 || urm.uro[(int)tokenIndex].qeo == 43) {
                        if (uri == 19) {
                            result = false;
                            return result;
                        }
                        if (uri == 7) {
                            if (value >= 0 & value <= 49) {
                                ugv.uta.bpd = value & 65535;
                                result = true;
                            }
                        } else {
                            if (uri == 32) {
                                // The upper bound here is 65536, but the & 65535 mask stores 65536
                                // as 0. Every other value in 0..65535 is stored unchanged.
                                if (value >= 0 & value <= 65536) {
                                    ugv.uta.bpd = value & 65535;
                                    result = true;
                                }
                            } else {
                                // In every other mode the limit comes from uvq for the current bpb
                                // and bpc. The value must lie in 1..limit, so 0 is rejected here,
                                // unlike in the uri 7 and 32 branches.
                                limit = uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext);
                                if (value > 0 & value <= _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(limit)) {
                                    ugv.uta.bpd = value & 65535;
                                    recalculate = true;
                                    result = true;
                                }
                            }
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 42 || urm.uro[(int)tokenIndex].qeo == 41) {
                        // Codes 42 and 41 take no numeric value. They parse text with uwt, passing
                        // the code so uwt knows which form to expect, and a parse failure returns
                        // false with nothing changed.
                        if (urm.uro[(int)tokenIndex].qeo == 42) {
                            _3S.ElreVia.ConvertedIECCode.ShortWrapper parsedWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
                            bool parsed = uwt(text, 42, parsedWrapper, GlobalContext);
                            parsedValue = parsedWrapper.value;
                            if (!parsed) {
                                return result;
                            }
                        } else {
                            if (urm.uro[(int)tokenIndex].qeo == 41) {
                                _3S.ElreVia.ConvertedIECCode.ShortWrapper parsedWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
                                bool parsed = uwt(text, 41, parsedWrapper, GlobalContext);
                                parsedValue = parsedWrapper.value;
                                if (!parsed) {
                                    return result;
                                }
                            }
                        }
                        // uwk alone decides the result here. clampDay is cleared and recalculate
                        // stays false, so neither the day cap nor uxl runs after this branch.
                        result = uwk(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(parsedValue), GlobalContext);
                        clampDay = false;
                    } else if (urm.uro[(int)tokenIndex].qeo == 40) {
                        // Codes 40, 45, 46..49 and 50..52 are all refused in the three modes uri
                        // 19, 7 and 32. Only the 43/44 branch handles those modes.
                        if (uri == 19 | uri == 7 | uri == 32) {
                            result = false;
                            return result;
                        }
                        // Unlike codes 41/42, this path hands the numeric value straight to uwk
                        // and also asks for the uxl recalculation.
                        result = uwk(value, GlobalContext);
                        recalculate = true;
                        clampDay = false;
                    } else if (urm.uro[(int)tokenIndex].qeo == 45) {
                        if (uri == 19 | uri == 7 | uri == 32) {
                            result = false;
                            return result;
                        }
                        // uwz gives 366 or 365 for the year in bpb, so the value is checked as a
                        // day-of-year index in 1..limit. For example, 366 is accepted for 2024 and
                        // rejected for 2023.
                        limit = uwz(ugv.uta.bpb, GlobalContext);
                        if (value > 0 & value <= _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(limit)) {
                            ugv.uta.bpl = value & 65535;
                            _3S.ElreVia.ConvertedIECCode.IntWrapper dayWrapper = new _3S.ElreVia.ConvertedIECCode.IntWrapper(0);
                            _3S.ElreVia.ConvertedIECCode.IntWrapper monthWrapper = new _3S.ElreVia.ConvertedIECCode.IntWrapper(0);
                            // uxj splits the day-of-year in bpl into bpd and bpc for year bpb and
                            // returns them through the two wrappers. Both are written back before
                            // uxl recalculates.
                            uxj(ugv.uta.bpl, ugv.uta.bpb, dayWrapper, monthWrapper, GlobalContext);
                            ugv.uta.bpd = dayWrapper.value;
                            ugv.uta.bpc = monthWrapper.value;
                            recalculate = true;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 49 || urm.uro[(int)tokenIndex].qeo == 48 || urm.uro[(int)tokenIndex].qeo == 47 || urm.uro[(int)tokenIndex].qeo == 46) {
                        if (uri == 19 | uri == 7 | uri == 32) {
                            result = false;
                            return result;
                        }
                        // Codes 47 and 46 parse month text through uwn with the matching code.
                        // Codes 48 and 49 instead reuse the numeric value after converting it with
                        // UINT_TO_INT.
                        if (urm.uro[(int)tokenIndex].qeo == 47) {
                            _3S.ElreVia.ConvertedIECCode.ShortWrapper parsedWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
                            bool parsed = uwn(text, 47, parsedWrapper, GlobalContext);
                            parsedValue = parsedWrapper.value;
                            if (!parsed) {
                                return result;
                            }
                        } else {
                            if (urm.uro[(int)tokenIndex].qeo == 46) {
                                _3S.ElreVia.ConvertedIECCode.ShortWrapper parsedWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(parsedValue);
                                bool parsed = uwn(text, 46, parsedWrapper, GlobalContext);
                                parsedValue = parsedWrapper.value;
                                if (!parsed) {
                                    return result;
                                }
                            } else {
                                parsedValue = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(value);
                            }
                        }
                        // Only 1..12 is stored in bpc. A failed range check leaves result false,
                        // but the day cap below still runs because clampDay is still true.
                        if (parsedValue > 0 & parsedValue <= 12) {
                            ugv.uta.bpc = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(parsedValue) & 65535;
                            recalculate = true;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 52 || urm.uro[(int)tokenIndex].qeo == 51 || urm.uro[(int)tokenIndex].qeo == 50) {
                        if (uri == 19 | uri == 7 | uri == 32) {
                            result = false;
                            return result;
                        }
                        // The year must lie between 1970 and uxb's upper limit, which defaults to
                        // 2105 when uiy is 0.
                        limit = uxb(GlobalContext);
                        if (value >= 1970 & value <= _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(limit)) {
                            ugv.uta.bpb = value & 65535;
                            recalculate = true;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 63 || urm.uro[(int)tokenIndex].qeo == 62) {
                        // Codes 62..63 and 60..61, 67..70, 71..72 and 64 are all refused when uri
                        // is 18. Code 64 is also refused when uri is 20.
                        if (uri == 18) {
                            result = false;
                            return result;
                        }
                        // 12-hour entry into the 0..23 field bpe: the current half of the day is
                        // kept. For example, with bpe 15, entering 3 gives 15 and entering 12
                        // gives 12. With bpe 9, entering 12 gives 0 and entering 5 gives 5.
                        if (value >= 1 & value <= 12) {
                            if (!(ugv.uta.bpe < 12)) {
                                if (value == 12) {
                                    ugv.uta.bpe = 12;
                                } else {
                                    ugv.uta.bpe = value + 12 & 65535;
                                }
                            } else {
                                if (value == 12) {
                                    ugv.uta.bpe = 0;
                                } else {
                                    ugv.uta.bpe = value & 65535;
                                }
                            }
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 61 || urm.uro[(int)tokenIndex].qeo == 60) {
                        if (uri == 18) {
                            result = false;
                            return result;
                        }
                        // 24-hour entry: 0..23 is written straight into bpe with no adjustment.
                        if (value >= 0 & value <= 23) {
                            ugv.uta.bpe = value & 65535;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 68 || urm.uro[(int)tokenIndex].qeo == 67) {
                        if (uri == 18) {
                            result = false;
                            return result;
                        }
                        // Codes 67/68 write bpf and codes 69/70 write bpg. Both accept 0..59.
                        if (value >= 0 & value <= 59) {
                            ugv.uta.bpf = value & 65535;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 70 || urm.uro[(int)tokenIndex].qeo == 69) {
                        if (uri == 18) {
                            result = false;
                            return result;
                        }
                        if (value >= 0 & value <= 59) {
                            ugv.uta.bpg = value & 65535;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 64) {
                        if (uri == 18 | uri == 20) {
                            result = false;
                            return result;
                        }
                        // Codes 64, 65 and 66 all accept 0..999. Code 64 writes bph, while 65 and
                        // 66 write ugv.utb and ugv.utc outside ugv.uta and are allowed only when
                        // uri is 32.
                        if (value >= 0 & value <= 999) {
                            ugv.uta.bph = value & 65535;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 65) {
                        if (!(uri == 32)) {
                            result = false;
                            return result;
                        }
                        if (value >= 0 & value <= 999) {
                            ugv.utb = value & 65535;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 66) {
                        if (!(uri == 32)) {
                            result = false;
                            return result;
                        }
                        if (value >= 0 & value <= 999) {
                            ugv.utc = value & 65535;
                            result = true;
                        }
                    } else if (urm.uro[(int)tokenIndex].qeo == 71 || urm.uro[(int)tokenIndex].qeo == 72) {
                        if (uri == 18) {
                            result = false;
                            return result;
                        }
                        // The text matched decides the half of the day. "A"/"AM" subtracts 12 when
                        // bpe is 12 or more (e.g. 14 becomes 2), and "P"/"PM" adds 12 when bpe is
                        // below 12 (e.g. 9 becomes 21). Any other text leaves result false.
                        if (text.Equals((object)"A") | text.Equals((object)"AM")) {
                            if (!(ugv.uta.bpe < 12)) {
                                ugv.uta.bpe = ugv.uta.bpe - 12 & 65535;
                            }
                            result = true;
                        } else {
                            if (text.Equals((object)"P") | text.Equals((object)"PM")) {
                                if (ugv.uta.bpe < 12) {
                                    ugv.uta.bpe = ugv.uta.bpe + 12 & 65535;
                                }
                                result = true;
                            }
                        }
                    }
                    // In these three modes bpd is never capped against uvq, even if an earlier
                    // branch left clampDay true.
                    if (uri == 7 | uri == 32 | uri == 19) {
                        clampDay = false;
                    }
                    // The cap runs for every branch that did not clear clampDay, including unknown
                    // codes and rejected values. For example, if bpd is 31 and uvq returns 30 for
                    // the new bpb/bpc, bpd becomes 30 before uxl sees it.
                    if (clampDay) {
                        if (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext)) < ugv.uta.bpd) {
                            ugv.uta.bpd = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(uvq(ugv.uta.bpb, ugv.uta.bpc, GlobalContext)) & 65535;
                        }
                    }
                    // Only bpd, bpc and bpb go into uxl. Its output replaces those three and also
                    // sets bpk and bpl, so those two are always derived and never entered directly
                    // except through code 45.
                    if (recalculate) {
                        date.bpd = ugv.uta.bpd & 65535;
                        date.bpc = ugv.uta.bpc & 65535;
                        date.bpb = ugv.uta.bpb & 65535;
                        uxl(date, GlobalContext);
                        ugv.uta.bpd = date.bpd & 65535;
                        ugv.uta.bpk = date.bpk & 65535;
                        ugv.uta.bpl = date.bpl & 65535;
                        ugv.uta.bpc = date.bpc & 65535;
                        ugv.uta.bpb = date.bpb & 65535;
                    }
                    return result;
                }
            }
        }
        /// <summary>
        /// Always returns false; its work is done through side effects. When ald rejects acb,
        /// nothing changes. Otherwise the rectangles are recomputed only when the 32-bit state hash
        /// from cs differs from the one stored in ugv.mcz.
        /// </summary>
        public override bool GetUpdateRects(short acb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em bounds = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe rect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe clipRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            bool hasClip = false;
            long stateHash = 0L;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe frameRect = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            bool hasStoredClip = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dna previousClip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Dna(GlobalContext);
            if (!context.Visuelembase.ald(acb, context.Visuelembase.Ct.bw, GlobalContext)) {
                return result;
            } else {
                // The mask keeps the low 32 bits, which matches the mask used when the hash is
                // stored in ugv.mcz, so the two compare consistently.
                stateHash = cs(GlobalContext) & 4294967295L;
                if (!(stateHash == ugv.mcz)) {
                    // clipRect is used only if rt reports that a clip is active. Otherwise the
                    // element rectangle is used as computed from bounds.
                    if (ami.agg.ahg.rt(clipRect, GlobalContext)) {
                        hasClip = true;
                    }
                    context.Visuelembase.Hj(amg, bounds, GlobalContext);
                    rect = context.Visuelembase.Cg(ami.agg.ahg.re(bounds, GlobalContext), GlobalContext);
                    if (hasClip) {
                        rect = context.Visuelembase.Cd(rect, clipRect, GlobalContext);
                    }
                    // The new element rectangle is passed to bx.tf before any frame rectangle.
                    ami.agg.bx.tf(rect, GlobalContext);
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe surroundingRect;
                    // When baq is set, the surrounding frame rectangle is also sent to tf. If
                    // ugv.mcq holds a stored clip, that clip is switched in through ss around the
                    // sx call and the earlier clip is put back afterwards. If qe.dpj was false,
                    // previousClip is still the Dna constructed at the top when it is put back.
                    if (uqz.juf.baq) {
                        frameRect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(object)utf.utq.GetSurroundingRect(GlobalContext);
                        hasStoredClip = ugv.mcq.dpj(GlobalContext);
                        if (hasStoredClip) {
                            if (ami.agg.ahg.qe.dpj(GlobalContext)) {
                                previousClip = ami.agg.ahg.rw(GlobalContext);
                            }
                            ami.agg.ahg.ss(ugv.mcq, GlobalContext);
                        }
                        surroundingRect = frameRect;
                        ami.agg.ahg.sx(surroundingRect, GlobalContext);
                        ami.agg.bx.tf(frameRect, GlobalContext);
                        if (hasStoredClip) {
                            ami.agg.ahg.ss(previousClip, GlobalContext);
                        }
                    }
                    // The hash is stored before the old and new rectangles are compared, so a
                    // repeated call with the same state skips this whole block.
                    ugv.mcz = stateHash & 4294967295L;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe oldRect = ugv.mdb;
                    _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe newRect = rect;
                    // When Ca reports that the stored rectangle ugv.mdb differs from the new one,
                    // the old area is also passed to tf. Both the old and new positions are then
                    // covered.
                    bool unchanged = context.Visuelembase.Ca(oldRect, newRect, GlobalContext);
                    if (!unchanged) {
                        ami.agg.bx.tf(ugv.mdb, GlobalContext);
                    }
                    ugv.mdb = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)rect.__getDeepCopy(GlobalContext);
                }
                ((__GlobalContext)(object)GlobalContext).Visuelemsdatetime.__Uqs__uum = ((__GlobalContext)(object)GlobalContext).Visuelemsdatetime.__Uqs__uul;
                return result;
            }
        }
        /// <summary>
        /// Only clears amj and always returns false.
        /// </summary>
        public override bool SetStaticState(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            amj = false;
            return result;
        }
        /// <summary>
        /// Returns the length of the longest of twelve month strings for format 47 or 46, as
        /// measured by dmn. Any other formatType returns 0.
        /// </summary>
        public virtual short uwy(short formatType, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            short result = 0;
            short month = 0;
            short position = 0;
            char[] buffer;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            int maxLength = 0;
            int length = 0;
            // buffer is taken from text once, and every uiv call writes into it at index 0.
            buffer = text.value;
            if (formatType == 47) {
                month = 1;
                for (; !(month > 12); month++) {
                    if (month == 1) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit31, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 2) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit32, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 3) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit33, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 4) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit34, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 5) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit35, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 6) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit36, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 7) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit37, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 8) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit38, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 9) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit39, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 10) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit40, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 11) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit41, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 12) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit42, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    // Each month's literal is measured right after it is written. The string is
                    // then cleared through __MOVE(__lit0) and position reset to 0, so the next
                    // month starts from an empty buffer instead of being appended.
                    length = context.Stringutils.dmn(buffer, GlobalContext);
                    if (length > maxLength) {
                        maxLength = length;
                    }
                    text.__MOVE(__GlobalContext.__lit0);
                    position = 0;
                }
            } else if (formatType == 46) {
                month = 1;
                for (; !(month > 12); month++) {
                    if (month == 1) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit6, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 2) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit7, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 3) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit8, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 4) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit9, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 5) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit2, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 6) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit10, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 7) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit11, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 8) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit12, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 9) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit13, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 10) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit14, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 11) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit15, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    } else if (month == 12) {
                        _3S.ElreVia.ConvertedIECCode.ShortWrapper positionWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        uua.uiv(__GlobalContext.__lit16, buffer, 0, positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    length = context.Stringutils.dmn(buffer, GlobalContext);
                    if (length > maxLength) {
                        maxLength = length;
                    }
                    text.__MOVE(__GlobalContext.__lit0);
                    position = 0;
                }
            }
            // maxLength is a DINT and is converted to INT for the short result.
            result = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(maxLength);
            return result;
        }
        /// <summary>
        /// Returns 366 for leap years and 365 otherwise. Since &amp; binds tighter than |, the test
        /// reads "divisible by 400, or divisible by 4 and not by 100". For example, 2000 gives 366,
        /// 1900 gives 365 and 2024 gives 366.
        /// </summary>
        public virtual short uwz(int year, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short yearValue = 0;
            yearValue = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(year);
            if (yearValue % 400 == 0 | yearValue % 4 == 0 & !(yearValue % 100 == 0)) {
                result = 366;
            } else {
                result = 365;
            }
            return result;
        }
        /// <summary>
        /// When cmc accepts nb, the current clip is captured into ugv.mcq if none is stored yet,
        /// which GetUpdateRects later reuses. uxc, then jtg if baq is set, then uvu are called.
        /// Always returns false.
        /// </summary>
        public override bool amv(long nb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            if (cmc(nb, GlobalContext)) {
                if (!ugv.mcq.dpj(GlobalContext)) {
                    ugv.mcq = ami.agg.ahg.rw(GlobalContext);
                }
                uxc(GlobalContext);
                if (uqz.juf.baq) {
                    jtg(GlobalContext);
                }
                uvu(GlobalContext);
            }
            // This check is separate from the cmc block, so when cmc succeeds and zl is false, uvu
            // runs twice in one call.
            if (!context.Visuelembase.Ct.zl) {
                uvu(GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Draws a three-point polygon centred in the area given by utr.ahu. direction 1 places the
        /// middle point size below the outer two in vg; any other value places it size above them.
        /// </summary>
        public virtual void uxa(short direction, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo area = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.En polygon = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.En(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V[] points;
            short size, left;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed lineStyle;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea colors;
            int[] dimensions = new int[1];
            dimensions[0] = 3;
            points = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(dimensions, GlobalContext);
            points[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            points[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            points[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            size = 0;
            left = 0;
            lineStyle = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            colors = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            area.vf = utr.ahu[0].vf;
            area.vg = utr.ahu[0].vg;
            // Height comes from the vg difference of ahu[2] and ahu[1], and width from the vf
            // difference of ahu[1] and ahu[0]. The origin is ahu[0].
            area.ud = (short)(utr.ahu[2].vg - utr.ahu[1].vg);
            area.uc = (short)(utr.ahu[1].vf - utr.ahu[0].vf);
            if (direction == 1) {
                // Example: with area.vf 100, area.vg 200, height 30 and width 40, size is 30/5-1 =
                // 5 and left is 100+(40-10)/2 = 115. The points are (115,213), (120,218),
                // (125,213), since 200+15-5/2 = 213.
                size = (short)(area.ud / 5 - 1);
                left = (short)(area.vf + (area.uc - size * 2) / 2);
                points[0].vf = left;
                points[0].vg = (short)(area.vg + area.ud / 2 - size / 2);
                points[1].vf = (short)(left + size);
                points[1].vg = (short)(points[0].vg + size);
                points[2].vf = (short)(left + 2 * size);
                points[2].vg = points[0].vg;
            } else {
                // Same example for the other direction: the points become (115,217), (120,212),
                // (125,217), mirrored about the middle of the area.
                size = (short)(area.ud / 5 - 1);
                left = (short)(area.vf + (area.uc - size * 2) / 2);
                points[0].vf = left;
                points[0].vg = (short)(area.vg + area.ud / 2 + size / 2);
                points[1].vf = (short)(left + size);
                points[1].vg = (short)(points[0].vg - size);
                points[2].vf = (short)(left + 2 * size);
                points[2].vg = points[0].vg;
            }
            polygon.fl = 3;
            polygon.ahv = points;
            ami.agg.ahg.su(polygon, GlobalContext);
            // The ufr-coloured rv call on utr is made only when the usz bit selected by Uyc.uyd is
            // set. It comes before the polygon is drawn with qx.
            if ((ugv.usz & context.Visuelemsdatetime.Uyc.uyd) != 0) {
                colors.agp = uqz.juf.ufr & 4294967295L;
                colors.qv = uqz.juf.ufr & 4294967295L;
                ami.agg.ahg.rv(utr, 0, lineStyle, colors, ami, ami.cb, GlobalContext);
            }
            // Colours are masked to 32 bits before use; the polygon always uses juh with line
            // style vi set to 2.
            colors.agp = uqz.juf.juh & 4294967295L;
            colors.qv = uqz.juf.juh & 4294967295L;
            lineStyle.vi = 2;
            ami.agg.ahg.qx(polygon, 1, lineStyle, colors, true, true, ami, ami.cb, GlobalContext);
        }
        /// <summary>
        /// Gives the upper year limit. A uiy of 0 is replaced by 2105 and written back to the
        /// field, so later calls see 2105 as well.
        /// </summary>
        public virtual short uxb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            if (uiy == 0) {
                uiy = 2105;
            }
            result = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(uiy);
            return result;
        }
        /// <summary>
        /// Does nothing unless uqz.ure.ufu is set. It then calls amx with the result of
        /// amh.__getDeepCopy, and useAlternate is true only when kkh is 10 or 8.
        /// </summary>
        public virtual void uxc(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em bounds = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            bool useAlternate = false;
            if (uqz.ure.ufu) {
                bounds = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)amh.__getDeepCopy(GlobalContext);
                if (kkh == 10) {
                    useAlternate = true;
                }
                if (kkh == 8) {
                    useAlternate = true;
                }
                context.Visuelembase.Ct.aqe.amx(bounds, false, true, useAlternate, true, ami, mme, false, GlobalContext);
            }
        }
        /// <summary>
        /// Forwards baj to utf.utq.arn and then to urm.arn, and always returns false. In between, a
        /// uhu other than -1 is passed to Ct.aqj.ml and uhu is then set to 0.
        /// </summary>
        public virtual bool arn(bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            utf.utq.arn(baj, GlobalContext);
            if (!(uhu == -1)) {
                context.Visuelembase.Ct.aqj.ml(uhu, GlobalContext);
                uhu = 0;
            }
            urm.arn(baj, GlobalContext);
            return result;
        }
        /// <summary>
        /// Treats seconds as a count from 1970-01-01 00:00 with no time-zone adjustment. Each
        /// second is 10,000,000 DateTime ticks. A tick count outside DateTime's range makes the
        /// DateTime constructor throw.
        /// </summary>
        public virtual _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth uxe(long seconds, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth result = new _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth date = new _3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth(GlobalContext);
            System.DateTime time = new System.DateTime(seconds * 10000000L + new System.DateTime(1970, 1, 1).Ticks);
            date.bpb = time.Year;
            date.bpc = time.Month;
            date.bpd = time.Day;
            // DateTime numbers Sunday as 0, and this maps it to 7, so the weekday runs 1 (Monday)
            // to 7 (Sunday). For example, seconds 86400 is 1970-01-02, a Friday, giving bpk 5 and
            // bpl 2.
            date.bpk = time.DayOfWeek == System.DayOfWeek.Sunday ? 7 : (int)time.DayOfWeek;
            date.bpl = time.DayOfYear;
            date.bpe = time.Hour;
            date.bpf = time.Minute;
            date.bpg = time.Second;
            // Because the input is whole seconds, the millisecond field is always 0.
            date.bph = time.Millisecond;
            result = (_3S.ElreVia.IntegratedVisu.__Generated.systimertc.Gth)date.__getDeepCopy(GlobalContext);
            return result;
        }
    }
}
