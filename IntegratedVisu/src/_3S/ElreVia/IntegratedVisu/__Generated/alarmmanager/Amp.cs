/*
 * Groups an Amq, a long set to 16777215, an __IecString, a flag and a long, all reset by __init,
 * which the constructor runs through arm. __getDeepCopy creates a fresh instance and __MOVE fills
 * it from the source.
 */
using System;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Amp
	{
	    public Amq rg;
	    public Int64 gom;
	    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jlr;
	    public bool jls;
	    public Int64 qw;
	
	public Amp(IGlobalContext GlobalContext) 
	        {
		__GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	     arm(false, false, GlobalContext);
	        }
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
			// __init replaces rg with a new Amq on each call, so a reference to the old one taken
			// earlier no longer follows this object.
			rg = new Amq(GlobalContext);
			gom = (Int64)16777215L;
			jlr = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(); 
			jls = false;
			qw = (Int64)0L;
		}
	    
	    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	    {
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	        Amp result = new Amp(GlobalContext);
	        result.__MOVE(this, GlobalContext);
	        return result;
	    }
	    
	    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	    {
	        Amp srcRef = (Amp)obj;
	        // rg gets its own deep copy, unlike jlr, which is moved into the string this instance
	        // already holds; editing the copy's rg never touches the source's.
	        this.rg = (Amq)srcRef.rg.__getDeepCopy(GlobalContext);
	        this.gom = srcRef.gom;
	        this.jlr.__MOVE(srcRef.jlr);
	        this.jls = srcRef.jls;
	        this.qw = srcRef.qw;
	    }
	
	public virtual  bool arm(bool biy, bool baj ,IGlobalContext GlobalContext)
	        {
	        __init(GlobalContext);
	    bool result = false;
			return result;
	        }
	}
}
