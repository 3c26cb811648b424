/*
 * Implements the behaviour of the Nby element. Update refreshes the count in jwx.nfx and caps it
 * by a value read from nkl, then redoes per-row work when that count changes. It then passes flag,
 * look and colour state through the optional jbq, jbp and jbf objects and round-trips four jwx
 * fields through ngh. jqs, Update and occ all talk to nkk through the shared bff buffer: each sets
 * bff.nct to a different Ndi constant, calls ElementCall, and reads its answer back from bff, so
 * bff only holds a given answer until the next such call. obk steps an index within the count
 * reported by ntz, obl and obw build geometry, and several other virtual methods just return fixed
 * values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using System;

    public partial class Nby : visuelembase.Iyn,
        VisuGenerated.IVisualElementIEC2,
        visuelembase.IElementLayoutHandler,
        visuelembase.Hl,
        visuelembase.Ie,
        visuelembase.Jlb,
        visuelembase.Jqr,
        visuelembase.Cqb,
        visuelembase.Nkh,
        ConvertedIECCode.IVariableOwner
    {
        /// <summary>
        /// Moves the index in nlq forward by one, never past the last whole row counted by ntz, and
        /// reports the outcome through kbg and, when the end is reached, nly. nly is only ever set
        /// true here, never cleared.
        /// </summary>
        public virtual void obk(ConvertedIECCode.ShortWrapper nlq, ConvertedIECCode.LongWrapper kbg, ConvertedIECCode.BoolWrapper nly, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short lastRow = 0;
            bool partialRow = false;
            ConvertedIECCode.BoolWrapper partialRowWrapper = new ConvertedIECCode.BoolWrapper(false);
            // ntz returns the row count and, through the wrapper, whether the last of those rows
            // is only partly shown.
            short visibleRows = ntz(partialRowWrapper, GlobalContext);
            partialRow = partialRowWrapper.value;
            lastRow = visibleRows;
            if (partialRow)
            {
                // A partly shown last row is left out, so ntz returning 10 with the flag set gives
                // lastRow 9.
                lastRow--;
            }
            // If the offset nwp plus the index already points at the final entry (nvg - 1),
            // nothing moves and kbg gets LevelOne.
            if (nwp(GlobalContext) + nlq.value == nvg(GlobalContext) - 1)
            {
                kbg.value = context.Visuelembase.Constants.LevelOne;
            }
            else
            {
                // At the last usable position the offset is advanced via nvw instead, and the
                // index is pinned: with lastRow 9, an nlq of 8 stays 8 and nwp + 1 is passed to
                // nvw.
                if (nlq.value >= lastRow - 1)
                {
                    nvw((short)(nwp(GlobalContext) + 1), GlobalContext);
                    nlq.value = (short)(lastRow - 1);
                    nly.value = true;
                    kbg.value = context.Visuelembase.Constants.LevelFive;
                }
                else
                {
                    if (nlq.value < lastRow)
                    {
                        // Below that position the index is simply incremented: an nlq of 3 with
                        // lastRow 9 becomes 4.
                        nlq.value = (short)(nlq.value + 1);
                        kbg.value = context.Visuelembase.Constants.LevelFive;
                    }
                }
            }
        }
        /// <summary>
        /// Builds one cell for column ncw and visible row ncv. oba and obb see the row shifted by
        /// nwp, while nwa receives the unshifted ncv.
        /// </summary>
        public virtual void obl(short ncw, short ncv, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            visuelembase.Npf cell = new visuelembase.Npf(GlobalContext);
            cell.rd = oba((short)(ncv + nwp(GlobalContext)), ncw, GlobalContext);
            // The mask keeps only the low 32 bits, so an obb result of -1 becomes 4294967295.
            cell.agl = obb((short)(ncv + nwp(GlobalContext)), ncw, GlobalContext) &
                4294967295L;
            // When nsx holds, the rectangle is grown by Ndi.neg before ChartMath.sw transforms it,
            // so the transform sees the enlarged rectangle.
            if (nsx(GlobalContext))
            {
                context.Visuelembase.InflateRect(cell.rd, context.Visuelemswincontrols.Ndi.neg, GlobalContext);
            }
            cell.rd = ami.GlobalData.ChartMath.sw(cell.rd, GlobalContext);
            nwa(cell, ncv, ncw, GlobalContext);
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool obm(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// Stores jqt in nih, asks nkk for a count with request code ndt, and passes that count
        /// plus one to nih.jlv.
        /// </summary>
        public virtual void jqs(visuelembase.Jlu jqt, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short count = 0;
            nih = jqt;
            bff.nct = context.Visuelemswincontrols.Ndi.ndt;
            nkk.ElementCall(this, amm, bff, GlobalContext);
            count =
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(
                    bff.hwb);
            // A bff.hwb of 4 yields 5; the cast to short wraps if count + 1 exceeds 32767.
            nih.jlv(null, (short)(count + 1), GlobalContext);
        }
        /// <summary>
        /// jwx.ney is stored relative to jwx.nfc, and nno receives that value shifted further by
        /// nko; for example nfc 10, nme 2 and nko 1 give ney 12 and nno(13).
        /// </summary>
        public virtual void obn(bool oce, short nme, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            jwx.ney = (short)(jwx.nfc + nme);
            jwx.nfb = oce;
            nno((short)(jwx.ney + nko), GlobalContext);
            not(jwx.nfb, GlobalContext);
        }
        /// <summary>
        /// Always returns false. Every call runs nww, refreshes the count and resets izd, jdn and
        /// grg, but the remaining work only happens when amj is false.
        /// </summary>
        public override bool Update(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool udResult = false;
            short row = 0;
            short limit = 0;
            bool rowCountChanged = false;
            bool callElement = true;
            nww(GlobalContext);
            if (!ReferenceEquals(jwx, context.Visuelembase.Constants2.NullObject) && !jwx.nfk)
            {
                nsj(jwx.nfe, jwx.nff, GlobalContext);
            }
            // The count starts from nib on each call and is then only lowered by the limit below.
            jwx.nfx = nib;
            nra(GlobalContext);
            if (!ReferenceEquals(nkl, context.Visuelembase.Constants2.NullObject) && nyg(GlobalContext))
            {
                // The limit comes from nkl as a real number converted to an integer.
                limit =
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT
                        ((float)(nkl.GetValue(GlobalContext)));
                // With nib 20, limit 15 and nko 1, nfx becomes min(20, 15) = 15.
                jwx.nfx = Math.Min(jwx.nfx, (short)(limit - nko + 1));
                // The single & evaluates both sides, so nsg and nxl are called even when the first
                // test fails. With nhq 20, nfx 15 and nxl 8, nts receives 3; the Max keeps it from
                // going below 0.
                if (ngq.nhq > jwx.nfx & (nsg(GlobalContext) + nxl(GlobalContext)) > jwx.nfx)
                {
                    nts(Math.Max((short)0, (short)(nxl(GlobalContext) -
                        (ngq.nhq - jwx.nfx))), GlobalContext);
                }
                // A mismatch between nzr and the new count forces the rebuild below even when
                // ngq.nhq already equals it.
                if (nyf(GlobalContext) && (nzr(GlobalContext) != jwx.nfx))
                {
                    rowCountChanged = true;
                }
                if ((ngq.nhq != jwx.nfx) | rowCountChanged)
                {
                    row = 0;
                    // Calls noo once for each index from 0 through nvg - 1 with the new count; if
                    // nvg is 0 or less, the loop body never runs.
                    while (!(row > (nvg(GlobalContext) - 1)))
                    {
                        noo(row, jwx.nfx, GlobalContext);
                        row++;
                    }
                    if (nyf(GlobalContext))
                    {
                        noc(jwx.nfx, GlobalContext);
                    }
                    nuy(GlobalContext);
                    nri(false, true, GlobalContext);
                }
            }
            nru(GlobalContext);
            // Deep copies let the filters below change izd, jdn and grg without touching jwi or
            // the object returned by nnm.
            izd = (visuelembase.ElementFlags2)jwi.__getDeepCopy(GlobalContext);
            jdn = (visuelembase.TextStyle)nnm(GlobalContext).__getDeepCopy(GlobalContext);
            grg.vi = jat.vi;
            // Both colour values are cut to their low 32 bits in the same way as in obl.
            grg.agw = jat.agw & 4294967295L;
            grg.agx = jat.agx & 4294967295L;
            if (!amj)
            {
                if (!ReferenceEquals(jbq, context.Visuelembase.Constants2.NullObject))
                {
                    // jbq receives izd, runs alb, and a deep copy of its possibly changed ek
                    // becomes the new izd, which then decides whether the rest runs.
                    jbq.ek = izd;
                    jbq.alb(GlobalContext);
                    izd = (visuelembase.ElementFlags2)jbq.ek.__getDeepCopy(GlobalContext);
                }
                if (izd.ue == false)
                {
                    if (!ReferenceEquals(nkk, context.Visuelembase.Constants2.NullObject))
                    {
                        if (!ReferenceEquals(jwx, context.Visuelembase.Constants2.NullObject))
                        {
                            nfc = jwx.nfc;
                        }
                        // callElement is set true above and never changed, so the ndh request is
                        // sent whenever nkk is present.
                        if (callElement)
                        {
                            bff.nct = context.Visuelemswincontrols.Ndi.ndh;
                            nkk.ElementCall(this, amm, bff, GlobalContext);
                        }
                    }
                    if (!ReferenceEquals(jbp, context.Visuelembase.Constants2.NullObject))
                    {
                        jbp.dd = grg;
                        jbp.alb(GlobalContext);
                        grg = (visuelembase.ElementLook)jbp.dd.__getDeepCopy(GlobalContext);
                    }
                    if (!ReferenceEquals(jbf, context.Visuelembase.Constants2.NullObject))
                    {
                        // jbf gets a copy of bae.cv as input and grh as cx; after alb, a copy of
                        // cx replaces grh.
                        jbf.cv = (visuelembase.FilledColorScheme)bae.cv.__getDeepCopy(GlobalContext);
                        jbf.cx = grh;
                        jbf.alb(GlobalContext);
                        grh = (visuelembase.FilledColorScheme)jbf.cx.__getDeepCopy(GlobalContext);
                    }
                    if (nck)
                    {
                        ncb.Update(GlobalContext);
                    }
                    if (ncj)
                    {
                        ncf.Update(GlobalContext);
                    }
                    nqp(false, GlobalContext);
                    // Each of the four jwx fields is copied into a wrapper, handed to ngh, and
                    // written back, so ngh may change it.
                    ConvertedIECCode.ShortWrapper firstRowWrapper = new ConvertedIECCode.ShortWrapper();
                    firstRowWrapper.value = jwx.nez;
                    ngh.myo(firstRowWrapper, GlobalContext);
                    jwx.nez = firstRowWrapper.value;
                    ConvertedIECCode.ShortWrapper selectedRowWrapper = new ConvertedIECCode.ShortWrapper();
                    selectedRowWrapper.value = jwx.ney;
                    ngh.myq(selectedRowWrapper, GlobalContext);
                    jwx.ney = selectedRowWrapper.value;
                    ConvertedIECCode.BoolWrapper firstFlagWrapper = new ConvertedIECCode.BoolWrapper();
                    firstFlagWrapper.value = jwx.nfa;
                    ngh.myv(firstFlagWrapper, GlobalContext);
                    jwx.nfa = firstFlagWrapper.value;
                    ConvertedIECCode.BoolWrapper secondFlagWrapper = new ConvertedIECCode.BoolWrapper();
                    secondFlagWrapper.value = jwx.nfb;
                    ngh.myj(secondFlagWrapper, GlobalContext);
                    jwx.nfb = secondFlagWrapper.value;
                    ngh.myd = nsx(GlobalContext);
                    ngh.mxw = nyc(GlobalContext);
                    ngh.mxu = oby(GlobalContext) & 4294967295L;
                    ngh.mxv = nyv(GlobalContext) & 4294967295L;
                    nwn(GlobalContext);
                }
                // Both flags are cleared whenever amj is false, whether or not izd.ue suppressed
                // the work above.
                nkq = false;
                nic = false;
            }
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool obq(short nlq, Nbo ocv, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// Returns the rectangle that oer yields for the object nvi returns for nlq; the rectangle
        /// created first is replaced.
        /// </summary>
        public virtual cmpvisuhandler.VisuRectangle obr(short nlq, ConvertedIECCode.IGlobalContext
                GlobalContext)
        {
            cmpvisuhandler.VisuRectangle udResult = new cmpvisuhandler.VisuRectangle(GlobalContext);
            udResult = nvi(nlq, GlobalContext).oer(GlobalContext);
            return udResult;
        }
        public virtual bool obs(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool udResult = false;
            bool result;
            result = false;
            // The result is taken from ClientScrollsByTouch only when IsMultitouchWithScrollbars reports false, and is false otherwise.
            if (!context.Visuelembase.IsMultitouchWithScrollbars(GlobalContext))
            {
                result = context.Visuelembase.ClientScrollsByTouch(ami, GlobalContext);
            }
            udResult = result;
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool obt(short nlq, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool obu(short nlq, bool ofz, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool obv(cmpvisuhandler.VisuEvent bls, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            udResult = false;
            return udResult;
        }
        /// <summary>
        /// Builds an Egy for the cases 0, 1 and 2 of oet. Any other value returns a new Egy on
        /// which eil is never called.
        /// </summary>
        public virtual visuelembase.Egy obw(short oet, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            visuelembase.Egy udResult = new visuelembase.Egy(GlobalContext);
            // Both coordinates are offsets from jwx.nfz, scaled down by 1 + 2 * Gain; with Gain
            // 0.5 the divisor is 2, so a dhy of 40 subtracts 20 from vf.
            if (oet == 0)
            {
                udResult.eil(ami.GlobalData.ChartMath.auv
                    ((short)(jwx.nfz.vf - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.
                                               __ConversionFunctions.REAL_TO_INT
                        ((float)(nii.dhy(GlobalContext) / (1d + 2d * context.Visuelembase.Commands.Gain)
                    ))),
                    GlobalContext), ami.GlobalData.ChartMath.auu
                    ((short)(jwx.nfz.vg - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.
                                               __ConversionFunctions.REAL_TO_INT
                        ((float)(nii.dhw(GlobalContext) /
                                 (1d + 2d * context.Visuelembase.Commands.Gain)))),
                    GlobalContext),
                    (float)ami.GlobalData.ChartMath.qe.ehc,
                    (float)ami.GlobalData.ChartMath.qe.ehd,
                    (float)ami.GlobalData.ChartMath.qe.ehj,
                    (float)ami.GlobalData.ChartMath.qe.ehk,
                    GlobalContext);
            }
            else if (oet == 2)
            {
                // Case 2 replaces the first coordinate with the negated nij.emt and keeps the
                // scaled second coordinate.
                udResult.eil(-nij.emt(GlobalContext), ami.GlobalData.ChartMath.auu
                    ((short)(jwx.nfz.vg - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.
                                               __ConversionFunctions.REAL_TO_INT
                        ((float)(nii.dhw(GlobalContext) / (1d + 2d * context.Visuelembase.Commands.Gain)
                    ))),
                    GlobalContext),
                    (float)ami.GlobalData.ChartMath.qe.ehc,
                    (float)ami.GlobalData.ChartMath.qe.ehd,
                    (float)ami.GlobalData.ChartMath.qe.ehj,
                    (float)ami.GlobalData.ChartMath.qe.ehk,
                    GlobalContext);
            }
            else if (oet == 1)
            {
                // Case 1 keeps the scaled first coordinate and replaces the second with the
                // negated nik.emu.
                udResult.eil(ami.GlobalData.ChartMath.auv
                    ((short)(jwx.nfz.vf - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.
                                               __ConversionFunctions.REAL_TO_INT
                        ((float)(nii.dhy(GlobalContext) / (1d + 2d * context.Visuelembase.Commands.Gain)
                    ))),
                    GlobalContext), -nik.emu(GlobalContext),
                    (float)ami.GlobalData.ChartMath.qe.ehc, (float)ami.GlobalData.ChartMath.qe.ehd, (float)ami.GlobalData.ChartMath.qe.ehj,
                    (float)ami.GlobalData.ChartMath.qe.ehk, GlobalContext);
            }
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool obx(short nlq, short ncw, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// Always returns 0, since the masked value is the constant 0.
        /// </summary>
        public virtual long oby(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long udResult = 0;
            long value = 0;
            udResult = value & 4294967295L;
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool obz(VisuGenerated.IVisualisationIEC adv, long ocp, long ocq, long ocr,
                long ocs, bool oct, bool ocu, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// The result is whatever nmj returns for the event, with false as its second argument.
        /// </summary>
        public override bool HandleInput(VisuGenerated.IVisuStructEvent vk,
                ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            // The event is cast straight to VisuEvent. Any other event type passed in throws
            // InvalidCastException.
            udResult = nmj((cmpvisuhandler.VisuEvent)(object)vk, false, GlobalContext);
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool oca(short nlq, short ncw, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool ocb(short oax, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool udResult = false;
            return udResult;
        }
        /// <summary>
        /// Sends mm, ncv and the buffer uu to nkk with request code ndp and returns bff.ndb as it
        /// stands after the call, which may differ from uu. Returns null when nkk is the
        /// NullObject.
        /// </summary>
        public virtual char[] occ(short mm, short ncv, char[] uu, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            char[] udResult = null;
            if (!ReferenceEquals(nkk, context.Visuelembase.Constants2.NullObject))
            {
                bff.nda = mm;
                bff.ncv = ncv;
                bff.ndb = uu;
                bff.nct = context.Visuelemswincontrols.Ndi.ndp;
                nkk.ElementCall(this, amm, bff, GlobalContext);
                udResult = bff.ndb;
            }
            return udResult;
        }
    }
}
