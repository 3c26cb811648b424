/*
 * Refreshes a date/time element on each call. It resolves the display type from jag, applies a
 * default format and layout when a sizing request is pending, and loads the time value once. It
 * then polls jag for changes, updates the enabled state from gwe, and re-formats the text to
 * detect when a redraw is needed. Bits in ugv.usz gate these phases: Bit3 marks the first read as
 * done, Bit1 requests a layout rebuild, and while Bit0 is set, change polling and reformatting are
 * skipped. Most phases need Commands.IsRunning, and every return gives false.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;

    public partial class Uqs: visuelembase.PositionedVisualElement, visuelembase.Gy, visuelembase.Fx, visuelembase.IElementLayoutHandler, visuelembase.Bue, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        public override bool RefreshContent(IGlobalContext GlobalContext){
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
                bool __functionValue = (bool)false;
                {
                    // timeValue receives the value read from jag, or the fallback written by gzs;
                    // it is stored in ugv.uta only as a deep copy.
                    systimertc.Gth timeValue = new systimertc.Gth(GlobalContext);
                    long currentStamp = (long)0;
                    long shownStamp = (long)0;
                    int rc = (int)0;
                    int gs = (int)0;
                    short accessState;
                    short formatOption = (short)0;
                    __Predefined.__IecString formatted = new __Predefined.__IecString();
                    // SystemTimeExt only carries the fixed settings passed to urm.usc in the
                    // reformatting phase.
                    systimertc.Gth SystemTimeExt = new systimertc.Gth(GlobalContext);
                    bool selectorActive;
                    // savedSelector starts as a fresh Dna; if ChartMath has no selector to save,
                    // this fresh value is what gets installed back after uwh.
                    visuelembase.Dna savedSelector = new visuelembase.Dna(GlobalContext);
                    // urj equal to 29 marks the display type as unresolved; once uri maps to a
                    // known type, urj changes and this block stops running.
                    if (((object)jag != __globalContext.Visuelembase.Constants2.NullObject)  & (urj == (long)29)) {
                        accessState = jag.bvz(GlobalContext);
                        // When bvz also returns 29, the method returns before alb is called, and
                        // the same check repeats on the next refresh.
                        if ((accessState == 29)) {
                            return __functionValue;
                        }
                        jag.alb(GlobalContext);
                        // uri 7 gives urj 18, 18 gives 19, 20 gives 20, 19 gives 21 and 32 gives
                        // 37; for 7, 19 and 32 a pending uqz.juf.baq flag is cleared and consumed
                        // by a single uxu call.
                        uri = jag.bvq;
                        if ((uri == 7)) {
                            urj = 18;
                            if (uqz.juf.baq) {
                                uqz.juf.baq = (bool)false;
                                uxu(GlobalContext);
                            }
                        } else if ((uri == 18)) {
                            urj = 19;
                        } else if ((uri == 20)) {
                            urj = 20;
                        } else if ((uri == 19)) {
                            urj = 21;
                            if (uqz.juf.baq) {
                                uqz.juf.baq = (bool)false;
                                uxu(GlobalContext);
                            }
                        } else if ((uri == 32)) {
                            urj = 37;
                            if (uqz.juf.baq) {
                                uqz.juf.baq = (bool)false;
                                uxu(GlobalContext);
                            }
                        } else {
                            // An unlisted uri leaves urj at 29, so resolution is retried on each
                            // refresh, and clearing usw stops both stamp reads below from using
                            // jag.
                            usw = (bool)false;
                        }
                    }
                    // Runs once per usx request, and only when Extra1 or Extra2 is non-zero; amg
                    // is recomputed and passed through Update even when the runtime is not
                    // running, and usx is cleared afterwards.
                    if (((Position.Extra1 != 0)  | (Position.Extra2 != 0) )  & usx) {
                        if (__globalContext.Visuelembase.Commands.IsRunning) {
                            if (((object)jag != __globalContext.Visuelembase.Constants2.NullObject)) {
                                // A default format is stored only when uqy is empty (its first
                                // character is 0), so a configured format is kept; types 7 and 32
                                // share one default, and any other uri leaves uqy empty.
                                if ((uqy.getCharacter((int)0) == 0)) {
                                    if ((uri == 7)) {
                                        uqy.__MOVE((__Predefined.__IecString)(new __Predefined.__IecString(49, "dd HH:mm:ss")));
                                    } else if ((uri == 18)) {
                                        uqy.__MOVE((__Predefined.__IecString)(new __Predefined.__IecString(49, "dd.MM.yyyy")));
                                    } else if ((uri == 20)) {
                                        uqy.__MOVE((__Predefined.__IecString)(new __Predefined.__IecString(49, "dd.MM.yyyy HH:mm:ss")));
                                    } else if ((uri == 19)) {
                                        uqy.__MOVE((__Predefined.__IecString)(new __Predefined.__IecString(49, "HH:mm:ss")));
                                    } else if ((uri == 32)) {
                                        uqy.__MOVE((__Predefined.__IecString)(new __Predefined.__IecString(49, "dd HH:mm:ss")));
                                    }
                                }
                                // uxz, uve and uxu run on every pending request while running with
                                // jag present, whether or not a default format was just stored.
                                uxz(GlobalContext);
                                uve(GlobalContext);
                                uxu(GlobalContext);
                            }
                        }
                        utf.utq.amg = uwh(GlobalContext);
                        utf.utq.Update(GlobalContext);
                        usx = (bool)false;
                    }
                    // First-read phase, which runs once while running: the test shows Bit3 is
                    // clear, so the XOR sets it, and & 255 keeps usz within its low eight bits.
                    if (__globalContext.Visuelembase.Commands.IsRunning  & ((ugv.usz &  __globalContext.Visuelemsdatetime.DateTimeMasks.Bit3) == 0) ) {
                        ugv.usz = (short)((short)((ugv.usz ^  __globalContext.Visuelemsdatetime.DateTimeMasks.Bit3))  & 255);
                        if (((object)jag != __globalContext.Visuelembase.Constants2.NullObject)  & usw) {
                            // bvw's result is cut to its low 32 bits and zero-extended, so a raw
                            // -1 becomes 4294967295; a stamp of 0 skips the read.
                            currentStamp = (long)(jag.bvw(GlobalContext) & (long)4294967295L /*UDINT_2_ULINT_STDOP*/);
                            if ((currentStamp != (long)0)) {
                                // ReadVariable returns rc and gs through IntWrapper objects, and
                                // their values are copied back into the locals after the call.
                                IntWrapper rcWrapper = new IntWrapper(rc);
                                IntWrapper gsWrapper = new IntWrapper(gs);
                                jag.ReadVariable(timeValue, rcWrapper, gsWrapper, GlobalContext);
                                rc = (int)rcWrapper.value;
                                gs = (int)gsWrapper.value;
                                // uja records the stamp of this first read; the polling phase
                                // compares later stamps with it.
                                uja = (long)(currentStamp & (long)4294967295L /*UDINT_2_ULINT_STDOP*/);
                            }
                        }
                        // Without a stamp, types other than 7 and 32 fall back to the time that
                        // gzs writes into timeValue; types 7 and 32 keep the freshly constructed
                        // Gth.
                        if (((currentStamp == (long)0)  & (uri != 7) )  & (uri != 32) ) {
                            __globalContext.Visuelembase.gzs(timeValue, GlobalContext);
                        }
                        // rc and gs are stored cut to 16 bits, for example rc = 70000 is stored as
                        // 4464, and uvm receives the stored parts.
                        ugv.uta = (systimertc.Gth)timeValue.__getDeepCopy(GlobalContext);
                        ugv.utb = rc & 65535;
                        ugv.utc = gs & 65535;
                        uvm(ugv.uta, ugv.utb, ugv.utc, GlobalContext);
                    }
                    if (__globalContext.Visuelembase.Commands.IsRunning) {
                        // When nlk returns true, utd is reset to -1, which also holds back the utz
                        // handling below; if Bit0 is set, uuv(13, 0) is called first.
                        if (nlk(GlobalContext)) {
                            if ((ugv.usz &  __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) != 0) {
                                uuv(13, (long)0, GlobalContext);
                            }
                            ugv.utd = (short)-1;
                        }
                        // uiy is computed from uxb once and then kept; 0 means not yet computed,
                        // so a result of 0 is recomputed on every refresh, and a negative result
                        // such as -1 becomes 65535.
                        if ((uiy == 0)) {
                            uiy = (int)(__Predefined.__ConversionFunctions.INT_TO_UINT(uxb(GlobalContext)) & 65535);
                        }
                        // uwh is evaluated with ugv.mcq temporarily installed as the ChartMath
                        // selector, and the previous selector is put back right after, so the swap
                        // must stay paired around that call.
                        if ((ugv.usz &  __globalContext.Visuelemsdatetime.DateTimeMasks.Bit1) != 0) {
                            // When uuj is not 0, amg and ulw are skipped, but Update still runs.
                            if (uuj == 0) {
                                selectorActive = ugv.mcq.dpj(GlobalContext);
                                if (selectorActive) {
                                    if (Data.GlobalData.ChartMath.qe.dpj(GlobalContext)) {
                                        savedSelector = Data.GlobalData.ChartMath.rw(GlobalContext);
                                    }
                                    Data.GlobalData.ChartMath.ss(ugv.mcq, GlobalContext);
                                }
                                utf.utq.amg = uwh(GlobalContext);
                                if (selectorActive) {
                                    Data.GlobalData.ChartMath.ss(savedSelector, GlobalContext);
                                }
                                utf.utq.ulw(GlobalContext);
                            }
                            utf.utq.Update(GlobalContext);
                        }
                        // amw runs while uqz.juf.baq is set, pmk is set and uhm is clear; the flag
                        // is not cleared here.
                        if (uqz.juf.baq) {
                            if (utf.utq.ugv.pmk  & !utf.utq.ugv.uhm) {
                                utf.utq.amw(GlobalContext);
                            }
                        }
                        // utz is cleared only once utd holds a value other than -1, so a request
                        // made while utd is -1 waits; uvm and uwp run only when uwx accepts utd,
                        // utx and uty.
                        if (utz) {
                            if ((ugv.utd != (short)-1)) {
                                if (uwx(ugv.utd, utx, uty, GlobalContext)) {
                                    uvm(ugv.uta, ugv.utb, ugv.utc, GlobalContext);
                                    uwp(ugv.uta, ugv.utb, ugv.utc, GlobalContext);
                                }
                                utz = (bool)false;
                            }
                        }
                        // Change polling is skipped while uyb is set. The stored parts are
                        // converted back to a stamp: types 32, 7 and 19 use uyu with the type, and
                        // the others use SetValueRanges with uiy. jag is reread only if that stamp differs.
                        if ((ugv.usz &  __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) == 0) {
                            if (((object)jag != __globalContext.Visuelembase.Constants2.NullObject)  & usw) {
                                currentStamp = (long)(jag.bvw(GlobalContext) & (long)4294967295L /*UDINT_2_ULINT_STDOP*/);
                                // uja is not updated on this path, so once jag's stamp differs
                                // from uja, the stored parts are converted and compared on every
                                // refresh.
                                if (((currentStamp != (long)0)  & (uja != currentStamp) )) {
                                    // The stamp is read again, and this second value is the one
                                    // compared with the stamp built from the stored parts.
                                    currentStamp = (long)(jag.bvw(GlobalContext) & (long)4294967295L /*UDINT_2_ULINT_STDOP*/);
                                    if (((uri == 32)  | (uri == 7) )  | (uri == 19)) {
                                        shownStamp = (long)(__globalContext.Visuelemsdatetime.uyu(ugv.uta, ugv.utb, ugv.utc, uri, GlobalContext) & (long)4294967295L /*UDINT_2_ULINT_STDOP*/);
                                    } else {
                                        shownStamp = (long)(__globalContext.Visuelemsdatetime.SetValueRanges(ugv.uta, uiy, GlobalContext) & (long)4294967295L /*UDINT_2_ULINT_STDOP*/);
                                    }
                                    if ((currentStamp != shownStamp)) {
                                        IntWrapper rcWrapper = new IntWrapper(rc);
                                        IntWrapper gsWrapper = new IntWrapper(gs);
                                        jag.ReadVariable(timeValue, rcWrapper, gsWrapper, GlobalContext);
                                        rc = (int)rcWrapper.value;
                                        gs = (int)gsWrapper.value;
                                        // The reread is stored the same way as the first read: a
                                        // deep copy, with rc and gs cut to 16 bits, then passed to
                                        // uvm.
                                        ugv.uta = (systimertc.Gth)timeValue.__getDeepCopy(GlobalContext);
                                        ugv.utb = rc & 65535;
                                        ugv.utc = gs & 65535;
                                        uvm(ugv.uta, ugv.utb, ugv.utc, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                    // gxr is pushed into gwe, committed, and read back as a deep copy; IsEnabled
                    // takes the inverse of the committed flag, so gxr.IsEnabled true sets
                    // IsEnabled to false.
                    if (((object)gwe != __globalContext.Visuelembase.Constants2.NullObject)) {
                        gwe.Target = gxr;
                        gwe.Commit(GlobalContext);
                        gxr =  (visuelembase.ElementFlags2)gwe.Target.__getDeepCopy(GlobalContext);
                        IsEnabled = !gxr.IsEnabled;
                    }
                    // Reformatting phase: the text for urj is formatted and compared with the last
                    // text kept in ugv.ute to detect a change.
                    if (uub  & __globalContext.Visuelembase.Commands.IsRunning) {
                        if ((ugv.usz &  __globalContext.Visuelemsdatetime.DateTimeMasks.Bit0) == 0) {
                            SystemTimeExt.bpd = 1;
                            SystemTimeExt.bpc = 10;
                            SystemTimeExt.bpk = 2;
                            // formatOption is the first of uue, uuc, uuf and uud, in that order,
                            // that is not -1, and stays 0 if all are -1; for example, uue = -1 and
                            // uuc = 3 give 3 whatever uuf holds.
                            if ((uue != (short)-1)) {
                                formatOption = uue;
                            } else if ((uuc != (short)-1)) {
                                formatOption = uuc;
                            } else if ((uuf != (short)-1)) {
                                formatOption = uuf;
                            } else if ((uud != (short)-1)) {
                                formatOption = uud;
                            }
                            ShortWrapper formatStatus = new ShortWrapper((short)0);
                            // formatOption is narrowed to SINT for this call.
                            __Predefined.__IecString formatResult = urm.usc(SystemTimeExt, 0, 0, urj, __Predefined.__ConversionFunctions.INT_TO_SINT(formatOption), formatStatus, GlobalContext);
                            formatted.__MOVE((__Predefined.__IecString)(formatResult));
                            if (!(ugv.ute.Equals((object)formatted))) {
                                // While ute is still empty, the first formatted text is only
                                // stored, and the method returns without calling uvc, uxu or uvm.
                                if ((ugv.ute.Equals((object)""))) {
                                    ugv.ute.__MOVE((__Predefined.__IecString)(formatted));
                                    return __functionValue;
                                }
                                // On a later change, uvc, uxu and uvm run before ute takes the new
                                // text, so any of them that reads ute still sees the previous
                                // text.
                                uvc(GlobalContext);
                                uxu(GlobalContext);
                                uvm(ugv.uta, ugv.utb, ugv.utc, GlobalContext);
                                ugv.ute.__MOVE((__Predefined.__IecString)(formatted));
                            }
                        }
                    }
                    return __functionValue;
                }
        }
    }
}
