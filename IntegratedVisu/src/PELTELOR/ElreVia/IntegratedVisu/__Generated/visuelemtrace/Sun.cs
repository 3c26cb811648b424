/*
 * Turns the error code held in suu.rzk into at most one message and serves it through the
 * IErrorContainer interfaces. GetErrorCount2 rebuilds the list on every call: it clears the count
 * sur, and for a nonzero code that the optional checker accepts it writes one message into suq[0]
 * and sets sur to 1. GetFirstError rewinds the read cursor sus and GetNextError walks suq until
 * sus reaches sur. A count call must come before reading, because sur is only raised there.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public  class Sun : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer
	{
		public Sun(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		/// <summary>
		/// One-slot message buffer, sized 1 in __init; sur counts the filled slots and sus is the
		/// read position used by GetNextError.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] suq;
		public short sur;
		public short sus;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Rzj suu;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			// The single element is set to an empty __IecString so that GetErrorCount2 can __MOVE
			// text into it in place.
			suq =PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_10(new int[1]{1},GlobalContext);
			suq[0]= new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			sur=(0);
			sus=(0);
			suu=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Rzj(GlobalContext));
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			// Constructs through the context constructor, so the new instance is fully initialised
			// before __MOVE overwrites it.
			Sun res = new Sun(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Sun localObj = (Sun)(obj);
			// suq contents are moved into this instance's own array, while suu is replaced by the
			// result of localObj.suu.__getDeepCopy.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(localObj.suq,suq,GlobalContext);
			sur = localObj.sur;
			sus = localObj.sus;
			suu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Rzj)(localObj.suu.__getDeepCopy(GlobalContext));
		}

		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}

		public virtual System.String GetFirstError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.String __result = "";
			sus=(0);
			__result=(GetNextError(GlobalContext));
			return __result;
		}

		/// <summary>
		/// Returns the entry at sus and advances it; once sus reaches sur it returns an empty
		/// string. Example: after a count of 1, GetFirstError returns suq[0], and the next call
		/// returns empty because sus is then 1.
		/// </summary>
		public virtual System.String GetNextError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.String __result = "";
			if((sus < sur)){
				__result=(suq[sus].GetString());
				sus++;
			}
			else{
				__result=("");
			}
			return __result;
		}

		public virtual System.Int16 GetErrorCount2(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorChecker scf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			System.Int16 __result = 0;
			System.Int16 count = 0;
			bool visualize = false;
			sur=(0);
			// A code equal to CompileErrorCodes.ErrorCode0 yields no message and a count of 0. Any
			// other code is shown unless a checker other than Constants2.NullObject is supplied
			// and rejects it.
			if(((__globalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0==suu.rzk))!=true)
			{
				visualize=true;
				if((((object)(scf)==__globalContext.Visuelembase.Constants2.NullObject)!=true)){
					visualize=(scf.IsErrorToVisualize(suu.rzk,GlobalContext));
				}
				if((visualize)==true)
				{
					// Four specific codes, compared after UDINT_TO_INT conversion, select the
					// predefined literals __lit74 to __lit77; any other code is formatted as text,
					// e.g. an rzk of 123 gives "Error 123 occurred.".
					if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(suu.rzk))==((System.Int16)(30456))))
					suq[sur].__MOVE(__GlobalContext.__lit74);
					else if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(suu.rzk))==((System.Int16)(30441))))
					suq[sur].__MOVE(__GlobalContext.__lit75);
					else if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(suu.rzk))==((System.Int16)(30444))))
					suq[sur].__MOVE(__GlobalContext.__lit76);
					else if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(suu.rzk))==((System.Int16)(30440))))
					suq[sur].__MOVE(__GlobalContext.__lit77);
					else					suq[sur].__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("Error ",PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_STRING(suu.rzk)),@" occurred.")) ;
					sur++;
				}
			}
			count=(sur);
			__result=(count);
			return __result;
		}

		/// <summary>
		/// Returns true only when rzk, after UDINT_TO_INT, is 30456, 30441 or 30444.
		/// </summary>
		public virtual bool suy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool known = false;
			if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(suu.rzk))==((System.Int16)(30456))))
			{
				known=true;
			}
			else
			{
				if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(suu.rzk))==((System.Int16)(30441))))
				{
					known=true;
				}
				else
				{
					if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(suu.rzk))==((System.Int16)(30444))))
					{
						known=true;
					}
				}
			}
			__result=(known);
			return __result;
		}

		/// <summary>
		/// Delegates to GetErrorCount2 with a null checker.
		/// </summary>
		public virtual System.Int16 GetErrorCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			System.Int16 __result = 0;
			__result=(GetErrorCount2(null,GlobalContext));
			return __result;
		}
	}
}
