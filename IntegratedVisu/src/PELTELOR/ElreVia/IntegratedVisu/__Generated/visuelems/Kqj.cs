/*
 * Holds an array of visual elements plus Int16 arrays and values as state for a generated
 * visualisation element. Construction runs arm, which clears every field through __init, so a new
 * instance starts with null arrays and zeros. __getDeepCopy builds such a fresh instance and then
 * fills it from the source through __MOVE.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Kqj
{
    public IVisualElementIEC [ ] ahx ;
    public System.Int16 [ ] kqk ;
    public System.Int16 wn ;
    public System.Int16 [ ] kql ;
    public System.Int16 kqm ;

        public Kqj( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) // Konstruktor
        {
// The cast throws InvalidCastException when the context is not a __GlobalContext.
__GlobalContext f = (__GlobalContext)GlobalContext;
arm(
false , false , GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
    __GlobalContext f = (__GlobalContext)GlobalContext;
    ahx = default(IVisualElementIEC [ ]);
    kqk = default(System.Int16 [ ]);
    wn = default(System.Int16);
    kql = default(System.Int16 [ ]);
    kqm = default(System.Int16);
}
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            Kqj iWkq = new Kqj(GlobalContext);
            iWkq.__MOVE(this, GlobalContext);
            return iWkq;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Arrays are assigned by reference, so the target and the source share the same array
            // objects afterwards.
            Kqj wWkq = (Kqj)obj;
            ahx = wWkq.ahx;
            kqk = wWkq.kqk;
            wn = wWkq.wn;
            kql = wWkq.kql;
            kqm = wWkq.kqm;
        }

        /// <summary>
        /// Resets all fields through __init, then returns false.
        /// </summary>
        public virtual bool arm(System.Boolean dqc, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) // Methode
        {__init(GlobalContext);
            Boolean dm = default(Boolean);
            return dm;
        }
    }
}
