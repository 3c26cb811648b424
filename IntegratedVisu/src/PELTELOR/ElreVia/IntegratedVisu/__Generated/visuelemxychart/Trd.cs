/*
 * Builds a fixed table of 22 chart error messages and turns an error code into its display text.
 * The constructor calls arm, which calls __init. Every new Trd therefore already has tre filled:
 * each ChartErrorMessage entry holds a text from __GlobalContext in Ptr and a code from the
 * context's ChartErrorCodes in bid. ttc is the lookup that reads this table. __getDeepCopy and
 * __MOVE copy the table into another instance through __ArrayCopy.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{

    public class Trd
    {
        /// <summary>
        /// Filled by __init, which the constructor reaches through arm; ttc indexes this array
        /// directly with no null or length check of its own.
        /// </summary>
        public ChartErrorMessage[] tre = default(ChartErrorMessage[]);

        public Trd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // arm ignores both flags and only calls __init, so a newly constructed Trd and one
            // that has been re-armed hold the same table.
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trd _this = this;
            System.Int32 i = 0;
            // The table size of 22 must match ChartErrorCodes.tse, since ttc loops up to tse - 1 and does no
            // separate length check.
            tre = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_56(new System.Int32[] { 22 }, GlobalContext);
            // Each of the 22 slots gets its own ChartErrorMessage first, so the Ptr and bid writes
            // below have an object to write into.
            for (i = 0; i < 22; i++)
            {
                tre[i] = new ChartErrorMessage(GlobalContext);
            }
            // Each entry pairs a literal text with its code from ChartErrorCodes. Entry i gets code i, because
            // ChartErrorCodes numbers trh..tsd as 0..21 in the same order. Reordering either list would break
            // the pairing between text and code.
            tre[0].Ptr.__MOVE(__GlobalContext.EmptyText);
            tre[0].bid = _context.Visuelemxychart.ChartErrorCodes.trh;
            // Index 1 is also where ttc falls back for codes not in the table, because its default
            // index is ChartErrorCodes.tri, which is 1 by the numbering above.
            tre[1].Ptr.__MOVE(__GlobalContext.UnknownMessageText);
            tre[1].bid = _context.Visuelemxychart.ChartErrorCodes.tri;
            tre[2].Ptr.__MOVE(__GlobalContext.RegisterClientDataFailedOne);
            tre[2].bid = _context.Visuelemxychart.ChartErrorCodes.trj;
            tre[3].Ptr.__MOVE(__GlobalContext.RegisterClientDataFailedTwo);
            tre[3].bid = _context.Visuelemxychart.ChartErrorCodes.trk;
            tre[4].Ptr.__MOVE(__GlobalContext.MeasureCharactersNotDoneMessage);
            tre[4].bid = _context.Visuelemxychart.ChartErrorCodes.trl;
            tre[5].Ptr.__MOVE(__GlobalContext.MeasureCharactersNotDoneSecondMessage);
            tre[5].bid = _context.Visuelemxychart.ChartErrorCodes.trm;
            tre[6].Ptr.__MOVE(__GlobalContext.MeasureStringAllocationFailure);
            tre[6].bid = _context.Visuelemxychart.ChartErrorCodes.trn;
            tre[7].Ptr.__MOVE(__GlobalContext.CurveDataIncompleteMessage);
            tre[7].bid = _context.Visuelemxychart.ChartErrorCodes.tro;
            tre[8].Ptr.__MOVE(__GlobalContext.CurveAllocationFailure);
            tre[8].bid = _context.Visuelemxychart.ChartErrorCodes.trp;
            tre[9].Ptr.__MOVE(__GlobalContext.ReferenceCurveAllocationFailure);
            tre[9].bid = _context.Visuelemxychart.ChartErrorCodes.trq;
            tre[10].Ptr.__MOVE(__GlobalContext.HeapCurveAllocationFailure);
            tre[10].bid = _context.Visuelemxychart.ChartErrorCodes.trr;
            tre[11].Ptr.__MOVE(__GlobalContext.ClientDestroyedMessage);
            tre[11].bid = _context.Visuelemxychart.ChartErrorCodes.trs;
            tre[12].Ptr.__MOVE(__GlobalContext.ClientCreatedMessage);
            tre[12].bid = _context.Visuelemxychart.ChartErrorCodes.trt;
            tre[13].Ptr.__MOVE(__GlobalContext.ClientHandlingSpaceMessage);
            tre[13].bid = _context.Visuelemxychart.ChartErrorCodes.tru;
            tre[14].Ptr.__MOVE(__GlobalContext.CurveProgrammingAllocationFailure);
            tre[14].bid = _context.Visuelemxychart.ChartErrorCodes.trv;
            tre[15].Ptr.__MOVE(__GlobalContext.CurvesCsInitialAllocationFailure);
            tre[15].bid = _context.Visuelemxychart.ChartErrorCodes.trw;
            tre[16].Ptr.__MOVE(__GlobalContext.AxesCsInitialAllocationFailure);
            tre[16].bid = _context.Visuelemxychart.ChartErrorCodes.trx;
            tre[17].Ptr.__MOVE(__GlobalContext.ImageNameUnicodeMessage);
            tre[17].bid = _context.Visuelemxychart.ChartErrorCodes.trz;
            tre[18].Ptr.__MOVE(__GlobalContext.LabelTextUnicodeMessage);
            tre[18].bid = _context.Visuelemxychart.ChartErrorCodes.tsa;
            tre[19].Ptr.__MOVE(__GlobalContext.InvalidGeneratedCodeCallMessage);
            tre[19].bid = _context.Visuelemxychart.ChartErrorCodes.tsb;
            tre[20].Ptr.__MOVE(__GlobalContext.InvalidCurveCallMessage);
            tre[20].bid = _context.Visuelemxychart.ChartErrorCodes.tsc;
            tre[21].Ptr.__MOVE(__GlobalContext.InvalidConversionMessage);
            tre[21].bid = _context.Visuelemxychart.ChartErrorCodes.tsd;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            // The new instance already has a complete table from its own constructor; __MOVE then
            // overwrites it from this instance.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trd _res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trd(GlobalContext);
            _res.__MOVE(this, GlobalContext);
            return _res;
        }

        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Trd _MOVE_S = (Trd)(obj);
            // The cast throws InvalidCastException when obj is not a Trd. The source table is
            // passed first and this instance's existing tre second, so the contents go into the
            // array that already exists here.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_MOVE_S.tre, tre, GlobalContext);
        }

        /// <summary>
        /// Both flags are ignored: arm re-runs __init, which rebuilds tre from scratch, and always
        /// returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean crs, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }

        /// <summary>
        /// Returns the text for error code ttd, looked up by id in tre. A code equal to ChartErrorCodes.trh
        /// gives an empty string, with no suffix even when tte is set. A code not found in the
        /// table falls back to the entry at index ChartErrorCodes.tri. When tte is true, the code is appended
        /// after the text, e.g. code 5 gives the text of entry 5 followed by " (msgId: 5)".
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ttc(System.Int16 ttd, System.Boolean tte, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ttf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            System.Int16 ttg = 0;
            System.Int16 tth = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tti = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            if (ttd == _context.Visuelemxychart.ChartErrorCodes.trh)
            {
                return ttf;
            }
            // tth starts at the fallback index, so if the scan finds no match the text at index
            // tri is used. For example, ttd = 99 matches no bid, tth stays at tri (1), and the
            // unknown-message text is returned.
            tth = _context.Visuelemxychart.ChartErrorCodes.tri;
            ttg = 0;
            // Scans indexes 0 to ChartErrorCodes.tse - 1, which is 0 to 21. This relies on tre holding at
            // least ChartErrorCodes.tse entries; __init creates exactly 22, so raising tse alone would index
            // past the end.
            for (; !(ttg > _context.Visuelemxychart.ChartErrorCodes.tse - 1); ttg += 1)
            {
                // The first matching bid wins and the scan stops there. Each code appears once in
                // the table built by __init, so at most one index can match.
                if (tre[ttg].bid == ttd)
                {
                    tth = ttg;
                    break;
                }
            }
            if (tte)
            {
                // The suffix is built in two steps in tti. INT_TO_STRING gives the code's digits,
                // so ttd = 7 first produces " (msgId: 7", and the next line adds the closing
                // parenthesis.
                tti.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(" (msgId: ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(ttd)));
                tti.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(tti, ")"));
                // The suffix shows the requested code, not the index that was used. An unknown
                // code 99 therefore gives the fallback text followed by " (msgId: 99)".
                ttf.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(tre[tth].Ptr, tti));
            }
            else
            {
                // Without tte, ttf receives only the text of the found entry or of the fallback
                // entry.
                ttf.__MOVE(tre[tth].Ptr);
            }
            return ttf;
        }

        /// <summary>
        /// alb has an empty body, so calling it has no effect.
        /// </summary>
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
