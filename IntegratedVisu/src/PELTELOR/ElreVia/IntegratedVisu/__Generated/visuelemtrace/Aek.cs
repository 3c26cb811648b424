/*
 * Holds one trace record of five values (an Int16, three Int64 numbers and a __IecString) and
 * reads or writes them by string key through SetValueGeneric and GetValueGeneric. The constructor
 * goes through arm, which reruns __init, so a new instance and a reset one start from the same
 * values: ewm comes from the shared Ael.hol, the Int64 fields are zero and dao is a new empty
 * string. __getDeepCopy builds a fresh instance and then fills it with __MOVE.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
public class Aek : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider, PELTELOR.ElreVia.ConvertedIECCode.IGenericGetterProvider {
	public System.Int16 ewm;
	public System.Int64 hoj;
	public System.Int64 hma;
	public System.Int64 hok;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dao;
	public Aek(IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		arm(false,false,GlobalContext);
	}
	
	
	public virtual void __init(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		ewm = __globalContext.Visuelemtrace.Ael.hol;
		hoj = 0L;
		hma = 0L;
		hok = 0L;
		dao = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aek result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aek(GlobalContext);
		result.__MOVE((Aek)(this),GlobalContext);
		return result;
	}

	public virtual void __MOVE(System.Object obj,IGlobalContext GlobalContext){
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aek __in = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aek)obj;
		ewm = __in.ewm;
		hoj = __in.hoj;
		hma = __in.hma;
		hok = __in.hok;
		// dao is not reassigned; the source's string goes to this instance's own dao.__MOVE.
		dao.__MOVE(__in.dao);
	}
	
	public void SetValueGeneric(string key, object value)
	{
		try
		{
			// Keys match case-insensitively, so "dwTimeStamp" and "DWTIMESTAMP" both reach hma. An
			// unknown key changes nothing and logs nothing.
			string lowercaseKey = key.ToLowerInvariant();
			if (lowercaseKey.Equals("icalltype"))
			{
				// A value outside the Int16 range, such as 40000, makes Convert throw
				// OverflowException. The catch below logs it, and ewm keeps its old value.
				ewm = System.Convert.ToInt16(value);
			}
			else if (lowercaseKey.Equals("dwvariableindex"))
			{
				hoj = System.Convert.ToInt64(value);
			}
			else if (lowercaseKey.Equals("dwtimestamp"))
			{
				hma = System.Convert.ToInt64(value);
			}
			else if (lowercaseKey.Equals("dwtimestamppos"))
			{
				hok = System.Convert.ToInt64(value);
			}
			else if (lowercaseKey.Equals("svalue"))
			{
				// Only a string value works here; any other type fails the cast and is logged by
				// the catch.
				dao = new __IecString((string)value);
			}
		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
			System.Console.WriteLine(ex.StackTrace);
		}	}

	public object GetValueGeneric(string key)
	{
		object result = null;
			// There is no try block here, so a null key throws out of this method. An unknown key
			// returns null.
			string lowercaseKey = key.ToLowerInvariant();
			if (lowercaseKey.Equals("icalltype"))
			{
				result = ewm;
			}
			else if (lowercaseKey.Equals("dwvariableindex"))
			{
				result = hoj;
			}
			else if (lowercaseKey.Equals("dwtimestamp"))
			{
				result = hma;
			}
			else if (lowercaseKey.Equals("dwtimestamppos"))
			{
				result = hok;
			}
			else if (lowercaseKey.Equals("svalue"))
			{
				result = dao;
			}
		return result;
	}
	
	/// <summary>
	/// Neither flag is read; arm reruns __init and returns false.
	/// </summary>
	public virtual bool arm(bool bez, bool baj, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool arm = false;
		return arm;
	}
}
}
#pragma warning restore 109
