/*
 * Implements a date/time picker element: it reads skin settings into uqz, tracks which picker
 * instance holds the shared active slot, handles mouse input, and matches or measures localized
 * day names. The shared fields globals.Visuelemsdatetime.__Uqs__uul and __Uqs__uum are used by
 * every instance: uwq writes __Uqs__uul, while uwr and nlk only read it. bbl forwards pointer
 * events to utf.utq. When a new date is picked there, bbl copies it into ugv.uta and then calls
 * uvm and uwp, so the date is re-pushed through jag. While bbl runs it may apply the trigger state
 * ugv.mcq to ChartMath, and it restores the saved state before every return that follows.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;



namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
namespace visuelemsdatetime
{
public partial class Uqs : visuelembase.PositionedVisualElement, visuelembase.Gy, visuelembase.Fx, visuelembase.IElementLayoutHandler, visuelembase.Bue, VisuGenerated.IVisualElementIECGenericAccess, VisuGenerated.IVisualElementIEC, VisuGenerated.IGenericAccess
{
    /* virtual PROG Symbolic.DateTimePicker.Instance.IntializeSkins */
    public virtual void uku( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // The cast assumes the context passed in is a __GlobalContext; any other implementation
        // throws InvalidCastException here.
        var globals = (__GlobalContext)GlobalContext;
        // result is only passed in and out of the GetUDINT calls through a LongWrapper below; it
        // is never returned from uku.
        long result = 0;
        /* Arrow */
        uqz.juf.baq = globals.Visuelemsdatetime.upb(uuh  /* Skin_SkinMode */, new __IecString(38, "Element-DateTimePicker-Arrow-ShowArrow"), 1, uui.juf.urh, GlobalContext);
        /* ElementRect */
        uqz.ure.ufu = globals.Visuelemsdatetime.upb(uuh  /* Skin_SkinMode */, new __IecString(49, "Element-DateTimePicker-ElementRect-ShowBackground"), 1, uui.ure.ufv, GlobalContext);
        /* Cell */
        uqz.urb.ufu = globals.Visuelemsdatetime.upb(uuh  /* Skin_SkinMode */, new __IecString(42, "Element-DateTimePicker-Cell-ShowBackground"), 1, uui.urb.ufv, GlobalContext);
        // Each upb call takes the skin mode uuh, a style key string with its length (38 for the
        // 38-character Arrow key above), the value 1, and the value to fall back on from uui. The
        // result goes into the matching uqz field.
        uqz.urb.ugc = globals.Visuelemsdatetime.upb(uuh  /* Skin_SkinMode */, new __IecString(37, "Element-DateTimePicker-Cell-ShowFrame"), 1, uui.urb.ugd, GlobalContext);
        /* SelectedCell */
        uqz.urd.ufu = globals.Visuelemsdatetime.upb(uuh  /* Skin_SkinMode */, new __IecString(50, "Element-DateTimePicker-SelectedCell-ShowBackground"), 1, uui.urd.ufv, GlobalContext);
        uqz.urd.ugc = globals.Visuelemsdatetime.upb(uuh  /* Skin_SkinMode */, new __IecString(45, "Element-DateTimePicker-SelectedCell-ShowFrame"), 1, uui.urd.ugd, GlobalContext);
        // upi follows the same pattern as upb but has no third argument; both rectangle-type
        // settings take their fallback from the uui field of the same name.
        uqz.urb.uge = globals.Visuelemsdatetime.upi(uuh  /* Skin_SkinMode */, new __IecString(41, "Element-DateTimePicker-Cell-RectangleType"), uui.urb.ugf, GlobalContext);
        uqz.urd.uge = globals.Visuelemsdatetime.upi(uuh  /* Skin_SkinMode */, new __IecString(49, "Element-DateTimePicker-SelectedCell-RectangleType"), uui.urd.ugf, GlobalContext);
        // Only skin mode 0 reads the two frame widths from the style; every other mode copies them
        // from uui.
        if (uuh  /* Skin_SkinMode */ == 0)
        {
            // GetUDINT reports through a LongWrapper, so result is boxed before the call and
            // copied back after it. This carries the value from the first read into the second.
            var resultRef = new LongWrapper();
            resultRef.value = result;
            long selectedFrameWidth = globals.Visuelembase.Commands.Style.GetUDINT("Element-DateTimePicker-SelectedCel-FrameWidth", 1, resultRef, GlobalContext);
            result = resultRef.value;
            // The UDINT read from the style is narrowed to INT before it is stored into
            // uqz.urd.vi.
            uqz.urd.vi = __ConversionFunctions.UDINT_TO_INT(selectedFrameWidth);
            resultRef = new LongWrapper();
            resultRef.value = result;
            // A fresh wrapper is built for the second read, starting from whatever result the
            // first read left behind.
            long frameWidth = globals.Visuelembase.Commands.Style.GetUDINT("Element-DateTimePicker-Cel-FrameWidth", 1, resultRef, GlobalContext);
            result = resultRef.value;
            uqz.urb.vi = __ConversionFunctions.UDINT_TO_INT(frameWidth);
        }
        else
        {
            // For a nonzero skin mode, uqz takes the values already held in uui and the style is
            // not consulted.
            uqz.urd.vi = uui.urd.vi;
            uqz.urb.vi = uui.urb.vi;
        }
    } // uku

    /* virtual FUNCTION Symbolic.DateTimePicker.Instance.Initialize */
    public override bool Initialize( VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // result is never changed, so Initialize returns false on every call.
        var result = false;
        // Visualisation is assigned before AttachVisualisation is called with the same object.
        Visualisation = visualisation;
        AttachVisualisation(visualisation, GlobalContext);
        return result;
    } // Initialize

    /* virtual PROG Symbolic.DateTimePicker.Instance.InternalInit */
    public virtual void uwp( PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Gth date, int mode, int itemsToDisplay, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        var globals = (__GlobalContext)GlobalContext;
        // date is replaced with a deep copy, so bwk below receives a separate copy and not the
        // caller's structure (for example ugv.uta passed from bbl or uwu).
        date = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Gth)date.__getDeepCopy(GlobalContext);
        // The non-short-circuit & evaluates both operands, but the body runs only when jag is not
        // the NullObject constant and usw is true. Until then, calls to uwp do nothing.
        if (!object.ReferenceEquals(jag  /* Connection to DiagramProvider */, globals.Visuelembase.Constants2.NullObject  /* Constant for a parameter reference */) & usw  /* bIsInitialized */)
        {
            // Masking with 4294967295 keeps only the low 32 bits of what bvw returns; for example,
            // 0x100000005 becomes 5.
            uja  /* nAlarmMask */ = jag  /* Connection to DiagramProvider */.bvw(GlobalContext) & 4294967295;
            // bwk receives the copied date together with mode and itemsToDisplay exactly as given.
            jag  /* Connection to DiagramProvider */.bwk(date, mode, itemsToDisplay, GlobalContext);
        }
    } // uwp

    /* virtual METHOD Symbolic.DateTimePicker.Instance.SetVisualisation */
    public virtual void uwq(bool isSet, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        var globals = (__GlobalContext)GlobalContext;
        // With no Data object, uwq does nothing for either value of isSet.
        if (object.ReferenceEquals(Data, globals.Visuelembase.Constants2.NullObject  /* Constant for a parameter reference */))
        {
        }
        else if (isSet)
        {
            // Claiming the slot stores nfo in the single shared field __Uqs__uul, so a later claim
            // by another instance replaces this one. The animation is then locked and pointed at
            // this element.
            globals.Visuelemsdatetime.__Uqs__uul = nfo/* This */;
            Data.InputData  /* Options */.Animation  /* Concrete */.IsLocked = isSet;
            Data.InputData  /* Options */.Animation  /* Concrete */.Element = this;
        }
        else
        {
            // Releasing happens only if __Uqs__uul still refers to this instance, so one picker
            // cannot clear another picker's claim or unlock its animation.
            if (uwr(GlobalContext))
            {
                // The element reference is cleared before IsLocked is reset to false, which is the
                // reverse of the claim order above.
                globals.Visuelemsdatetime.__Uqs__uul = null;
                Data.InputData  /* Options */.Animation  /* Concrete */.Element = null;
                Data.InputData  /* Options */.Animation  /* Concrete */.IsLocked = isSet;
            }
        }
    } // uwq

    /* virtual METHOD Symbolic.DateTimePicker.Instance.IsVisualisationSelected */
    public virtual bool nlk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        var globals = (__GlobalContext)GlobalContext;
        var result = false;
        // The instance counts as selected when __Uqs__uum refers to it while __Uqs__uul does not;
        // an instance that holds both slots reports false.
        result = object.ReferenceEquals(globals.Visuelemsdatetime.__Uqs__uum, nfo/* This */) & !object.ReferenceEquals(globals.Visuelemsdatetime.__Uqs__uul, nfo/* This */);
        return result;
    } // nlk

    /* virtual METHOD Symbolic.DateTimePicker.Instance.IsVisualisationActive */
    public virtual bool uwr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        var globals = (__GlobalContext)GlobalContext;
        var result = false;
        // The instance is active only when the shared __Uqs__uul field is reference-equal to nfo;
        // uwq uses this check before releasing.
        result = object.ReferenceEquals(globals.Visuelemsdatetime.__Uqs__uul, nfo/* This */);
        return result;
    } // uwr

    /* virtual METHOD Symbolic.DateTimePicker.Instance.SetLogicalPosition */
    public virtual bool frb( PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name , short where, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // name is copied and where is not read. The method returns default(bool), which is false.
        name = name.__getDeepCopy();
        var result = default ( bool );
        return result;
    } // frb

    /* virtual METHOD Symbolic.DateTimePicker.Instance.HandleInput */
    public virtual bool bbl( cmpvisuhandler.VisuEvent input, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // bbl returns true only for a capture event, for a pointer event that utf.utq handled, or
        // for a mouse-down outside utf.utq.amg.
        var globals = (__GlobalContext)GlobalContext;
        var handled = false;
        var position = new cmpvisuhandler.VisuPoint(GlobalContext);
        var selectedDate = new systimertc.Gth(GlobalContext);
        var stateApplied = false;
        var previousState = new visuelembase.Dna(GlobalContext);
        // Input is processed only while the Visible bit of ugv.usz is set; otherwise the method
        // returns false without touching anything.
        if ((ugv.usz  /* Flags */ & globals.Visuelemsdatetime.DateTimeMasks.Bit1/* Visible */) != 0)
        {
            // When the trigger's dpj reports true, the current draw context is saved (only if
            // qe.dpj is also true) and the trigger's state is applied. If qe.dpj is false,
            // previousState stays the fresh Dna created above, and that fresh Dna is what gets
            // restored later.
            stateApplied = ugv.mcq   /* Trigger */.dpj(GlobalContext);
            if (stateApplied)
            {
                if (Data.GlobalData  /* Access */.ChartMath  /* Imp */.qe  /* EnterInput */.dpj(GlobalContext))
                {
                    previousState = Data.GlobalData  /* Access */.ChartMath  /* Imp */.GetDrawContext(GlobalContext);
                }
                Data.GlobalData  /* Access */.ChartMath  /* Imp */.CloneSummary(ugv.mcq  /* Trigger */, GlobalContext);
            }
            // A capture event is always consumed, and any applied trigger state is restored before
            // this early return.
            if (input.Source/* eType */ == globals.Cmpvisuhandler.EventKind.awh  /* E_VisuInput_Capture */)
            {
                handled = true;
                if (stateApplied)
                {
                    Data.GlobalData  /* Access */.ChartMath  /* Imp */.CloneSummary(previousState, GlobalContext);
                    stateApplied = false;
                }
                return handled;
            }
            else if (input.Source/* eType */ == globals.Cmpvisuhandler.EventKind.MouseDown  /* E_VisuInput_Down */ | input.Source/* eType */ == globals.Cmpvisuhandler.EventKind.MouseUp  /* E_VisuInput_Up */ | input.Source/* eType */ == globals.Cmpvisuhandler.EventKind.MouseMove  /* E_VisuInput_Move */)
            {
                // The event point is mapped through ResolveVisuHandle before any hit test, so the
                // tests below compare mapped coordinates.
                position = globals.Visuelembase.GetEventPoint(input, GlobalContext);
                position = Data.GlobalData  /* Access */.ChartMath  /* Imp */.ResolveVisuHandle(position, GlobalContext);
                if (input.Source/* eType */ == globals.Cmpvisuhandler.EventKind.MouseDown  /* E_VisuInput_Down */)
                {
                    // On mouse down with uuj equal to 0, utf.utq is given uwh's result as its
                    // parent and refreshed with ulw and Update, so the hit test below uses the
                    // current parent.
                    if (uuj == 0)
                    {
                        utf.utq /* wdm */.amg  /* VisuParent */ = uwh(GlobalContext);
                        utf.utq /* wdm */.ulw(GlobalContext);
                        utf.utq /* wdm */.Update(GlobalContext);
                    }
                }
                // uqd decides whether the mapped position falls on utf.utq.amg; down, up and move
                // events all go through this test.
                if (globals.Visuelemsdatetime.uqd(position, utf.utq /* wdm */.amg  /* VisuParent */, GlobalContext))
                {
                    handled = utf.utq /* wdm */.HandleInput(input, GlobalContext);
                    // For control kinds 18 and 20, the date is read back from utf.utq after it has
                    // handled the event.
                    if (uri/* eControlKind */ == 18 | uri/* eControlKind */ == 20)
                    {
                        selectedDate = utf.utq /* wdm */.uko(GlobalContext);
                        // A pick counts only when its bpb is nonzero and at least one of bpb, bpc
                        // or bpd differs from ugv.uta. For example, if ugv.uta holds day 5 of
                        // month 3, picking day 5 of month 4 passes this test, while picking the
                        // same day again does not.
                        if (!(selectedDate.bpb/* Date */ == 0) & (!(selectedDate.bpb/* Date */ == ugv.uta/* tDate */.bpb) | !(selectedDate.bpc/* Month */ == ugv.uta/* tDate */.bpc) | !(selectedDate.bpd/* Year */ == ugv.uta/* tDate */.bpd)))
                        {
                            // The new date is committed only when ujx on utf.utq returns true.
                            if (utf.utq /* wdm */.ujx(GlobalContext))
                            {
                                if ((ugv.usz & globals.Visuelemsdatetime.DateTimeMasks.Bit1/* Visible */) != 0)
                                {
                                    // XOR is applied only after the bit is confirmed set, so it
                                    // always clears Visible and never turns it on. The same
                                    // pattern is used in the two branches below.
                                    ugv.usz ^= globals.Visuelemsdatetime.DateTimeMasks.Bit1/* Visible */;
                                }
                                ugv.utd/* iHit */ = (short)(uss - 1)/* uKindOfOption */;
                                // uxl receives the new date while ugv.uta still holds the old one;
                                // the fields are copied over only after this call.
                                uxl(selectedDate, GlobalContext);
                                // Only the year, day, hour, month and date fields are copied into
                                // ugv.uta; every other field keeps its old value.
                                ugv.uta/* tDate */.bpd/* Year */ = selectedDate.bpd/* Year */;
                                ugv.uta/* tDate */.bpk/* Day */ = selectedDate.bpk/* Day */;
                                ugv.uta/* tDate */.bpl/* Hour */ = selectedDate.bpl/* Hour */;
                                ugv.uta/* tDate */.bpc/* Month */ = selectedDate.bpc/* Month */;
                                ugv.uta/* tDate */.bpb/* Date */ = selectedDate.bpb/* Date */;
                                // uvm and then uwp are given the updated ugv.uta with the stored
                                // mode and item count. uwp forwards a deep copy to jag only once
                                // the element is initialized.
                                uvm(ugv.uta/* tDate */, ugv.utb/* nMode */, ugv.utc/* uItemsToDisplay */, GlobalContext);
                                uwp(ugv.uta/* tDate */, ugv.utb/* nMode */, ugv.utc/* uItemsToDisplay */, GlobalContext);
                                if (utt  /* bUseWDMScrolling */)
                                {
                                    // uvo is called only when utt is set; the same condition
                                    // guards uvo in the other close paths.
                                    uvo(GlobalContext);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For other control kinds, no date is read; a mouse-down that ujx accepts
                        // just clears Visible and resets utd.
                        if (input.Source/* eType */ == globals.Cmpvisuhandler.EventKind.MouseDown  /* E_VisuInput_Down */)
                        {
                            if (utf.utq /* wdm */.ujx(GlobalContext))
                            {
                                if ((ugv.usz & globals.Visuelemsdatetime.DateTimeMasks.Bit1/* Visible */) != 0)
                                {
                                    ugv.usz ^= globals.Visuelemsdatetime.DateTimeMasks.Bit1/* Visible */;
                                }
                                if (utt  /* bUseWDMScrolling */)
                                {
                                    uvo(GlobalContext);
                                }
                                ugv.utd/* iHit */ = (short)(uss - 1);
                            }
                        }
                    }
                }
                else
                {
                    // A mouse-down outside utf.utq.amg always clears Visible, resets utd and
                    // reports the event as handled. Up and move events outside are left unhandled.
                    if (input.Source/* eType */ == globals.Cmpvisuhandler.EventKind.MouseDown  /* E_VisuInput_Down */)
                    {
                        if ((ugv.usz & globals.Visuelemsdatetime.DateTimeMasks.Bit1/* Visible */) != 0)
                        {
                            ugv.usz ^= globals.Visuelemsdatetime.DateTimeMasks.Bit1/* Visible */;
                        }
                        if (utt  /* bUseWDMScrolling */)
                        {
                            uvo(GlobalContext);
                        }
                        ugv.utd/* iHit */ = (short)(uss - 1);
                        handled = true;
                    }
                }
            }
            // Restores the state saved before the trigger was applied, so ChartMath leaves bbl as
            // it entered, whichever branch ran.
            if (stateApplied)
            {
                Data.GlobalData  /* Access */.ChartMath  /* Imp */.CloneSummary(previousState, GlobalContext);
                stateApplied = false;
            }
        }
        return handled;
    } // bbl

    /* virtual METHOD Symbolic.DateTimePicker.Instance.SetLanguageFormat */
    public virtual bool uwt( PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text , short dateFormat, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        var globals = (__GlobalContext)GlobalContext;
        // Works on a deep copy of text, so the caller's string is not touched.
        text = text.__getDeepCopy();
        var found = false;
        var day = (short)(0);
        var length = (short)(0);
        var buffer = default ( char [] );
        var dayName = new __IecString();
        // buffer is the char array held in dayName.value at this point, and uiv writes each day
        // name into it.
        buffer = dayName.value;
        // Format 42 compares against the short day names and format 41 against the long ones. Any
        // other format returns false and leaves index unchanged.
        if (dateFormat == 42  /* E_DateFormat_2 */)
        {
            day = 1;
            // Days are numbered 1 for Monday to 7 for Sunday, and that number is what lands in
            // index.value. For example, text equal to the Wednesday name gives 3.
            for (; day <= 7; day++)
            {
                if (day == 1)
                {
                    // Each call gets a new ShortWrapper built from length, which is always 0 here,
                    // and the wrapper is not read afterwards.
                    uua.uiv(__GlobalContext.ShortDayMon, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 2)
                {
                    uua.uiv(__GlobalContext.ShortDayTue, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 3)
                {
                    uua.uiv(__GlobalContext.ShortDayWed, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 4)
                {
                    uua.uiv(__GlobalContext.ShortDayThu, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 5)
                {
                    uua.uiv(__GlobalContext.ShortDayFri, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 6)
                {
                    uua.uiv(__GlobalContext.ShortDaySat, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 7)
                {
                    uua.uiv(__GlobalContext.ShortDaySun, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else
                {
                }
                // A CompareStrings result of 0 means the strings match. The first matching day
                // wins and ends the search at once.
                if (0 == globals.Stringutils.CompareStrings(buffer, text.value, GlobalContext))
                {
                    index.value = day;
                    found = true;
                    return found;
                }
                // dayName is reset from EmptyText and length is zeroed before the next day's name
                // is written.
                dayName.__MOVE(__GlobalContext.EmptyText);
                length = 0;
            }
        }
        else if (dateFormat == 41  /* E_DateFormat_1 */)
        {
            day = 1;
            for (; day <= 7; day++)
            {
                if (day == 1)
                {
                    uua.uiv(__GlobalContext.LongDayMonday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 2)
                {
                    uua.uiv(__GlobalContext.LongDayTuesday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 3)
                {
                    uua.uiv(__GlobalContext.LongDayWednesday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 4)
                {
                    uua.uiv(__GlobalContext.LongDayThursday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 5)
                {
                    uua.uiv(__GlobalContext.LongDayFriday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 6)
                {
                    uua.uiv(__GlobalContext.LongDaySaturday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 7)
                {
                    uua.uiv(__GlobalContext.LongDaySunday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else
                {
                }
                if (0 == globals.Stringutils.CompareStrings(buffer, text.value, GlobalContext))
                {
                    index.value = day;
                    found = true;
                    return found;
                }
                dayName.__MOVE(__GlobalContext.EmptyText);
                length = 0;
            }
        }
        else
        {
        }
        // Reached only when no day name matched or the format is unknown, so found is false here.
        return found;
    } // uwt

    /* virtual PROG Symbolic.DateTimePicker.Instance.DisplayMessage */
    public virtual void uwu(int entry, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        message = message.__getDeepCopy();
        // uwx is given the current hit index utd, the entry and a copied message. Only when it
        // returns true is the date re-pushed through uwp.
        if (uwx(ugv.utd/* iHit */, entry, message, GlobalContext))
        {
            uwp(ugv.uta/* tDate */, ugv.utb/* nMode */, ugv.utc/* uItemsToDisplay */, GlobalContext);
        }
        // uvm runs whether or not uwx succeeded.
        uvm(ugv.uta/* tDate */, ugv.utb/* nMode */, ugv.utc/* uItemsToDisplay */, GlobalContext);
    } // uwu

    /* virtual METHOD Symbolic.DateTimePicker.Instance.GetInputFormat */
    public virtual short uwv(short dateFormat, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        var globals = (__GlobalContext)GlobalContext;
        var result = (short)(0);
        var day = (short)(0);
        var length = (short)(0);
        var buffer = default ( char [] );
        var dayName = new __IecString();
        var maxLength = (int)(0);
        var currentLength = (int)(0);
        buffer = dayName.value;
        // Uses the same day-name loops as uwt, but measures each name with esg and keeps the
        // longest length instead of comparing.
        if (dateFormat == 42  /* E_DateFormat_2 */)
        {
            day = 1;
            for (; day <= 7; day++)
            {
                if (day == 1)
                {
                    uua.uiv(__GlobalContext.ShortDayMon, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 2)
                {
                    uua.uiv(__GlobalContext.ShortDayTue, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 3)
                {
                    uua.uiv(__GlobalContext.ShortDayWed, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 4)
                {
                    uua.uiv(__GlobalContext.ShortDayThu, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 5)
                {
                    uua.uiv(__GlobalContext.ShortDayFri, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 6)
                {
                    uua.uiv(__GlobalContext.ShortDaySat, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 7)
                {
                    uua.uiv(__GlobalContext.ShortDaySun, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else
                {
                }
                currentLength = globals.Stringutils.esg(buffer, GlobalContext);
                // The strict comparison keeps the first maximum. For example, long-name lengths of
                // 6, 7, 9, 8, 6, 8, 6 give 9.
                if (currentLength > maxLength)
                {
                    maxLength = currentLength;
                }
                dayName.__MOVE(__GlobalContext.EmptyText);
                length = 0;
            }
        }
        else if (dateFormat == 41  /* E_DateFormat_1 */)
        {
            day = 1;
            for (; day <= 7; day++)
            {
                if (day == 1)
                {
                    uua.uiv(__GlobalContext.LongDayMonday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 2)
                {
                    uua.uiv(__GlobalContext.LongDayTuesday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 3)
                {
                    uua.uiv(__GlobalContext.LongDayWednesday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 4)
                {
                    uua.uiv(__GlobalContext.LongDayThursday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 5)
                {
                    uua.uiv(__GlobalContext.LongDayFriday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 6)
                {
                    uua.uiv(__GlobalContext.LongDaySaturday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else if (day == 7)
                {
                    uua.uiv(__GlobalContext.LongDaySunday, buffer, 0, new ShortWrapper(length), GlobalContext);
                }
                else
                {
                }
                currentLength = globals.Stringutils.esg(buffer, GlobalContext);
                if (currentLength > maxLength)
                {
                    maxLength = currentLength;
                }
                dayName.__MOVE(__GlobalContext.EmptyText);
                length = 0;
            }
        }
        else
        {
        }
        // The longest length is converted from DINT to INT. An unknown format leaves maxLength at
        // 0, so 0 is returned.
        result = __ConversionFunctions.DINT_TO_INT(maxLength);
        return result;
    } // uwv

    /// <summary>
    /// Deactivate is overridden with an empty body.
    /// </summary>
    public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    } // alb
    
} // Uqs 
}  // visuelemsdatetime
}  // PELTELOR.ElreVia.IntegratedVisu.__Generated
