/*
 * Builds a 26-entry table that pairs message codes from Xdh with texts from __GlobalContext, and
 * looks codes up in it. The constructor reaches __init through arm. __init creates the array with
 * __ArrayCopy.__CREATE_58, fills every slot with an Xdg, and then writes each entry's Sql text and
 * bid code. xfk turns a code into its message: it scans for the first matching bid, falls back to
 * a default entry, and can append the numeric code. __MOVE copies the table into the existing
 * array through __ArrayCopy.__MOVE.
 */
using System;

using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    
    public class Xde
    {
        /// <summary>
        /// Each slot holds an Xdg whose Sql is the message text and whose bid is the code that xfk
        /// compares against.
        /// </summary>
        public Xdg[] xdf;
        public Xde(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // The size 26 here, the loop bound below and the highest index written, 25, must all
            // agree.
            xdf = ((Xdg[])__ArrayCopy.__CREATE_58(new int[] {26}, GlobalContext));
            System.Int32 j = 0;
            // Every slot is filled before any text is moved in, because the steps below call
            // __MOVE on each entry's Sql and would fail on an empty slot.
            for (; j < (26); j++)
            {
                xdf[(System.Int32) j] = new Xdg(GlobalContext);
            }
            // Entry 0 pairs with code xdi, which xfk answers with an empty string before it
            // searches, so this text is never returned by xfk.
            xdf[(System.Int32) 0].Sql.__MOVE(__GlobalContext.EmptyText);
            // The codes are read from the Xdh object in the global context, so that object must be
            // set up before any Xde is built.
            xdf[(System.Int32) 0].bid = __globalcontext.Visuelemxychart.Xdh.xdi;
            xdf[(System.Int32) 1].Sql.__MOVE(__GlobalContext.UnknownMessageText);
            // Entry 1 is also the fallback that xfk returns for any code not in the table.
            xdf[(System.Int32) 1].bid = __globalcontext.Visuelemxychart.Xdh.xdj;
            xdf[(System.Int32) 2].Sql.__MOVE(__GlobalContext.RegisterClientDataFailedOne);
            xdf[(System.Int32) 2].bid = __globalcontext.Visuelemxychart.Xdh.xdk;
            xdf[(System.Int32) 3].Sql.__MOVE(__GlobalContext.RegisterClientDataFailedTwo);
            xdf[(System.Int32) 3].bid = __globalcontext.Visuelemxychart.Xdh.xdl;
            xdf[(System.Int32) 4].Sql.__MOVE(__GlobalContext.MeasureCharactersNotDoneMessage);
            xdf[(System.Int32) 4].bid = __globalcontext.Visuelemxychart.Xdh.xdm;
            xdf[(System.Int32) 5].Sql.__MOVE(__GlobalContext.MeasureCharactersNotDoneSecondMessage);
            xdf[(System.Int32) 5].bid = __globalcontext.Visuelemxychart.Xdh.xdn;
            xdf[(System.Int32) 6].Sql.__MOVE(__GlobalContext.MeasureStringAllocationFailure);
            xdf[(System.Int32) 6].bid = __globalcontext.Visuelemxychart.Xdh.xdo;
            xdf[(System.Int32) 7].Sql.__MOVE(__GlobalContext.CurveDataIncompleteMessage);
            xdf[(System.Int32) 7].bid = __globalcontext.Visuelemxychart.Xdh.xdp;
            xdf[(System.Int32) 8].Sql.__MOVE(__GlobalContext.CurveAllocationFailure);
            xdf[(System.Int32) 8].bid = __globalcontext.Visuelemxychart.Xdh.xdq;
            xdf[(System.Int32) 9].Sql.__MOVE(__GlobalContext.ReferenceCurveAllocationFailure);
            xdf[(System.Int32) 9].bid = __globalcontext.Visuelemxychart.Xdh.xdr;
            xdf[(System.Int32) 10].Sql.__MOVE(__GlobalContext.HeapCurveAllocationFailure);
            xdf[(System.Int32) 10].bid = __globalcontext.Visuelemxychart.Xdh.xds;
            xdf[(System.Int32) 11].Sql.__MOVE(__GlobalContext.ClientDestroyedMessage);
            xdf[(System.Int32) 11].bid = __globalcontext.Visuelemxychart.Xdh.xdt;
            xdf[(System.Int32) 12].Sql.__MOVE(__GlobalContext.ClientCreatedMessage);
            xdf[(System.Int32) 12].bid = __globalcontext.Visuelemxychart.Xdh.xdu;
            xdf[(System.Int32) 13].Sql.__MOVE(__GlobalContext.ClientHandlingSpaceMessage);
            xdf[(System.Int32) 13].bid = __globalcontext.Visuelemxychart.Xdh.xdv;
            xdf[(System.Int32) 14].Sql.__MOVE(__GlobalContext.CurveProgrammingAllocationFailure);
            xdf[(System.Int32) 14].bid = __globalcontext.Visuelemxychart.Xdh.xdw;
            xdf[(System.Int32) 15].Sql.__MOVE(__GlobalContext.CurvesCsInitialAllocationFailure);
            xdf[(System.Int32) 15].bid = __globalcontext.Visuelemxychart.Xdh.xdx;
            xdf[(System.Int32) 16].Sql.__MOVE(__GlobalContext.AxesCsInitialAllocationFailure);
            xdf[(System.Int32) 16].bid = __globalcontext.Visuelemxychart.Xdh.xdy;
            xdf[(System.Int32) 17].Sql.__MOVE(__GlobalContext.ImageNameUnicodeMessage);
            xdf[(System.Int32) 17].bid = __globalcontext.Visuelemxychart.Xdh.xdz;
            xdf[(System.Int32) 18].Sql.__MOVE(__GlobalContext.LabelTextUnicodeMessage);
            xdf[(System.Int32) 18].bid = __globalcontext.Visuelemxychart.Xdh.xea;
            xdf[(System.Int32) 19].Sql.__MOVE(__GlobalContext.InvalidGeneratedCodeCallMessage);
            xdf[(System.Int32) 19].bid = __globalcontext.Visuelemxychart.Xdh.xeb;
            xdf[(System.Int32) 20].Sql.__MOVE(__GlobalContext.InvalidCurveCallMessage);
            xdf[(System.Int32) 20].bid = __globalcontext.Visuelemxychart.Xdh.xec;
            xdf[(System.Int32) 21].Sql.__MOVE(__GlobalContext.InvalidConversionMessage);
            xdf[(System.Int32) 21].bid = __globalcontext.Visuelemxychart.Xdh.xed;
            xdf[(System.Int32) 22].Sql.__MOVE(__GlobalContext.ZoomingActivationFailure);
            xdf[(System.Int32) 22].bid = __globalcontext.Visuelemxychart.Xdh.xee;
            xdf[(System.Int32) 23].Sql.__MOVE(__GlobalContext.ZoomingDeactivationFailure);
            xdf[(System.Int32) 23].bid = __globalcontext.Visuelemxychart.Xdh.xef;
            xdf[(System.Int32) 24].Sql.__MOVE(__GlobalContext.PanningActivationFailure);
            xdf[(System.Int32) 24].bid = __globalcontext.Visuelemxychart.Xdh.xeg;
            xdf[(System.Int32) 25].Sql.__MOVE(__GlobalContext.PanningDeactivationFailure);
            xdf[(System.Int32) 25].bid = __globalcontext.Visuelemxychart.Xdh.xeh;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // Building the new Xde fills its table with the default texts first, and __MOVE then
            // copies the source's entries over them.
            Xde __result = new Xde(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xde copyVar = (Xde) obj;
            // Copies into the existing xdf array, so both objects are expected to hold 26 entries.
            __ArrayCopy.__MOVE(copyVar.xdf, xdf, GlobalContext);
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            // Always returns false, and dfq and baj are not read.
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        /// <summary>
        /// xfl is the code to look up, and xfm chooses whether that code is appended to the text.
        /// </summary>
        public virtual __IecString xfk(System.Int16 xfl, System.Boolean xfm, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // This starts as a new empty string and is returned unchanged when xfl is xdi.
            __IecString message = new __IecString();
            Int16 j = ((Int16)0);
            // k is an array index, not a code. It selects which entry's Sql text goes into the
            // result.
            Int16 k = 0;
            __IecString suffix = new __IecString();
            // When xfl equals xdi the method returns at once, skipping both the scan and the msgId
            // suffix, even if xfm is true.
            if (xfl == __globalcontext.Visuelemxychart.Xdh.xdi)
            {
                return message;
            }
            // The fallback index for codes that are not found; it stays in effect only if the loop
            // below finds no match.
            k = __globalcontext.Visuelemxychart.Xdh.xdj;
            j = ((Int16)0);
            // Scans indices 0 to xei - 1 (0..25 with xei = 26). This bound must not exceed the 26
            // entries that __init creates, or the lookup reads past the array.
            for (; !(j > (__globalcontext.Visuelemxychart.Xdh.xei - 1)); j++)
            {
                // The first entry whose bid matches wins. Duplicate codes in the table would hide
                // every later entry that has the same code.
                if (((bool)(xdf[(System.Int32) ((int) j)].bid == xfl)))
                {
                    // Stores the position of the match, so the text comes from the same entry
                    // whose bid equals xfl.
                    k = j;
                    break;
                }
            }
            // Example: for a code of 7 found at index k with xfm true, the result is that entry's
            // text followed by " (msgId: 7)". With xfm false, the result is the text alone.
            if (((bool)(xfm)))
            {
                // The code is formatted as a decimal integer with INT_TO_STRING; the closing
                // bracket is added in a second step.
                suffix.__MOVE(__IecString.__CONCAT(" (msgId: ", __ConversionFunctions.INT_TO_STRING(xfl)));
                suffix.__MOVE(__IecString.__CONCAT(suffix, ")"));
                message.__MOVE(__IecString.__CONCAT(xdf[(System.Int32) ((int) k)].Sql, suffix));
            }
            else
            {
                message.__MOVE(xdf[(System.Int32) ((int) k)].Sql);
            }
            // The result is never null. It is either empty or an entry's text, with or without the
            // suffix.
            return message;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
