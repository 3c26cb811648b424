/*
 * Holds three short values and one __IecString, all reset by __init; the constructor reaches
 * __init through arm, so a new instance starts with zeros and a fresh jfg. __getDeepCopy builds
 * such an instance and then __MOVE overwrites it from the source.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Akm
	{
	    public short jfd;
	    public short jfe;
	    public short jff;
	    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jfg;
	
	public Akm(IGlobalContext GlobalContext) 
	        {
		// The cast throws InvalidCastException unless the context is a __GlobalContext, so every
		// construction needs one.
		__GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	     arm(false, false, GlobalContext);
	        }
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
			jfd = (Int16)0;
			jfe = (Int16)0;
			jff = (Int16)0;
	        jfg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(5); 
		}
	    
	    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	    {
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	        Akm result = new Akm(GlobalContext);
	        result.__MOVE(this, GlobalContext);
	        return result;
	    }
	    
	    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	    {
	        Akm srcRef = (Akm)obj;
	        this.jfd = srcRef.jfd;
	        this.jfe = srcRef.jfe;
	        this.jff = srcRef.jff;
	        // jfg is copied into the string this instance already holds, which the constructor
	        // guarantees exists.
	        this.jfg.__MOVE(srcRef.jfg);
	    }
	
	public virtual  bool arm(bool biy, bool baj ,IGlobalContext GlobalContext)
	        {
	        // Each call to arm resets all four fields before returning false.
	        __init(GlobalContext);
	    bool result = false;
			return result;
	        }
	}
}
