/*
 * Partial class Rkf holds a date and time value in rag.rld and steps it forward one field at a
 * time. The layout of that value is set by rqj: bpb year, bpc month, bpd day, bpk weekday, bpl day
 * of year, bpe hour, bpf minute, bpg second, bph millisecond. GetUpdateRects reports areas to
 * bx.tf only when the value from cs differs from the one stored in rag.rli, and it keeps the last
 * reported rectangle in rag.rlj. rqf picks the field from the noa code of the entry at rag.rlg,
 * advances it by the rules for rkr, then clamps and recomputes the date before handing it to ros
 * and rpu. The remaining methods compute year length, month and day from a day of year, a date
 * from epoch seconds, token widths, and the longest of twelve literal strings.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.ConvertedIECCode;
using System;
using System.Text;
using Convert = System.Convert;
using Math = System.Math;
using StringBuilder = System.Text.StringBuilder;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using _3S.ElreVia.IntegratedVisu;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.stringutils;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.systimertc;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public partial class Rkf: Fo , Gy, Fx, Df, Bue, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Runs only when Visuelembase.ald accepts acb against Ct.bw, and acts only when the cs
        /// state has changed since the last run. Result is never set to true, so every path returns
        /// false.
        /// </summary>
        public override bool GetUpdateRects(short acb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global_context = (__GlobalContext)GlobalContext;
            bool Result = false;
            
            Em elementBounds = new Em(GlobalContext);
    
            Fe updateRect = new Fe(GlobalContext);
    
            Fe clipRect = new Fe(GlobalContext);
    
            bool hasClip = false;
            
            long currentState = default(long);
            
            Fe surroundingRect = new Fe(GlobalContext);
            
            bool hasOwnClip = default(bool);
            
            Cwp savedClip = new Cwp(GlobalContext);
            
            // Leaves before any rectangle is built or any stored state is touched when ald rejects
            // acb.
            if (!__global_context.Visuelembase.ald(acb, __global_context.Visuelembase.Ct.bw, GlobalContext))
            {
                return Result;
            }
            
            // Both this value and the one stored in rag.rli are masked to the low 32 bits, so the
            // comparison below works on the same 32-bit range.
            currentState = cs(GlobalContext) & 0xFFFFFFFFL;
            
            // An unchanged state skips all rectangle work, and only the assignment to __Rkf__rnr
            // at the end still runs.
            if (!(currentState == this.rag.rli))
            {
                // clipRect is only used when rt returns true. Otherwise updateRect goes to bx.tf
                // without being combined with any clip.
                if (this.ami.agg.ahg.rt(clipRect, GlobalContext))
                {
                    hasClip = true;
                    
                }
                __global_context.Visuelembase.Hj(this.amg, elementBounds, GlobalContext);
                
                // updateRect is computed from elementBounds, which Hj has just filled from amg.
                // This order of calls is required.
                updateRect = __global_context.Visuelembase.Cg(this.ami.agg.ahg.re(elementBounds, GlobalContext), GlobalContext);
                
                // When a clip is present, Cd combines updateRect with clipRect before the area is
                // reported or stored.
                if (hasClip)
                {
                    updateRect = __global_context.Visuelembase.Cd(updateRect, clipRect, GlobalContext);
                    
                }
                
                // The same combined rectangle is reported here and later saved in rag.rlj, so the
                // next change can compare against what was really reported.
                this.ami.agg.bx.tf(updateRect, GlobalContext);
                
                // When rki.hwe.baq is set, the surrounding rectangle of rlk.rlv is reported as a
                // second area, drawn under rag.jvx as the clip.
                if (this.rki.hwe.baq)
                {
                    surroundingRect = (Fe)this.rlk.rlv.GetSurroundingRect(GlobalContext);
                    
                    // hasOwnClip controls both the switch to rag.jvx and the later restore, so
                    // both steps happen or neither does.
                    hasOwnClip = this.rag.jvx.cyh(GlobalContext);
                    
                    if (hasOwnClip)
                    {
                        // savedClip keeps the Cwp from rw only when qe.cyh is true. Otherwise it
                        // stays the fresh Cwp made at the start, and that fresh object is what
                        // gets restored below.
                        if (this.ami.agg.ahg.qe.cyh(GlobalContext))
                        {
                            savedClip = this.ami.agg.ahg.rw(GlobalContext);
                        }
                        this.ami.agg.ahg.ss(this.rag.jvx, GlobalContext);
                    }
                    // sx receives the surrounding rectangle while rag.jvx is still the active
                    // clip, and before the clip is restored.
                    this.ami.agg.ahg.sx(surroundingRect, GlobalContext);
                    
                    this.ami.agg.bx.tf(surroundingRect, GlobalContext);
                    // Restores the clip taken before rag.jvx was applied, so drawing after this
                    // method is not limited by the element's own clip.
                    if (hasOwnClip)
                    {
                        this.ami.agg.ahg.ss(savedClip, GlobalContext);
                    }
                }
                
                // The new state is stored before the rectangles are compared, so a later call with
                // the same cs value returns without reporting anything.
                this.rag.rli = currentState & 0xFFFFFFFFL;
                
                Fe previousRect = this.rag.rlj;
                Fe newRect = updateRect;
                
                // rag.rlj still holds the rectangle reported on the previous change, and
                // updateRect holds the one just reported.
                bool sameRect = __global_context.Visuelembase.Ca(previousRect, newRect, GlobalContext);
                
                // When the rectangle has moved or resized (sameRect false), the old area is
                // reported too, so both the old and the new area get reported.
                if (!sameRect)
                {
                    this.ami.agg.bx.tf(this.rag.rlj, GlobalContext);
                }
                
                // rag.rlj receives the object returned by __getDeepCopy, not updateRect itself.
                this.rag.rlj = (Fe)updateRect.__getDeepCopy(GlobalContext);
                
            }
            
            // Runs on every call that passes the ald check, whether or not the state changed.
            __global_context.Visuelemsdatetime.__Rkf__rnr = __global_context.Visuelemsdatetime.__Rkf__rnq;
            
            return Result;
        }

        /// <summary>
        /// Clears amj and returns false.
        /// </summary>
        public override bool SetStaticState(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool Result = false;
            amj = false;
            return Result;
        }

        /// <summary>
        /// Returns the largest cwm value among twelve literal strings for rmx 47 (__lit31 to
        /// __lit42) or 46 (__lit5 to __lit16). Any other rmx returns 0, because maxLength stays 0.
        /// </summary>
        public virtual short rqd(short rmx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {  __GlobalContext __global_context = (__GlobalContext)GlobalContext;
            short result = default(short);
    
            short month = default(short);
            short nameLength = default(short);
            
            char[] nameBuffer;
            __IecString nameString = new __IecString();
            
            int maxLength = 0;
            int length = 0;
            
            nameBuffer = nameString.value;
            // Both branches share one loop shape: write one literal into nameBuffer, measure it,
            // keep the maximum, and then reset the buffer.
            if (rmx == (short)47)
            {
                month = (short)(1);
                // month runs from 1 to 12 inclusive, and each value selects exactly one literal
                // from the if-chain.
                for (; !(month > (short)(12)); month++)
                {
                    if (month == (short)(1))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit31, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(2))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit32, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(3))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit33, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(4))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit34, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(5))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit35, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(6))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit36, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(7))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit37, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(8))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit38, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(9))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit39, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(10))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit40, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(11))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit41, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(12))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit42, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    
                    // Only the length reported by cwm feeds the result. The usedLength returned by
                    // frm goes into nameLength, which is reset to 0 on each pass and never read
                    // for the result.
                    length = __global_context.Stringutils.cwm(nameBuffer, GlobalContext);
                    
                    // Keeps the running maximum. For example, lengths 7, 8 and 3 leave maxLength
                    // at 8.
                    if (length > maxLength)
                    {
                        maxLength = length;
                        
                    }
                    // Resets nameString from __lit3 and nameLength to 0 before the next literal is
                    // written, so each literal is measured on its own.
                    nameString.__MOVE(__GlobalContext.__lit3);
                    nameLength = (short)(0);
                    
                }
                
            }
            else
            if (rmx == (short)46)
            {
                // Same twelve-step loop as the rmx 47 branch, using __lit5 to __lit16 instead.
                month = (short)(1);
                for (; !(month > (short)(12)); month++)
                {
                    if (month == (short)(1))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit5, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(2))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit6, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(3))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit7, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(4))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit8, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(5))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit9, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(6))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit10, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(7))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit11, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(8))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit12, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(9))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit13, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(10))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit14, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(11))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit15, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    else
                    if (month == (short)(12))
                    {
                        ShortWrapper usedLength = new ShortWrapper(nameLength);
                        rmf.frm(__GlobalContext.__lit16, nameBuffer, 0, usedLength, GlobalContext);
                        nameLength = usedLength.value;
                        
                    }
                    
                    length = __global_context.Stringutils.cwm(nameBuffer, GlobalContext);
                    
                    if (length > maxLength)
                    {
                        maxLength = length;
                        
                    }
                    nameString.__MOVE(__GlobalContext.__lit3);
                    nameLength = (short)(0);
                    
                }
                
            }
            
            // maxLength is held as an int and narrowed to a short with DINT_TO_INT for the return
            // value.
            result = __ConversionFunctions.DINT_TO_INT(maxLength);
            
            return result;
            
        }

        /// <summary>
        /// Returns 366 for a Gregorian leap year and 365 otherwise. For example, 2024 gives 366,
        /// 1900 gives 365 (divisible by 100 but not 400), and 2000 gives 366.
        /// </summary>
        public virtual short rqe(int bpb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = default(short);
    
            short year = default(short);
            
            // The unsigned year in bpb is converted to a short before the modulo tests.
            year = __ConversionFunctions.UINT_TO_INT(bpb);
            
            // A year is a leap year if it is divisible by 400, or divisible by 4 but not by 100.
            // The same test appears in rqo.
            if ((year % 400 == 0) | ((year % 4 == 0) & !(year % 100 == 0)))
            {
                result = (short)(366);
                
            }
            else
            {
                result = (short)(365);
                
            }
           
            return result;
            
        }

        /// <summary>
        /// Advances the field chosen by the noa code of rkt[rag.rlg].rny.rmi[0], then passes
        /// rag.rld, rag.rle and rag.rlf to ros and rpu. It returns false only when rag.rlg is -1.
        /// Early exits return true with nothing changed.
        /// </summary>
        public virtual bool rqf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = default(bool);
    
            // clampDay stays true unless rkr is 7 or 32. When true, bpd is limited after the step
            // to what row returns for the current year and month.
            bool clampDay = true;
            // Set only by the day, month and year steps. These need rqq to recompute the date
            // fields that depend on them.
            bool normalizeDate = false;
            
            Fqn dateValue = new Fqn(GlobalContext);
            
            result = false;
            
            // A rag.rlg of -1 means no entry is selected. The method returns false without
            // touching rag.rld, and without calling ros or rpu.
            if (this.rag.rlg == (short)(-1))
            {
                
                return result;
                
            }
            
            // For noa 44 or 43 the bpd field is stepped. How it is stepped depends on rkr.
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)44) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)43))
            {
                // With rkr 19 this field is not stepped, and the method returns true at once.
                if (this.rkr == (short)19)
                {
                    result = true;
                    
                    return result;
                    
                }
                
                // With rkr 7, bpd counts up to 49 and then stays there. For example, 48 becomes
                // 49, and 49 stays 49.
                if (this.rkr == (short)7)
                {
                    if (this.rag.rld.bpd < 49)
                    {
                        this.rag.rld.bpd = (this.rag.rld.bpd + 1) & 0xFFFF;
                        
                    }
                    
                }
                else
                {
                    // With rkr 32, bpd counts up and stops at 65535, the top of the 16-bit range.
                    if (this.rkr == (short)32)
                    {
                        if (this.rag.rld.bpd < 65535)
                        {
                            this.rag.rld.bpd = (this.rag.rld.bpd + 1) & 0xFFFF;
                            
                        }
                        
                    }
                    else
                    {
                        // In the other rkr cases bpd wraps inside the row limit for the year and
                        // month. With a limit of 30, bpd 30 becomes 30 % 30 + 1 = 1, and bpd 5
                        // becomes 6.
                        this.rag.rld.bpd = __ConversionFunctions.INT_TO_UINT((short)(__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpd) % row(this.rag.rld.bpb, this.rag.rld.bpc, GlobalContext) + 1)) & 0xFFFF;
                        
                        normalizeDate = true;
                        
                    }
                    
                }
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)42) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)41))
            {
                // noa 42 or 41 hands the next weekday number (bpk + 1) to rpm. rpm's result
                // becomes the return value unless a later step sets it again.
                result = rpm(this.rag.rld.bpk + 1, GlobalContext);
                
            }
            else
            if (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)40)
            {
                // noa 40 passes bpk + 1 and an empty string to rqc. A false result returns true at
                // once and skips the clamp, ros and rpu.
                result = rqc(this.rag.rlg, this.rag.rld.bpk + 1, new __IecString(0, ""), GlobalContext);
                
                // When rqc returns true, control falls through to the clamp, ros and rpu steps
                // below.
                if (!result)
                {
                    result = true;
                    
                    return result;
                    
                }
                
            }
            else
            if (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)45)
            {
                // noa 45 does the same with the day of year (bpl + 1) in place of the weekday.
                result = rqc(this.rag.rlg, this.rag.rld.bpl + 1, new __IecString(0, ""), GlobalContext);
                
                if (!result)
                {
                    result = true;
                    
                    return result;
                    
                }
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)49) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)48) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)47) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)46))
            {
                // For noa 49 to 46, the month is not stepped when rkr is 19, 7 or 32, and the
                // method returns true.
                if ((this.rkr == (short)19) | (this.rkr == (short)7) | (this.rkr == (short)32))
                {
                    result = true;
                    
                    return result;
                    
                }
                // The month wraps inside 1 to 12. For example, 12 becomes 12 % 12 + 1 = 1, and 5
                // becomes 6.
                this.rag.rld.bpc = __ConversionFunctions.INT_TO_UINT((short)(__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpc) % 12 + 1)) & 0xFFFF;
                
                normalizeDate = true;
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)52) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)51) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)50))
            {
                if ((this.rkr == (short)19) | (this.rkr == (short)7) | (this.rkr == (short)32))
                {
                    result = true;
                    
                    return result;
                    
                }
                // The year is only incremented and has no wrap. A day left past the limit for the
                // new year is handled by the clamp below.
                this.rag.rld.bpb = __ConversionFunctions.INT_TO_UINT((short)(__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpb) + 1)) & 0xFFFF;
                
                normalizeDate = true;
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)63) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)62))
            {
                // The hour steps for noa 63 and 62 are skipped when rkr is 18.
                if (this.rkr == (short)18)
                {
                    result = true;
                    
                    return result;
                    
                }
                // The hour wraps within its own half of the day. 0 to 11 cycles back to 0 after
                // 11, and 12 to 23 cycles back to 12 after 23. For example, 23 becomes 12 and 11
                // becomes 0.
                if (this.rag.rld.bpe == 23)
                {
                    this.rag.rld.bpe = 12;
                    
                }
                else
                if (this.rag.rld.bpe == 11)
                {
                    this.rag.rld.bpe = 0;
                    
                }
                else
                {
                    // The other hours go up by one. The modulo 24 does nothing here, because 11
                    // and 23 were already handled above.
                    this.rag.rld.bpe = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpe) + 1) % 24)) & 0xFFFF;
                    
                }
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)61) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)60))
            {
                if (this.rkr == (short)18)
                {
                    result = true;
                    
                    return result;
                    
                }
                // noa 61 and 60 step the hour across the whole day. For example, 23 becomes (23 +
                // 1) % 24 = 0.
                this.rag.rld.bpe = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpe) + 1) % 24)) & 0xFFFF;
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)68) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)67))
            {
                if (this.rkr == (short)18)
                {
                    result = true;
                    
                    return result;
                    
                }
                // The minute wraps from 59 to 0.
                this.rag.rld.bpf = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpf) + 1) % 60)) & 0xFFFF;
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)70) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)69))
            {
                if (this.rkr == (short)18)
                {
                    result = true;
                    
                    return result;
                    
                }
                // The second wraps from 59 to 0.
                this.rag.rld.bpg = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpg) + 1) % 60)) & 0xFFFF;
                
            }
            else
            if (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)64)
            {
                // The millisecond field is not stepped when rkr is 18 or 20.
                if ((this.rkr == (short)18) | (this.rkr == (short)20))
                {
                    result = true;
                    
                    return result;
                    
                }
                // bph wraps from 999 to 0.
                this.rag.rld.bph = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rld.bph) + 1) % 1000)) & 0xFFFF;
                
            }
            else
            if (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)65)
            {
                // rag.rle is stepped only when rkr is 32. Any other rkr returns true unchanged.
                if (this.rkr != (short)32)
                {
                    result = true;
                    
                    return result;
                    
                }
                // rle wraps from 999 to 0. It is kept outside rag.rld and passed separately to ros
                // and rpu.
                this.rag.rle = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rle) + 1) % 1000)) & 0xFFFF;
                
            }
            else
            if (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)66)
            {
                if (this.rkr != (short)32)
                {
                    result = true;
                    
                    return result;
                    
                }
                // Same rule as rag.rle, applied to rag.rlf.
                this.rag.rlf = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rlf) + 1) % 1000)) & 0xFFFF;
                
            }
            else
            if ((this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)71) || (this.rkt[this.rag.rlg].rny.rmi[0].noa == (short)72))
            {
                if (this.rkr == (short)18)
                {
                    result = true;
                    
                    return result;
                    
                }
                // Adding 12 modulo 24 moves the hour to the other half of the day and keeps the
                // hour within the half. For example, 9 becomes 21 and 21 becomes 9.
                this.rag.rld.bpe = __ConversionFunctions.INT_TO_UINT((short)((__ConversionFunctions.UINT_TO_INT(this.rag.rld.bpe) + 12) % 24)) & 0xFFFF;
                
            }
            
            // rkr 7 and 32 turn off the day clamp. Their bpd steps above use their own fixed
            // limits instead of row.
            if ((this.rkr == (short)7) | (this.rkr == (short)32))
            {
                clampDay = false;
                
            }
            
            // Runs for every field, not only the day. For example, a change from month 1 to month
            // 2 with bpd 31 lowers bpd to the value row returns for February of that year.
            if (clampDay)
            {
                // bpd is changed only when it is above the limit and is never raised, so a valid
                // day keeps its value.
                if (__ConversionFunctions.INT_TO_UINT(row(this.rag.rld.bpb, this.rag.rld.bpc, GlobalContext)) < this.rag.rld.bpd)
                {
                    this.rag.rld.bpd = __ConversionFunctions.INT_TO_UINT(row(this.rag.rld.bpb, this.rag.rld.bpc, GlobalContext)) & 0xFFFF;
                    
                }
                
            }
            
            // Only bpd, bpc and bpb are copied in. Weekday and day of year are taken from rqq's
            // result, so they match the new date.
            if (normalizeDate)
            {
                dateValue.bpd = this.rag.rld.bpd & 0xFFFF;
                dateValue.bpc = this.rag.rld.bpc & 0xFFFF;
                dateValue.bpb = this.rag.rld.bpb & 0xFFFF;
                // rqq works on dateValue, a separate Fqn, so rag.rld only changes through the
                // copy-back below.
                rqq(dateValue, GlobalContext);
                
                this.rag.rld.bpd = dateValue.bpd & 0xFFFF;
                this.rag.rld.bpk = dateValue.bpk & 0xFFFF;
                this.rag.rld.bpl = dateValue.bpl & 0xFFFF;
                this.rag.rld.bpc = dateValue.bpc & 0xFFFF;
                this.rag.rld.bpb = dateValue.bpb & 0xFFFF;
                
            }
            
            // ros and then rpu receive the value after all stepping, clamping and recomputing.
            // Every path that reaches the end calls both, including a noa that matched no branch.
            ros(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
            
            rpu(this.rag.rld, this.rag.rle, this.rag.rlf, GlobalContext);
            
            // Reaching this point always yields true, which replaces any rpm or rqc result set
            // earlier.
            result = true;
            
            return result;
            
        }

        /// <summary>
        /// Returns rca as a short. A zero rca is first replaced by 2105 and stored, so every later
        /// call returns the same non-zero value.
        /// </summary>
        public virtual short rqg(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = default(short);
            
            // The check runs before the conversion, so a zero rca is never returned.
            if (this.rca == 0)
            {
                this.rca = 2105;
                
            }
            
            result = __ConversionFunctions.UINT_TO_INT(this.rca);
            
            return result;
            
        }

        /// <summary>
        /// Calls amx only when rki.rkn.qzf is set, passing the bounds taken from amh and an input
        /// flag derived from iqj.
        /// </summary>
        public virtual void rqh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global_context = (__GlobalContext)GlobalContext;
            Em bounds = new Em(GlobalContext);
            
            bool inputFlag = default(bool);
            
            // When qzf is false, nothing is called and no bounds are built.
            if (this.rki.rkn.qzf)
            {
                bounds = (Em)this.amh.__getDeepCopy(GlobalContext);
                
                // iqj values 10 and 8 each set inputFlag. Any other value leaves it false.
                if (this.iqj == (short)10)
                {
                    inputFlag = true;
                    
                }
                
                if (this.iqj == (short)8)
                {
                    inputFlag = true;
                    
                }
                
                // inputFlag is the only argument that varies between calls. The other flags are
                // fixed, and ami and kai go through unchanged.
                __global_context.Visuelembase.Ct.aqe.amx(bounds, false, true, inputFlag, true, this.ami, this.kai, false, GlobalContext);
                
            }
            
        }
        
        /// <summary>
        /// Passes baj on to rlk.rlv, rmg and the rkt entries, and hands rbd to aqj.ml when rbd is
        /// not -1. result is never assigned, so this returns false.
        /// </summary>
        public virtual bool arn(bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {  __GlobalContext __global_context = (__GlobalContext)GlobalContext;
            bool result = default(bool);
    
            short lastIndex = default(short);
            short index = default(short);
            
            this.rlk.rlv.arn(baj, GlobalContext);
            // ml is called only for an rbd other than -1. rbd is then set to 0.
            if (this.rbd != (-1))
            {
                __global_context.Visuelembase.Ct.aqj.ml(this.rbd, GlobalContext);
                this.rbd = (int)0;
                
            }
            this.rmg.arn(baj, GlobalContext);
            // When rki.hwe.baq is set, the last rkt entry is left out of the loop.
            if (this.rki.hwe.baq)
            {
                lastIndex = (short)(this.rkv - 2);
                
            }
            else
            {
                lastIndex = (short)(this.rkv - 1);
                
            }
            // With rkv 5, the loop covers indices 0 to 3 when baq is set, and 0 to 4 otherwise.
            // With rkv 0 and baq false, lastIndex is -1 and the loop does not run.
            for (index = (short)(0); !(index > lastIndex); index++)
            {
                this.rkt[index].rny.arn(baj, GlobalContext);
                
            }
            
            return result;
            
        }

        /// <summary>
        /// Turns a count of whole seconds since 1970-01-01 into an Fqn. No time zone conversion is
        /// done, because the DateTime is built directly from ticks.
        /// </summary>
        public virtual Fqn rqj(long rhz, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Fqn result = new Fqn(GlobalContext);
    
            Fqn dateValue = new Fqn(GlobalContext);
            
            // One second is 10,000,000 ticks, added to the ticks of 1970-01-01. rhz 0 gives
            // 1970-01-01 00:00:00, and 86400 gives 1970-01-02. A tick count outside the DateTime
            // range makes the constructor throw ArgumentOutOfRangeException.
            System.DateTime NewTime = new System.DateTime(rhz * 10000000L + new System.DateTime(1970, 1, 1).Ticks);
            
            dateValue.bpb = NewTime.Year;
            dateValue.bpc = NewTime.Month;
            dateValue.bpd = NewTime.Day;
            
            // DayOfWeek counts Sunday as 0. Here Sunday becomes 7, so bpk runs from 1 (Monday) to
            // 7. For example, 1970-01-01 was a Thursday and gives 4.
            if (NewTime.DayOfWeek == DayOfWeek.Sunday)
            {
                dateValue.bpk = 7;
                
            }
            else
            {
                dateValue.bpk = (int)NewTime.DayOfWeek;
                
            }
            
            // DayOfYear starts at 1 on January 1.
            dateValue.bpl = NewTime.DayOfYear;
            dateValue.bpe = NewTime.Hour;
            dateValue.bpf = NewTime.Minute;
            dateValue.bpg = NewTime.Second;
            // The input is whole seconds, so Millisecond, and with it bph, is always 0.
            dateValue.bph = NewTime.Millisecond;
            
            result = (Fqn)dateValue.__getDeepCopy(GlobalContext);
            
            return result;
            
        }

        /// <summary>
        /// Returns true only when afw is false and afq is the same object as ksh. This is a
        /// reference comparison, not a value comparison.
        /// </summary>
        public virtual bool rqk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            
            // A set afw gives false without looking at afq.
            if (!this.ami.agk.afe.afw)
            {
                result = object.ReferenceEquals(this.ami.agk.afe.afq, this.ksh);
                
            }
            else
            {
                result = false;
                
            }
            
            return result;
            
        }

        /// <summary>
        /// Returns the width reserved for a format token pgg. Unlisted tokens keep their own
        /// length.
        /// </summary>
        public virtual short rql(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pgg, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            pgg = (__IecString)pgg.__getDeepCopy();
    
            short result = default(short);
            
            // The default is the token's length. For example, "yyyy" gives 4, and "dd" gives 2
            // unless rkr is 32.
            result = __IecString.__LEN(pgg);
            
            // Both "m" and "M", and both "h" and "H", are listed, so each of these single letters
            // gets width 2.
            if (((pgg.Equals("s")==true) | (pgg.Equals("m")==true) | (pgg.Equals("d")==true) | (pgg.Equals("M")==true) | (pgg.Equals("h")==true) | (pgg.Equals("H")==true)))
            {
                result = (short)(2);
                
            }
            else
            {
                // Two-letter tokens "ms", "ns" and "us" get width 3.
                if (((pgg.Equals("ms")==true) | (pgg.Equals("ns")==true) | (pgg.Equals("us")==true)))
                {
                    result = (short)(3);
                    
                }
                else
                {
                    // "dddd" and "MMMM" both get a width of 10, not their length of 4.
                    if ((pgg.Equals("dddd")==true))
                    {
                        result = (short)(10);
                        
                    }
                    else
                    {
                        if ((pgg.Equals("MMMM")==true))
                        {
                            result = (short)(10);
                            
                        }
                        
                    }
                    
                }
                
            }
            
            // Checked after the other rules, so for rkr 32 "d" and "dd" get width 5 whatever was
            // set above.
            if ((this.rkr==(short)32))
            {
                if (((pgg.Equals("d")==true) | (pgg.Equals("dd")==true)))
                {
                    result = (short)(5);
                    
                }
                
            }
            
            return result;
            
        }

        /// <summary>
        /// Converts day of year rrw of year bpb into a month in bpc and a day in bpd. When rrw is
        /// past the last day of the year, the loop ends without writing either output.
        /// </summary>
        public virtual void rqo(int rrw, int bpb, IntWrapper bpd, IntWrapper bpc, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short year = default(short);
            bool leapYear = false;
            int daysUpToMonth = 0;
            int daysBeforeMonth = 0;
            short month = default(short);
            
            year = __ConversionFunctions.UINT_TO_INT(bpb);
            
            // Same leap test as rqe. It only affects the length of February.
            if ((year % 400 == 0) | ((year % 4 == 0) & !(year % 100 == 0)))
            {
                leapYear = true;
                
            }
            
            // daysUpToMonth adds up month lengths to the end of each month. The first month whose
            // running total reaches rrw is the answer.
            for (month = (short)(1); !(month > (short)(12)); month++)
            {
                // Keeps the total before this month is added, so the day within the month can be
                // found by subtraction.
                daysBeforeMonth = daysUpToMonth & 0xFFFF;
                
                if ((month == 1) | (month == 3) | (month == 5) | (month == 7) | (month == 8) | (month == 10) | (month == 12))
                {
                    daysUpToMonth = (daysUpToMonth + 31) & 0xFFFF;
                    
                }
                else
                if ((month == 4) | (month == 6) | (month == 9) | (month == 11))
                {
                    daysUpToMonth = (daysUpToMonth + 30) & 0xFFFF;
                    
                }
                else
                if (month == 2)
                {
                    if (leapYear)
                    {
                        daysUpToMonth = (daysUpToMonth + 29) & 0xFFFF;
                        
                    }
                    else
                    {
                        daysUpToMonth = (daysUpToMonth + 28) & 0xFFFF;
                        
                    }
                    
                }
                
                // For rrw 60 in 2024 (a leap year), January ends at 31 and February at 60, so the
                // answer is month 2, day 60 - 31 = 29. In 2023, February ends at 59 and March at
                // 90, so the answer is month 3, day 1.
                if (!(daysUpToMonth < rrw))
                {
                    bpc.value = __ConversionFunctions.INT_TO_UINT(month) & 0xFFFF;
                    // rrw 0 stops in January with day 0, because 31 is not below 0. Both outputs
                    // are masked to 16 bits.
                    bpd.value = (rrw - daysBeforeMonth) & 0xFFFF;
                    return;
                    
                }
                
            }
            
        }
        
    }
}
