/*
 * Holds six zero-initialised integer fields of mixed widths (short, long and int) that are copied
 * as one value. The constructor that takes a context calls arm, which resets every field through
 * __init and returns false. __getDeepCopy creates a blank Pen with the parameterless constructor
 * and copies all six fields into it through __MOVE. Since every field is a value type, later
 * changes to either object leave the other unchanged.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public class Pen
    {
        public short @vi;
        public long @agw;
        public long @agx;
        public int @bed;
        public int @bee;
        public short @bef;
        public Pen(IGlobalContext GlobalContext)
        {
            __GlobalContext @context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public Pen() { }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext @context = (__GlobalContext)GlobalContext;
            @vi = 0;
            @agw = 0;
            @agx = 0;
            @bed = 0;
            @bee = 0;
            @bef = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext @context = (__GlobalContext)GlobalContext;
            Pen @copy = new Pen();
            @copy.__MOVE(this, GlobalContext);
            return @copy;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Pen @source = (Pen)obj;
            @vi = @source.@vi;
            @agw = @source.@agw;
            @agx = @source.@agx;
            @bed = @source.@bed;
            @bee = @source.@bee;
            @bef = @source.@bef;
        }
        /// <summary>
        /// Resets all six fields by calling __init, then returns false whatever the two flag
        /// arguments are.
        /// </summary>
        public virtual bool arm(bool @crs, bool @baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool @result = false;
            return @result;
        }
    }
}
