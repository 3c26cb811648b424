/*
 * Implements a picker element whose cells (rkt, with hit regions rku) hold text formatted from a
 * time value. When rki.hwe.baq is set, the last slot is an arrow that toggles a popup element
 * rlk.rlv, and ron sets Bit1 in rag.rlc when that arrow opens it. ron handles pointer events and
 * ads handles navigation codes; both move the selection index rag.rlg, which is -1 for none and
 * rkv - 1 for the arrow slot. ror draws the arrow inside rlw, rdo fills colours and fonts from
 * style entries or from rnn, ros refreshes cell texts and roh assigns npf indices by format code.
 * GetUpdateCounter folds this state and the cell texts into a 32-bit checksum, so changes made by
 * the other methods show up as a new counter.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public partial class Rkf : PositionedVisualElement , Gy,Fx, IElementLayoutHandler, Bue
    {
        /// <summary>
        /// Builds the counter by passing values one at a time through VisuFctAddChecksum, starting
        /// from the base counter. Each step masks with &amp; 4294967295L, so the running value
        /// stays within the unsigned 32-bit range. The values covered are the Bit1 flag, the rld
        /// fields bpb to bph, rle, rlf, the selection rlg, the popup, fok, hds, cell text and
        /// finally fpo.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext __glob = (__GlobalContext)GlobalContext;
            long checksum = 0;
            char[] textBuffer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString cellText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn sampleTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn(GlobalContext);
            long partChecksum = 0;
            short cellIndex = 0;
            short loopIndex = 0;
            short lastIndex = 0;
            int textLength = 0;
            // The Bit1 test is turned into a boolean before folding, so only whether the flag is
            // set matters, not the mask value itself.
            checksum = __glob.Visuelembase.VisuFctAddChecksum(base.GetUpdateCounter(GlobalContext),__ConversionFunctions.BOOL_TO_UDINT(((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) != 0) ), GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rld.bpb, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rld.bpc, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rld.bpd, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rld.bpe, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rld.bpf, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rld.bpg, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rld.bph, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rle, GlobalContext) & 4294967295L;
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,this.rag.rlf, GlobalContext) & 4294967295L;
            // rlg is converted with INT_TO_UDINT before folding, so any move of the selection,
            // including to -1, changes the counter.
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,__ConversionFunctions.INT_TO_UDINT(this.rag.rlg), GlobalContext) & 4294967295L;
            // The popup's checksum counts only when the element has an arrow slot, the same
            // condition under which ron and ads use rlk.rlv.
            if (this.rki.hwe.baq)
            {
                partChecksum = rlk.rlv.cs(GlobalContext) & 4294967295L;
                checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,partChecksum, GlobalContext) & 4294967295L;
            }
            // fok and hds are optional; each adds its own checksum only when it isn't the shared
            // NullObject.
            if (!(this.fok == __glob.Visuelembase.Constants2.NullObject))
            {
                checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,fok.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!(this.hds == __glob.Visuelembase.Constants2.NullObject))
            {
                checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,hds.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            // Without Bit0, a single sample cell is formatted from a fresh time value with bpk and
            // bpc set to 1 and then hashed. This replaces hashing every cell's stored text, which
            // the Bit0 branch below does.
            if (this.rng)
            {
                if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)
                {
                    // textBuffer is taken from cellText.value before the __MOVE below, and it is
                    // what GetStringLength and ComputeChecksum then read.
                    textBuffer = cellText.value;
                    sampleTime.bpk = 1;
                    sampleTime.bpc = 1;
                    // Picks the first of rnj, rnk, rnh and rni that isn't -1. Example: rnj = -1
                    // and rnk = 3 give cell 3. If all four are -1, cellIndex stays 0.
                    if (!(this.rnj == -1))
                    {
                        cellIndex = this.rnj;
                    }
                    else
                    {
                        if (!(this.rnk == -1))
                        {
                            cellIndex = this.rnk;
                        }
                        else
                        {
                            if (!(this.rnh == -1))
                            {
                                cellIndex = this.rnh;
                            }
                            else
                            {
                                if (!(this.rni == -1))
                                {
                                    cellIndex = this.rni;
                                }
                            }
                        }
                    }
                    // npv formats sampleTime for the chosen cell with both integer arguments 0 and
                    // the element's rks setting; the result is hashed and folded into the counter.
                    cellText.__MOVE(this.rkt[cellIndex].rny.npv(sampleTime, 0, 0, this.rks, GlobalContext));
                    partChecksum = __glob.Visuelembase.ComputeChecksum(textBuffer,__glob.Visuelembase.GetStringLength(textBuffer, GlobalContext) * __glob.Visuelembase.Commands.ErrorCode, GlobalContext) & 4294967295L;
                    checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,partChecksum, GlobalContext) & 4294967295L;
                }
            }
            // With Bit0 set, the stored text rnt of every active cell (rnu == 1) is hashed.
            // Inactive cells and the arrow slot add nothing.
            if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)
            {
                // With an arrow, the last slot is the arrow and is left out. Example: rkv = 4 with
                // an arrow scans cells 0..2; without an arrow rkv = 4 scans 0..3.
                if (this.rki.hwe.baq)
                {
                    lastIndex = (short)(this.rkv - 2);
                }
                else
                {
                    lastIndex = (short)(this.rkv - 1);
                }
                loopIndex = 0;
                for (; !(loopIndex > lastIndex); loopIndex++)
                {
                    if (this.rkt[loopIndex].rnu == 1)
                    {
                        textBuffer = this.rkt[loopIndex].rnt.value;
                        textLength = __glob.Stringutils.esg(this.rkt[loopIndex].rnt.value, GlobalContext);
                        // esg's result times 2, the size of a C# char, is passed as the length to
                        // hash.
                        partChecksum = __glob.Visuelembase.ComputeChecksum(textBuffer, textLength * 2, GlobalContext) & 4294967295L;
                        checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,partChecksum, GlobalContext) & 4294967295L;
                    }
                }
            }
            // fpo is folded in last and, unlike the earlier steps, the result isn't masked again.
            checksum = __glob.Visuelembase.VisuFctAddChecksum(checksum,fpo, GlobalContext);
            return checksum;
        }
        /// <summary>
        /// Assigns npf for each active cell from the format code in rny.rmi[0].noa. Codes 47 and 46
        /// are resolved with rqd, 42 and 41 with rqa, and any other code leaves npf unchanged. Each
        /// lookup result is cached in index47, index46, index42 and index41, so a code is looked up
        /// once per call. If a lookup gives -1, nothing is stored and the next cell with that code
        /// tries again.
        /// </summary>
        public virtual  void roh(IGlobalContext GlobalContext)
        {
            short index = 0;
            short index46 = -1;
            short index47 = -1;
            short index41 = -1;
            short index42 = -1;
            short lastCell = 0;
            // The arrow slot, when present, is excluded from the scan.
            if (this.rki.hwe.baq)
            {
                lastCell = (short)(this.rkv - 2);
            }
            else
            {
                lastCell = (short)(this.rkv - 1);
            }
            index = 0;
            for (; !(index > lastCell); index++)
            {
                if (this.rkt[index].rnu == 1)
                {
                    // Only the first entry of rmi decides the code for a cell.
                    if (this.rkt[index].rny.rmi[0].noa == 47)
                    {
                        if (index47 == -1)
                        {
                            index47 = this.rqd(47, GlobalContext);
                        }
                        if (!(index47 == -1))
                        {
                            this.rkt[index].npf = index47;
                        }
                    }
                    else
                    {
                        if (this.rkt[index].rny.rmi[0].noa == 46)
                        {
                            if (index46 == -1)
                            {
                                index46 = this.rqd(46, GlobalContext);
                            }
                            if (!(index46 == -1))
                            {
                                this.rkt[index].npf = index46;
                            }
                        }
                        else
                        {
                            if (this.rkt[index].rny.rmi[0].noa == 42)
                            {
                                if (index42 == -1)
                                {
                                    index42 = this.rqa(42, GlobalContext);
                                }
                                if (!(index42 == -1))
                                {
                                    this.rkt[index].npf = index42;
                                }
                            }
                            else
                            {
                                if (this.rkt[index].rny.rmi[0].noa == 41)
                                {
                                    if (index41 == -1)
                                    {
                                        index41 = this.rqa(41, GlobalContext);
                                    }
                                    if (!(index41 == -1))
                                    {
                                        this.rkt[index].npf = index41;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles one navigation input and returns a status level. acf chooses the action:
        /// StatusOne or StatusSeven move forward, StatusTwo or StatusFive move back, StatusEight or
        /// StatusSix act on the current slot, and anything else gives LevelOne. LevelOne together
        /// with rlg = -1 means the element lets focus go. For LevelZero or LevelFive, the element
        /// focus and an item focus rectangle are set at the end.
        /// </summary>
        public virtual  long ads( ClientData2 qo,VisualElementState ux,VisualElementState uy,long acf,long acg,short ada,short adb,short adc,IGlobalContext GlobalContext)
        {
            __GlobalContext __glob = (__GlobalContext)GlobalContext;
            long result = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle focusRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            IVisualElementIEC popupElement = null;
            // status starts at LevelZero. A forward or backward scan that finds no active cell
            // leaves it there, so the focus step at the end still runs with rlg unchanged.
            long status = __glob.Visuelembase.Constants.LevelZero;
            short lastCell = 0;
            bool arrowSelected = false;
            short cellIndex = 0;
            bool handled = false;
            // When ShouldRedraw is false, nothing is processed and LevelOne is returned.
            if (this.ShouldRedraw(GlobalContext))
            {
                // When StatesEqual is false, the else branch gives this element focus on its first
                // active cell and returns LevelZero; otherwise the input is processed here.
                if (__glob.Visuelembase.StatesEqual(ux,uy,ada,adb,adc, GlobalContext))
                {
                    handled = false;
                    // While the arrow exists and Bit1 is set, input whose state element is the
                    // popup is first handed to rlk.rlv.
                    if (this.rki.hwe.baq & !((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) == 0) )
                    {
                        popupElement = rlk.rlv;
                        if (ux.Element == popupElement)
                        {
                            status = rlk.rlv.ads(qo,ux,uy,acf,acg,ada,adb,adc, GlobalContext) & 4294967295L;
                            // LevelOne from the popup moves the selection to the arrow slot and
                            // clears Bit1, and the arrow keeps focus with LevelFive.
                            if (status == __glob.Visuelembase.Constants.LevelOne)
                            {
                                this.rag.rlg = (short)(this.rkv - 1);
                                arrowSelected = true;
                                if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
                                {
                                    // The XOR clears Bit1 because it was just tested as set; & 255
                                    // keeps rlc within 0..255.
                                    this.rag.rlc = (short)((short)(this.rag.rlc ^ __glob.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
                                }
                                this.rly = false;
                                status = __glob.Visuelembase.Constants.LevelFive & 4294967295L;
                                handled = true;
                            }
                            else
                            {
                                // Any other popup status is returned unchanged with the selection
                                // reset to -1, skipping the focus step at the end.
                                result = status & 4294967295L;
                                this.rag.rlg = -1;
                                return result;
                            }
                        }
                    }
                    if (!handled)
                    {
                        if (acf == __glob.Visuelembase.Constants.StatusOne || acf == __glob.Visuelembase.Constants.StatusSeven)
                        {
                            // No selection starts from cell 0; the scan below then begins at cell
                            // 1.
                            if (this.rag.rlg == -1)
                            {
                                this.rag.rlg = 0;
                            }
                            // Moving on from an open popup clears Bit1 first.
                            if (this.rki.hwe.baq & !((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) == 0) )
                            {
                                this.rag.rlc = (short)((short)(this.rag.rlc ^ __glob.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
                            }
                            if (this.rag.rlg == -1)
                            {
                                status = __glob.Visuelembase.Constants.LevelOne & 4294967295L;
                            }
                            else
                            {
                                // Forward from the last slot leaves the element: the selection is
                                // cleared, rpv(false) runs and LevelOne is returned. Example: rkv
                                // = 4 and rlg = 3.
                                if (this.rag.rlg == this.rkv - 1)
                                {
                                    this.rag.rlg = -1;
                                    this.rpv(false, GlobalContext);
                                    status = __glob.Visuelembase.Constants.LevelOne & 4294967295L;
                                }
                                else
                                {
                                    if (this.rki.hwe.baq)
                                    {
                                        lastCell = (short)(this.rkv - 2);
                                        // With an arrow, forward from the slot just before it goes
                                        // to the arrow without scanning. Example: rkv = 4 and rlg
                                        // = 2 give rlg + 1 = 3 = rkv - 1, so rlg becomes 3 and
                                        // arrowSelected is set.
                                        if (this.rag.rlg + 1 == this.rkv - 1)
                                        {
                                            this.rag.rlg =(short)(this.rag.rlg + 1);
                                            status = __glob.Visuelembase.Constants.LevelFive & 4294967295L;
                                            arrowSelected = true;
                                        }
                                    }
                                    else
                                    {
                                        lastCell = (short)(this.rkv - 1);
                                    }
                                    if ( !arrowSelected )
                                    {
                                        // Scans forward to lastCell for the next active cell,
                                        // skipping cells with rnu != 1. If none is found, rlg and
                                        // status keep their values.
                                        cellIndex = (short)(this.rag.rlg + 1);
                                        for (; !(cellIndex > lastCell); cellIndex++)
                                        {
                                            if (this.rkt[cellIndex].rnu == 1)
                                            {
                                                this.rag.rlg = cellIndex;
                                                status = __glob.Visuelembase.Constants.LevelFive & 4294967295L;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (acf == __glob.Visuelembase.Constants.StatusTwo || acf == __glob.Visuelembase.Constants.StatusFive)
                        {
                            // Backward from no selection starts at the last slot, which is the
                            // arrow when one exists.
                            if (this.rag.rlg == -1)
                            {
                                this.rag.rlg = (short)(this.rkv - 1);
                            }
                            if (this.rki.hwe.baq & !((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) == 0) )
                            {
                                this.rag.rlc = (short)((short)(this.rag.rlc ^ __glob.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
                            }
                            // Backward from cell 0 leaves the element, the same way forward from
                            // the last slot does.
                            if (this.rag.rlg == 0)
                            {
                                this.rag.rlg = -1;
                                this.rpv(false, GlobalContext);
                                status = __glob.Visuelembase.Constants.LevelOne & 4294967295L;
                            }
                            else
                            {
                                // Scans down towards 0 for the previous active cell. From the
                                // arrow slot this lands on the last active cell, and arrowSelected
                                // stays false.
                                cellIndex = (short)(this.rag.rlg - 1);
                                for (; !(cellIndex < 0); cellIndex--)
                                {
                                    if (this.rkt[cellIndex].rnu == 1)
                                    {
                                        this.rag.rlg = cellIndex;
                                        status = __glob.Visuelembase.Constants.LevelFive & 4294967295L;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (acf == __glob.Visuelembase.Constants.StatusEight || acf == __glob.Visuelembase.Constants.StatusSix)
                        {
                            // While the popup is open, this input goes to the popup after
                            // ux.SecondarySlots[adc] is set to -1. A LevelZero reply becomes
                            // LevelFive with no selection, and the status is returned without the
                            // focus step.
                            if (this.rki.hwe.baq & !((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) == 0) )
                            {
                                ux.SecondarySlots[adc] =  -1;
                                status = rlk.rlv.ads(qo,ux,uy,acf,acg,ada,adb,adc, GlobalContext) & 4294967295L;
                                if (status == __glob.Visuelembase.Constants.LevelZero)
                                {
                                    status = __glob.Visuelembase.Constants.LevelFive & 4294967295L;
                                    this.rag.rlg = -1;
                                }
                                result = status & 4294967295L;
                                return result;
                            }
                            // On the arrow slot this input gives up focus with LevelOne. Elsewhere
                            // it keeps focus with LevelFive, selecting cell 0 when nothing was
                            // selected.
                            if (this.rki.hwe.baq & this.rag.rlg == this.rkv - 1)
                            {
                                status = __glob.Visuelembase.Constants.LevelOne & 4294967295L;
                                this.rag.rlg = -1;
                            }
                            else
                            {
                                if (this.rag.rlg == -1)
                                {
                                    this.rag.rlg = 0;
                                }
                                status = __glob.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                        }
                        else
                        {
                            // Unrecognised acf codes return LevelOne.
                            status = __glob.Visuelembase.Constants.LevelOne & 4294967295L;
                        }
                    }
                }
                else
                {
                    // On gaining focus, the element gets focus on its surrounding rectangle, then
                    // an item focus one level deeper (adc + 1) on the first active cell's region.
                    __glob.Visuelembase.SetFocusedItem(this.Data,uy,(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect( GlobalContext),ada,adb,adc, GlobalContext);
                    uy.Element = this;
                    cellIndex = 0;
                    // Stops at the first cell with rnu == 1; this loop runs over all rkv slots,
                    // including the arrow.
                    for (; !(cellIndex > rkv - 1); cellIndex++)
                    {
                        if (rkt[cellIndex].rnu == 1)
                        {
                            break;
                        }
                    }
                    focusRect = __glob.Visuelembase.RegionToRect(this.rku[cellIndex], GlobalContext);
                    __glob.Visuelembase.SetFocusedItem(this.Data,uy,focusRect,0,0,(short)(adc + 1), GlobalContext);
                    result = __glob.Visuelembase.Constants.LevelZero & 4294967295L;
                    return result;
                }
            }
            else
            {
                status = __glob.Visuelembase.Constants.LevelOne & 4294967295L;
            }
            // Both sides of the non-short-circuit | are evaluated; either level refreshes the
            // focus rectangles.
            if (status == __glob.Visuelembase.Constants.LevelZero  | status == __glob.Visuelembase.Constants.LevelFive )
            {
                __glob.Visuelembase.SetFocusedItem(this.Data,uy,(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetSurroundingRect( GlobalContext),ada,adb,adc, GlobalContext);
                uy.Element = this;
                // The item rectangle is the arrow region rlw when the arrow was chosen, otherwise
                // the selected cell's region in rku.
                if (!arrowSelected)
                {
                    focusRect = __glob.Visuelembase.RegionToRect(this.rku[this.rag.rlg], GlobalContext);
                }
                else
                {
                    focusRect = __glob.Visuelembase.RegionToRect(this.rlw, GlobalContext);
                }
                __glob.Visuelembase.SetFocusedItem(this.Data,uy,focusRect,1,1,(short)(adc + 1), GlobalContext);
            }
            result = status & 4294967295L;
            return result;
        }
        /// <summary>
        /// Handles a pointer at vk after mapping it through ami.GlobalData.ChartMath.sy. Returns true only when
        /// an active cell was hit; a hit on the arrow or outside the element returns false.
        /// </summary>
        public virtual  bool ron(VisuEvent vk,bool rqt,IGlobalContext GlobalContext)
        {
            __GlobalContext __glob = (__GlobalContext)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short index = 0;
            short lastCell = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn now = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Fqn(GlobalContext);
            result = false;
            point = __glob.Visuelembase.GetEventPoint(vk, GlobalContext);
            // The event point is converted through ChartMath.sy first, so every region test below
            // uses the converted coordinates.
            point = Data.GlobalData.ChartMath.sy(point, GlobalContext);
            // rjq tests the point against the element's Position; the else branch handles a point
            // outside it.
            if (__glob.Visuelemsdatetime.rjq(point,this.Position, GlobalContext))
            {
                if (this.rki.hwe.baq)
                {
                    lastCell = (short)(this.rkv - 2);
                }
                else
                {
                    lastCell = (short)(this.rkv - 1);
                }
                index = 0;
                // The first cell region containing the point decides the result. If that cell is
                // inactive, false is returned and the arrow region is not tried.
                for (; !(index > lastCell); index++)
                {
                    if (__glob.Visuelembase.IsPointInRegion(point,this.rku[index], GlobalContext))
                    {
                        if (this.rkt[index].rnu == 1)
                        {
                            this.rag.rlg = index;
                            if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
                            {
                                this.rag.rlc = (short)((short)(this.rag.rlc ^ __glob.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
                            }
                            // rqt chooses the action on an active cell. False clears rme and
                            // passes the cell text and its format code to eai; true calls
                            // rpv(true) unless rqk returns true.
                            if (!rqt)
                            {
                                this.rme = false;
                                this.eai(this.rkt[index].rnt,this.rkt[index].rny.rmi[0].noa, GlobalContext);
                            }
                            else
                            {
                                if (!this.rqk(GlobalContext))
                                {
                                    this.rpv(true, GlobalContext);
                                }
                            }
                            result = true;
                            return result;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                // When no cell region matched, a hit on the arrow region toggles Bit1 and returns
                // false.
                if (this.rki.hwe.baq)
                {
                    if (__glob.Visuelembase.IsPointInRegion(point,this.rlw, GlobalContext))
                    {
                        this.rag.rlc = (short)((short)(this.rag.rlc ^ __glob.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
                        // Bit1 is now set, so the popup is prepared. When rno is 0, its amg is
                        // taken from rpj and Update runs.
                        if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
                        {
                            if (this.rno == 0)
                            {
                                this.rlk.rlv.amg = this.rpj(GlobalContext);
                                this.rlk.rlv.Update( GlobalContext);
                            }
                            // For rkr values 7, 32 and 19, the popup's rgd gets bpb, bpc and bpd
                            // of now after fsc has run; for other rkr it gets those fields of the
                            // stored value rag.rld.
                            if ((this.rkr == 7 | this.rkr == 32) | this.rkr == 19)
                            {
                                Fqn currentTime = now;
                                __glob.Visuelembase.fsc(currentTime, GlobalContext);
                                this.rlk.rlv.rgd(now.bpb,now.bpc,now.bpd, GlobalContext);
                            }
                            else
                            {
                                this.rlk.rlv.rgd(this.rag.rld.bpb,this.rag.rld.bpc,this.rag.rld.bpd, GlobalContext);
                            }
                            this.rpt(GlobalContext);
                            // StyleFallback.SetTarget is called only while Commands.IsRunning and
                            // rag isn't NullObject.
                            if (!(this.rag == __glob.Visuelembase.Constants2.NullObject))
                            {
                                if (__glob.Visuelembase.Commands.IsRunning)
                                {
                                    __glob.Visuelembase.Commands.StyleFallback.SetTarget(this,Data, GlobalContext);
                                }
                            }
                        }
                        else
                        {
                            // Bit1 is now clear, so the arrow slot becomes the selection.
                            this.rag.rlg = (short)(this.rkv - 1);
                        }
                        return result;
                    }
                }
            }
            else
            {
                // For a point outside the element, rob(13, 0) runs first when Bit0 is set. Then
                // rpv(false) runs and both the selection and Bit1 are cleared.
                if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)
                {
                    this.rob(13, 0, GlobalContext);
                }
                this.rpv(false, GlobalContext);
                this.rag.rlg = -1;
                if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
                {
                    this.rag.rlc = (short)((short)(this.rag.rlc ^ __glob.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
                }
            }
            return result;
        }
        /// <summary>
        /// Stores in rkw the result of ChartMath.aui for the one-character sample "0" in the cell
        /// font rki.rkk.rg, passing Commands.IsPaused and the paint buffer. It reads Data, which
        /// SetClientData sets, and the font that rdo fills.
        /// </summary>
        public virtual  void roq(IGlobalContext GlobalContext)
        {
            __GlobalContext __glob = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sampleText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("0");
            char[] sampleChars = sampleText.value;
            this.rkw = this.Data.GlobalData.ChartMath.aui(this.rki.rkk.rg,sampleChars, __glob.Visuelembase.Commands.IsPaused,this.Data.PaintBuffer, GlobalContext);
        }
        /// <summary>
        /// Draws the arrow inside rlw as a triangle, pointing down when rgf is 1 and up otherwise.
        /// The corner comes from Items[0], the width from Items[1].X - Items[0].X and the height
        /// from Items[2].Y - Items[1].Y, so rlw needs at least three points. With Bit1 set, rlw is
        /// first filled in the pressed colour qzc; the triangle is then drawn in the arrow colour
        /// hwg.
        /// </summary>
        public virtual  void ror(short rgf,IGlobalContext GlobalContext)
        {
            __GlobalContext __glob = (__GlobalContext)GlobalContext;
            ShapePoint bounds = new ShapePoint(GlobalContext);
            En triangle = new En(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points;
            short size,left;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors;
            points = __Predefined.__ArrayCopy.__CREATE_1(new[] {3}, GlobalContext);
            points[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            size = 0;
            left = 0;
            lineStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            bounds.X = this.rlw.Items[0].X;
            bounds.Y = this.rlw.Items[0].Y;
            bounds.Extra2 = (short)(this.rlw.Items[2].Y - this.rlw.Items[1].Y);
            bounds.Extra1 = (short)(this.rlw.Items[1].X - this.rlw.Items[0].X);
            if (rgf == 1)
            {
                // The triangle is 2*size wide and size tall, centred in the box. Example: corner
                // (100, 200), width 30 and height 25 give size = 25/5 - 1 = 4 and left = 100 + (30
                // - 8)/2 = 111. The points are then (111, 210), (115, 214) and (119, 210), with
                // the apex at the larger Y.
                size = (short)(bounds.Extra2 / 5 - 1);
                left = (short)(bounds.X + (bounds.Extra1 - size * 2) / 2);
                points[0].X = left;
                points[0].Y = (short)(bounds.Y + bounds.Extra2 / 2 - size / 2);
                points[1].X = (short)(left + size);
                points[1].Y = (short)(points[0].Y + size);
                points[2].X = (short)(left + 2 * size);
                points[2].Y = points[0].Y;
            }
            else
            {
                // size and left are computed as above, but the base sits size/2 below the middle
                // and the apex size above the base. The example numbers give (111, 214), (115,
                // 210) and (119, 214).
                size = (short)(bounds.Extra2 / 5 - 1);
                left = (short)(bounds.X + (bounds.Extra1 - size * 2) / 2);
                points[0].X = left;
                points[0].Y = (short)(bounds.Y + bounds.Extra2 / 2 + size / 2);
                points[1].X = (short)(left + size);
                points[1].Y = (short)(points[0].Y - size);
                points[2].X = (short)(left + 2 * size);
                points[2].Y = points[0].Y;
            }
            // fl holds the point count of the triangle.
            triangle.fl = 3;
            triangle.ahv = points;
            this.Data.GlobalData.ChartMath.su(triangle, GlobalContext);
            // With Bit1 set, the arrow box is filled in the pressed colour before the triangle is
            // drawn over it.
            if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
            {
                colors.SecondaryColor = this.rki.hwe.qzc & 4294967295L;
                colors.PrimaryColor = this.rki.hwe.qzc & 4294967295L;
                this.Data.GlobalData.ChartMath.rv(this.rlw,0,lineStyle,colors,this.Data,this.Data.PaintBuffer, GlobalContext);
            }
            colors.SecondaryColor= this.rki.hwe.hwg & 4294967295L;
            colors.PrimaryColor= this.rki.hwe.hwg & 4294967295L;
            lineStyle.Version = 2;
            this.Data.GlobalData.ChartMath.qx(triangle,1,lineStyle,colors,true,true,this.Data,this.Data.PaintBuffer, GlobalContext);
        }
        /// <summary>
        /// Fills the colours and fonts in rki from style entries when rnm is 0, or copies them from
        /// rnn otherwise. It then derives rlx and the kai colours from iqj.
        /// </summary>
        public virtual  void rdo(IGlobalContext GlobalContext)
        {
            __GlobalContext __glob = (__GlobalContext)GlobalContext;
            long styleResult = 0;
            visuelembase.FontSettings defaultFont = new visuelembase.FontSettings(GlobalContext);
            CounterSample shades = new CounterSample(GlobalContext);
            if (this.rnm == 0)
            {
                // Each lookup passes a style key, a fallback colour and a LongWrapper seeded with
                // the current styleResult. The wrapper's value is read back afterwards, so
                // styleResult threads through every lookup in order.
                LongWrapper elemBackRef = new LongWrapper();
                elemBackRef.value = styleResult;
                long elemBackColor = __glob.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-ElemRect-BackColor",4292137160L, elemBackRef, GlobalContext);
                styleResult = elemBackRef.value;
                // Colours are masked to 32 bits before they are stored.
                this.rki.rkn.kjg = elemBackColor & 4294967295 ;
                LongWrapper selectedBackRef = new LongWrapper();
                selectedBackRef.value = styleResult;
                long selectedBackColor = __glob.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-SelectedCell-BackColor",4292137160L, selectedBackRef, GlobalContext);
                styleResult = selectedBackRef.value;
                this.rki.rkm.kjg = selectedBackColor & 4294967295 ;
                LongWrapper selectedFrameRef = new LongWrapper();
                selectedFrameRef.value = styleResult;
                long selectedFrameColor = __glob.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-SelectedCell-FrameColor",4292137160L, selectedFrameRef, GlobalContext);
                styleResult = selectedFrameRef.value;
                this.rki.rkm.qv = selectedFrameColor & 4294967295 ;
                LongWrapper selectedFontRef = new LongWrapper();
                selectedFontRef.value = styleResult;
                // Fonts come from GetFontWithColor with the Feq.fer name, defaultFont and a colour
                // key; the result is cast to FontSettings.
                IVisuStructFont selectedFont = __glob.Visuelembase.Commands.Style.GetFontWithColor(__glob.Visuelembase.Feq.fer.GetString(),(IVisuStructFont)defaultFont,"Element-DateTimePicker-SelectedCell-FontColor",4278190080L, selectedFontRef, GlobalContext);
                styleResult = selectedFontRef.value;
                this.rki.rkm.rg = (visuelembase.FontSettings)selectedFont;
                LongWrapper cellBackRef = new LongWrapper();
                cellBackRef.value = styleResult;
                long cellBackColor = __glob.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Cell-BackColor",4294967295L, cellBackRef, GlobalContext);
                styleResult = cellBackRef.value;
                this.rki.rkk.kjg = cellBackColor & 4294967295 ;
                LongWrapper cellFrameRef = new LongWrapper();
                cellFrameRef.value = styleResult;
                long cellFrameColor = __glob.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Cell-FrameColor",4294967295L, cellFrameRef, GlobalContext);
                styleResult = cellFrameRef.value;
                this.rki.rkk.qv = cellFrameColor & 4294967295 ;
                LongWrapper cellFontRef = new LongWrapper();
                cellFontRef.value = styleResult;
                IVisuStructFont cellFont = __glob.Visuelembase.Commands.Style.GetFontWithColor(__glob.Visuelembase.Feq.fer.GetString(),(IVisuStructFont)defaultFont,"Element-DateTimePicker-Cell-FontColor",4278190080L, cellFontRef, GlobalContext);
                styleResult = cellFontRef.value;
                this.rki.rkk.rg = (visuelembase.FontSettings)cellFont;
                LongWrapper arrowRef = new LongWrapper();
                arrowRef.value = styleResult;
                long arrowColor = __glob.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Arrow-ArrowColor",4278190080L, arrowRef, GlobalContext);
                styleResult = arrowRef.value;
                this.rki.hwe.hwg = arrowColor & 4294967295 ;
                LongWrapper arrowPressedRef = new LongWrapper();
                arrowPressedRef.value = styleResult;
                long arrowPressedColor = __glob.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Arrow-ArrowPressedColor",4278190080L, arrowPressedRef, GlobalContext);
                styleResult = arrowPressedRef.value;
                this.rki.hwe.qzc = arrowPressedColor & 4294967295 ;
            }
            else
            {
                // Fonts are deep-copied from rnn so that rki holds its own FontSettings objects,
                // while colours are copied as plain masked values.
                this.rki.rkn.kjg = this.rnn.rkn.kjg & 4294967295;
                this.rki.rkm.kjg =  this.rnn.rkm.kjg & 4294967295;
                this.rki.rkm.qv =  this.rnn.rkm.qv & 4294967295;
                this.rki.rkm.rg = (visuelembase.FontSettings)this.rnn.rkm.rg.__getDeepCopy(GlobalContext);
                this.rki.rkk.kjg = this.rnn.rkk.kjg & 4294967295;
                this.rki.rkk.qv = this.rnn.rkk.qv & 4294967295;
                this.rki.rkk.rg = (visuelembase.FontSettings)this.rnn.rkk.rg.__getDeepCopy(GlobalContext);
                this.rki.hwe.hwg = this.rnn.hwe.hwg & 4294967295;
                this.rki.hwe.qzc = this.rnn.hwe.qzc & 4294967295;
            }
            // Only iqj 10 reads rlx from the style, and rlx is used further down as kai.afj in the
            // same case.
            if (this.iqj == 10)
            {
                LongWrapper keyColorRef = new LongWrapper();
                keyColorRef.value = styleResult;
                long keyColor = __glob.Visuelembase.Commands.Style.GetColor(__glob.Visuelembase.Feq.fgl.GetString(),4288256409L, keyColorRef, GlobalContext);
                styleResult = keyColorRef.value;
                this.rlx = keyColor & 4294967295;
            }
            // kai.tw always follows the element back colour rkn.kjg. kai.lh and kai.afj then
            // depend on iqj: 8 copies tw, 9 uses Fq(tw, 225), 10 reads the style, and any other
            // value goes through CounterSample.Update. For 8 and 9, kai.afj is left untouched.
            this.kai.tw = this.rki.rkn.kjg & 4294967295;
            if (this.iqj == 8)
            {
                this.kai.lh = this.kai.tw & 4294967295 ;
            }
            else
            {
                if (this.iqj == 9)
                {
                    this.kai.lh = __glob.Visuelembase.AdjustBrightness(this.kai.tw,225, GlobalContext) & 4294967295 ;
                }
                else
                {
                    if (this.iqj == 10)
                    {
                        LongWrapper keyBackRef = new LongWrapper();
                        keyBackRef.value = styleResult;
                        long keyBackColor = __glob.Visuelembase.Commands.Style.GetColor(__glob.Visuelembase.Feq.fgj.GetString(),4294967295L, keyBackRef, GlobalContext);
                        styleResult = keyBackRef.value;
                        this.kai.lh = keyBackColor & 4294967295 ;
                        this.kai.afj = this.rlx & 4294967295;
                    }
                    else
                    {
                        shades.BaseValue = this.kai.tw & 4294967295;
                        shades.Update(GlobalContext);
                        this.kai.lh = shades.ResultHigh & 4294967295 ;
                        this.kai.afj = shades.ResultLow & 4294967295 ;
                    }
                }
            }
        }
        /// <summary>
        /// Stores qo as Data and passes it to the base and to the popup rlk.rlv. When rbd isn't -1
        /// and Bit2 is still clear, Bit2 is set and the selection is cleared, so this reset happens
        /// only on the first such call. The method always returns false.
        /// </summary>
        public override bool SetClientData(IVisuStructClientData qo,IGlobalContext GlobalContext)
        {
            __GlobalContext __glob = (__GlobalContext)GlobalContext;
            bool result = false;
            this.Data = (ClientData2)qo;
            base.SetClientData((ClientData2)qo, GlobalContext);
            this.rlk.rlv.SetClientData((ClientData2)qo, GlobalContext);
            if (this.rbd != -1)
            {
                if ((this.rag.rlc & __glob.Visuelemsdatetime.DateTimeMasks.Bit2) == 0)
                {
                    // Bit2 was just tested as clear, so the XOR sets it.
                    this.rag.rlc = (short)((short)(this.rag.rlc ^ __glob.Visuelemsdatetime.DateTimeMasks.Bit2) & 255);
                    this.rag.rlg = -1;
                }
            }
            return result;
        }
        /// <summary>
        /// Reformats the text rnt of every active cell, excluding the arrow slot, from time using
        /// rmy, rmz and rks. An empty result is replaced with __lit81. The method always returns
        /// false.
        /// </summary>
        public virtual  bool ros(Fqn cki,int rmy,int rmz,IGlobalContext GlobalContext)
        {
            // npv receives a deep copy of cki, not the caller's object.
            Fqn time = (Fqn)cki.__getDeepCopy(GlobalContext);
            bool result = false;
            short index = 0;
            short lastCell = 0;
            if (this.rki.hwe.baq)
            {
                lastCell = (short)(this.rkv - 2);
            }
            else
            {
                lastCell = (short)(this.rkv - 1);
            }
            index = 0;
            for (; !(index > lastCell); index++)
            {
                if (this.rkt[index].rnu == 1)
                {
                    this.rkt[index].rnt.__MOVE(this.rkt[index].rny.npv(time,rmy,rmz,this.rks, GlobalContext));
                    if (this.rkt[index].rnt.Equals("") )
                    {
                        this.rkt[index].rnt.__MOVE(__GlobalContext.__lit81);
                    }
                }
            }
            return result;
        }
    }
}
