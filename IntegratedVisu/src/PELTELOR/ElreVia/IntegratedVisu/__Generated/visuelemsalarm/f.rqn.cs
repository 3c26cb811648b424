/*
 * Copies display state for an alarm table element into the structure huq.nqb, gathering values
 * from the row source rug, from huq and its sub-structures, and from bff, and works out which row
 * to scroll to so the last rows fill the available height. sut does the copying and asks the data
 * block from siw whether it has alarms, which decides whether rvu is passed on. suv walks rows
 * backwards from the end and hands the resulting start row to sjo. The remaining members return
 * fixed false values, pick one of two numbers, or forward the element's surrounding rectangle to
 * ChartMath.com. Warning CS0219, for locals that are assigned but never read, is switched off for
 * the file.
 */
#pragma warning disable CS0219

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public partial class Rqn : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Ruu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ix, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hnz, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hpq
    {
        public virtual void sut(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Sfx loc_CV8585c21c0a15494a95ec387616ddf3f6 = null;
            bool loc_CV358fc70039f2409eb9fdbfc38ffb2b48 = false;
            // siw supplies the data block; if it is the Constants2.NullObject sentinel, the alarm
            // flag below stays false.
            loc_CV8585c21c0a15494a95ec387616ddf3f6 = siw(GlobalContext);
            huq.nqb.rwh = ((uint)((uint)((rug).san(GlobalContext).cs(GlobalContext))));
            huq.nqb.nqd = ((uint)((uint)((rug).rzp(GlobalContext).cs(GlobalContext))));
            huq.nqb.kxw = ((rug).sao(GlobalContext));
            // The first visible row reported by rug is written back to rug through rzw.
            rug.rzw(((rug).__getFirstVisibleRow2(GlobalContext)), GlobalContext);
            huq.nqb.kxx = huq.rvx.kxx;
            huq.nqb.kxy = huq.rvx.kxy;
            huq.nqb.rwi = huq.rxq.rwi;
            huq.nqb.rvn = huq.rvn;
            huq.nqb.rvo = huq.rvo;
            huq.nqb.rvs = spg(GlobalContext);
            // NullObject is compared by reference, so only that exact sentinel instance skips the
            // HasAlarms query.
            if (!(((object)loc_CV8585c21c0a15494a95ec387616ddf3f6) == ((object)((__GlobalContext)GlobalContext).Visuelembase.Constants2.NullObject)))
            {
                loc_CV358fc70039f2409eb9fdbfc38ffb2b48 = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)loc_CV8585c21c0a15494a95ec387616ddf3f6).HasAlarms(GlobalContext);
            }

            // rvu is copied only when rvv is false and the block has alarms; otherwise nqb.rvu
            // keeps whatever value it already held.
            if ((huq.rvv == false && loc_CV358fc70039f2409eb9fdbfc38ffb2b48))
            {
                huq.nqb.rvu = huq.rvu;
            }

            huq.nqb.rwe = huq.rwe;
            huq.nqb.rwd = huq.rwd;
            huq.nqb.rws = bff.rre;
            huq.nqb.rwu = rvg(GlobalContext);
            huq.nqb.rwv = huq.rwv;
            huq.nqb.rww = huq.rww;
            kzi.rbd.qcu = ((uint)((uint)((bff.ces).qcu)));
            // rwf is cleared last, after all the nqb fields above have been refreshed.
            huq.rwf = false;
        }

        public virtual void suv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sfx sfw,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short loc_CVe4fea7e961f04bb6ba6465425c086467 = 0;
            short loc_CV8bc3248bd6e8489ab16be64680b057ff = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 loc_CV1fbb621c0b0d4a8484d8bd94b6fb4709 = null;
            short loc_CV326292a6bcbd4b6a9874cae7742f8413 = 0;
            // Starts at the last row index; with no rows this is -1, the loop below never runs,
            // and sjo receives sfy minus 1.
            loc_CV8bc3248bd6e8489ab16be64680b057ff = (short)(((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)sfw).GetCountRows(GlobalContext) - 1);
            rug.sak(loc_CV8bc3248bd6e8489ab16be64680b057ff, GlobalContext);
            loc_CVe4fea7e961f04bb6ba6465425c086467 = ((short)(0));
            // Walks back from the end while the index is above 0 and the accumulated height is
            // below snb; the single & evaluates both sides on every pass.
            while ((loc_CV8bc3248bd6e8489ab16be64680b057ff > 0 & loc_CVe4fea7e961f04bb6ba6465425c086467 < snb(GlobalContext)))
            {
                loc_CV1fbb621c0b0d4a8484d8bd94b6fb4709 = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)sfw).GetAlarmMetaObjectStub(loc_CV8bc3248bd6e8489ab16be64680b057ff, ((short)(0)), GlobalContext);
                loc_CV326292a6bcbd4b6a9874cae7742f8413 = sks(loc_CV1fbb621c0b0d4a8484d8bd94b6fb4709, GlobalContext);
                // A row that still fits moves the index back by one; a row that does not fit is
                // still added to the total, which pushes the total past snb and ends the loop.
                if ((loc_CVe4fea7e961f04bb6ba6465425c086467 + loc_CV326292a6bcbd4b6a9874cae7742f8413 <= snb(GlobalContext)))
                {
                    loc_CV8bc3248bd6e8489ab16be64680b057ff = ((short)(loc_CV8bc3248bd6e8489ab16be64680b057ff - 1));
                }

                loc_CVe4fea7e961f04bb6ba6465425c086467 = ((short)(loc_CVe4fea7e961f04bb6ba6465425c086467 + loc_CV326292a6bcbd4b6a9874cae7742f8413));
            }

            // Example: 10 rows, snb 5, each sks result 2. The index goes 9, 8, 7 while the total
            // goes 0, 2, 4; the next row makes the total 6 and stops the loop, so sjo receives sfy
            // minus 3.
            sjo((sfw.sfy(GlobalContext) - (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)sfw).GetCountRows(GlobalContext) - loc_CV8bc3248bd6e8489ab16be64680b057ff)), GlobalContext);
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool lhx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool loc_CVe75642162c1f408c85b5f22edf56d4c9 = false;
            result = loc_CVe75642162c1f408c85b5f22edf56d4c9;
            return result;
        }

        public virtual short suw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short loc_CV0e299d2ae2cf45c2be6fd9fd124b7af0 = 0;
            // kyi from rxq is used only when huq is not the NullObject sentinel and rxq.rwi is
            // set; the && skips reading rxq for the sentinel. In every other case kzh is returned.
            if ((((object)huq) != ((object)((__GlobalContext)GlobalContext).Visuelembase.Constants2.NullObject) && huq.rxq.rwi))
            {
                loc_CV0e299d2ae2cf45c2be6fd9fd124b7af0 = huq.rxq.kyi;
            }
            else
            {
                loc_CV0e299d2ae2cf45c2be6fd9fd124b7af0 = huq.kzh;
            }

            result = loc_CV0e299d2ae2cf45c2be6fd9fd124b7af0;
            return result;
        }

        public virtual void cpb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Casts the result of GetCompleteSurroundingRect to VisuRectangle and passes it,
            // together with Data and its PaintBuffer, to ChartMath.com.
            Data.GlobalData.ChartMath.com(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(GetCompleteSurroundingRect(GlobalContext))),Data,Data.PaintBuffer,GlobalContext);
        }

        /// <summary>
        /// Empty body; calling it has no effect.
        /// </summary>
        public virtual void sux(int ltj,int lvm,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Empty body; sni is ignored.
        /// </summary>
        public virtual void suy(int sni, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool lnb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool loc_CV319f346479b741c99d1cb623150f9f29 = false;
            result = loc_CV319f346479b741c99d1cb623150f9f29;
            return result;
        }

        /// <summary>
        /// Only declares two null locals; nothing is done with the destroyed client qo.
        /// </summary>
        public virtual void ClientDestroyed(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2 loc_CV359d624f374249b59aab166363689258 = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2 loc_CVaed7b44d005d4f9bba4d703d67258e72 = null;
        }
    }
}
