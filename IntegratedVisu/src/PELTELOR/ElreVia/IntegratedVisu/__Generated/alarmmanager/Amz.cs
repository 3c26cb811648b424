/*
 * Holds a short, four flags and three CharBufferString references, all cleared by __init, which
 * the constructor runs through arm, so the references start null. __getDeepCopy makes a cleared
 * instance and fills it from the source with __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Amz
	{
	    public short jfd;
	    public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jns;
	    public bool jnt;
	    public bool jnu;
	    public bool jnv;
	    public bool jnw;
	    public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jnx;
	    public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString jny;
	
	public Amz(IGlobalContext GlobalContext) 
	        {
		__GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	     arm(false, false, GlobalContext);
	        }
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
			jfd = (Int16)0;
			// These references start null, so code reading jns, jnx or jny must assign them first.
			jns = null; 
			jnt = false;
			jnu = false;
			jnv = false;
			jnw = false;
			jnx = null; 
			jny = null; 
		}
	    
	    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	    {
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	        Amz result = new Amz(GlobalContext);
	        result.__MOVE(this, GlobalContext);
	        return result;
	    }
	    
	    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	    {
	        Amz srcRef = (Amz)obj;
	        this.jfd = srcRef.jfd;
	        // Only references are copied, so the copy and the source share the same
	        // CharBufferString objects, and changing their contents through one shows in the
	        // other.
	        this.jns = srcRef.jns;
	        this.jnt = srcRef.jnt;
	        this.jnu = srcRef.jnu;
	        this.jnv = srcRef.jnv;
	        this.jnw = srcRef.jnw;
	        this.jnx = srcRef.jnx;
	        this.jny = srcRef.jny;
	    }
	
	public virtual  bool arm(bool biy, bool baj ,IGlobalContext GlobalContext)
	        {
	        // Any call to arm resets every field, flags and references included, and then returns
	        // false.
	        __init(GlobalContext);
	    bool result = false;
			return result;
	        }
	}
}
