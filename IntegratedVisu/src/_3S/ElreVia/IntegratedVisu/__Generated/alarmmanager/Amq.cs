/*
 * Holds an __IecString set to "Arial", a short set to 12 and three longs set to 0, all reset by
 * __init, which the constructor runs through arm. Amp creates one per instance and copies it with
 * __getDeepCopy, which builds a default Amq and then overwrites it through __MOVE.
 */
using System;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Amq
	{
	    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jlp;
	    public short ud;
	    public Int64 nb;
	    public Int64 jlq;
	    public Int64 ane;
	
	public Amq(IGlobalContext GlobalContext) 
	        {
		__GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	     arm(false, false, GlobalContext);
	        }
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	        jlp = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Arial"); 
			ud = (Int16)12;
			nb = (Int64)0L;
			jlq = (Int64)0L;
			ane = (Int64)0L;
		}
	    
	    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	    {
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	        Amq result = new Amq(GlobalContext);
	        result.__MOVE(this, GlobalContext);
	        return result;
	    }
	    
	    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	    {
	        Amq srcRef = (Amq)obj;
	        // this.jlp keeps referring to its own string object; the source's jlp object is not
	        // shared with the copy.
	        this.jlp.__MOVE(srcRef.jlp);
	        this.ud = srcRef.ud;
	        this.nb = srcRef.nb;
	        this.jlq = srcRef.jlq;
	        this.ane = srcRef.ane;
	    }
	
	public virtual  bool arm(bool biy, bool baj ,IGlobalContext GlobalContext)
	        {
	        __init(GlobalContext);
	    bool result = false;
			return result;
	        }
	}
}
