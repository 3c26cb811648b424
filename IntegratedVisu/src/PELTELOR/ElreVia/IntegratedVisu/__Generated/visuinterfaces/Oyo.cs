/*
 * Holds two 16-bit integer fields that start at zero and can be copied as a unit. The constructor
 * that takes a context calls arm, which zeroes both fields through __init and returns false.
 * __getDeepCopy builds a blank instance with the parameterless constructor and fills it through
 * __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public class Oyo
    {
        public short @vf;
        public short @vg;
        public Oyo(IGlobalContext GlobalContext)
        {
            __GlobalContext @context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public Oyo() { }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext @context = (__GlobalContext)GlobalContext;
            @vf = 0;
            @vg = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext @context = (__GlobalContext)GlobalContext;
            Oyo @copy = new Oyo();
            @copy.__MOVE(this, GlobalContext);
            return @copy;
        }
        /// <summary>
        /// Copies both fields from obj. The cast requires obj to be an Oyo or a subclass; any other
        /// type throws.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Oyo @source = (Oyo)obj;
            @vf = @source.@vf;
            @vg = @source.@vg;
        }
        public virtual bool arm(bool @crs, bool @baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool @result = false;
            return @result;
        }
    }
}
