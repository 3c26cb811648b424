using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	public class Mvy
	{
        public Int64 mvz;
        public Int64 agu;

        /// <summary>(Global) initalization with global variables.</summary>
        public Mvy(IGlobalContext GlobalContext)
        {
            __GlobalContext __LocalGlobalContext = (__GlobalContext) GlobalContext;
            // Runs the block once with both flags false, which leaves the counters at zero.
            arm(false, false, GlobalContext);
        }

       /// <summary>without parameters c-tor for time causality</summary>
        public Mvy()
        {
        }

        /// <summary>Initialization of the output variables, local and static variables</summary>
        virtual public void __init(IGlobalContext GlobalContext)
		{
            __GlobalContext __LocalGlobalContext = (__GlobalContext) GlobalContext;
            mvz = 0L;	// Int64
            agu = 0L;	// Int64
        }

        /// <summary>erforderlich für VM-Interface (Return structured type)</summary>
        virtual public object __getDeepCopy(IGlobalContext GlobalContext)
		{
            __GlobalContext __LocalGlobalContext = (__GlobalContext) GlobalContext;
            Mvy __tmpCopyObj = new Mvy();

            // The copy is filled through __MOVE, so a field added later must be copied there or
            // deep copies lose it.
            __tmpCopyObj.__MOVE(this, GlobalContext);
            return __tmpCopyObj;
        }

        /// <summary>erforderlich für VM-Interface (structured Assignment)</summary>
        virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
		{
            // The cast throws InvalidCastException when obj is not an Mvy; a null obj fails on the
            // next line.
            Mvy copyObject = (Mvy) obj;

            mvz = copyObject.mvz;
            agu = copyObject.agu;
        }

        /// <summary>FUNCTION_BLOCK Execution</summary>
        virtual public bool arm(bool fl_enable, bool fl_reset, IGlobalContext GlobalContext)
        {
            // Every call resets both counters to zero first, whatever the flag values, so nothing
            // survives between calls and neither input changes the result.
            __init(GlobalContext);
            bool __retVal = false;

            return __retVal;
        }
    }

}
