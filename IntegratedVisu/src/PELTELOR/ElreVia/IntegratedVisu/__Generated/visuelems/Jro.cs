/*
 * Keeps one boolean flag, jrp, that can be cleared, copied and cloned; arm clears it through
 * __init and always returns false.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Jro {
        public bool jrp;

        /// <summary>
        /// Clears jrp by running arm with false inputs and discarding its result.
        /// </summary>
        public Jro(IGlobalContext GlobalContext)
        {
            __GlobalContext G = (__GlobalContext)GlobalContext;
            
            arm(false, false, GlobalContext);
        }

        public Jro() { }

        public virtual void __init(IGlobalContext GlobalContext){
            __GlobalContext G = (__GlobalContext)GlobalContext;
            
            jrp = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext){
            __GlobalContext G = (__GlobalContext)GlobalContext;            

            Jro clone = new Jro();
            // The clone gets jrp copied from this instance via __MOVE.
            clone.__MOVE(this, GlobalContext);
            return clone;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
            // Throws InvalidCastException if obj is not a Jro.
            Jro other = (Jro)obj;
            
            jrp = other.jrp;
        }

        public virtual bool arm(bool dff, bool baj, IGlobalContext GlobalContext){
            // Every call clears jrp first; dff and baj are never read.
            __init(GlobalContext);
            bool arm = false;

            return arm;
        }
    }
}
