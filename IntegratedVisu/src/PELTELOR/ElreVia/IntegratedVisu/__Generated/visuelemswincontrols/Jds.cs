using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Jds // Function/FunctionBlock.
    {
        public bool jdt                                                    ;
        public bool jdu                                                    ;

        public Jds( IGlobalContext GlobalContext  ) // Constructor with all parameters (except __VAR_IN_OUT).
        {
            // The cast throws InvalidCastException if GlobalContext is not a __GlobalContext, even
            // though __context is never used afterwards.
            __GlobalContext __context = ( __GlobalContext ) GlobalContext;
            // Both flags end up false, the same as with the parameterless constructor.
            arm(false,  false,  GlobalContext);
        }

        public Jds(  ) // Parameterless constructor: Variables carry the default values.
        {
        }

        // Call this function to assure that all field variables are set back to their default values
        // or the initialization values defined in the modeled program.
        public virtual void __init( IGlobalContext GlobalContext )
        {
            __GlobalContext __context = ( __GlobalContext ) GlobalContext;
            jdt                              = false                           ;
            jdu                              = false                           ;
        }

        public virtual object __getDeepCopy( IGlobalContext GlobalContext )
        {
         __GlobalContext __context = ( __GlobalContext ) GlobalContext;
            Jds __item = new Jds();
            __item.__MOVE(this, GlobalContext);
            return __item;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast throws if obj is not a Jds; a null obj fails on the first field read.
            Jds __item = (Jds)obj;
            jdt = __item.jdt;
            jdu = __item.jdu;
        }

        public virtual long __checksum()
        {
            long checksum = 0;
            // Each set flag adds the rotated value of 65552, so the sum depends only on how many
            // flags are set, not which one.
            checksum += __Rotate.ror((jdt ? 65552 : 0), 1, 32);
            checksum += __Rotate.ror((jdu ? 65552 : 0), 1, 32);
            return checksum;
        }

        /// <summary>
        /// Both arguments are ignored; the call only resets the fields through __init and always
        /// returns false.
        /// </summary>
        public virtual bool arm( bool cbr, bool baj, IGlobalContext GlobalContext )
        {
            __init(GlobalContext);
            bool arm = false                                                 ; // [Function Return Value]
            return arm;
        }
    }
}
