/*
 * Carries a fixed set of numeric and string values that the constructor assigns once; nothing in
 * the class changes them afterwards, and __Init only casts the context. Because the values are set
 * in the constructor rather than in __Init, calling __Init leaves them as they are.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Ama
	{
	    /// <summary>
	    /// yd is not assigned here, so it stays null until other code sets it.
	    /// </summary>
	    public object yd;
	    public short jjv;
	    public int jjw;
	    public Int64 jjx;
	    public Int64 jjy;
	    public int jjz;
	    public int jka;
	    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jkb;
	    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jkc;
	    public Int64 jkd;
	    public short jke;
	    public int jkf;
	    public short jkg;
	    public Int64 jkh;
	    public short jki;
	    public short jkj;
	    public short jkk;
	    public short jkl;
	    public short jkm;
	    public short jkn;
	    public short jko;
	    public short jkp;
	    public short jkq;
	    public short jkr;
	    public short jks;
	    public short jkt;
	    public short jku;
	
		public Ama(IGlobalContext GlobalContext)
		{
			jjv = (Int16)25;
			jjw = 255;
			jjx = (Int64)0L;
			jjy = (Int64)1L;
			jjz = 500;
			jka = 256;
	        // jkb is built from a tab character and jkc from a vertical bar, each with 1 as the
	        // first constructor argument.
	        jkb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "\t"); 
	        jkc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "|"); 
			jkd = (Int64)5L;
			jke = (Int16)10;
			jkf = 65535;
			jkg = (Int16)29;
			jkh = (Int64)116444736000000000L;
			jki = (Int16)0;
			jkj = (Int16)1;
			jkk = (Int16)2;
			jkl = (Int16)0;
			jkm = (Int16)2;
			jkn = (Int16)1;
			jko = (Int16)14;
			jkp = (Int16)40;
			jkq = (Int16)43;
			jkr = (Int16)60;
			jks = (Int16)65;
			jkt = (Int16)5;
			jku = (Int16)24;
		}
	
	    public void __Init(IGlobalContext GlobalContext)
	    {
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	    }
	}
}
