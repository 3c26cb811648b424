/*
 * Holds a 16-bit value and a Khl object. Construction goes through arm, which calls __init to zero
 * kgh and create a fresh kgk. __getDeepCopy builds a new instance, then lets __MOVE overwrite it
 * from the source.
 */
#pragma warning disable 109
using System;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
public class Khm
{
	
	public System.Int16  kgh;

	public _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Khl  kgk;

    public Khm(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __g = (__GlobalContext)GlobalContext;
        arm(false, false,  GlobalContext);  
    }

    public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
        __GlobalContext __g = (__GlobalContext)GlobalContext;
		this.kgh = 0;
		this.kgk = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Khl( GlobalContext );
	}
	public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
        __GlobalContext __g = (__GlobalContext)GlobalContext;
		Khm result = new Khm(GlobalContext);
		result.__MOVE(this, GlobalContext);
		return result;
	}
	public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Throws InvalidCastException when obj is not a Khm.
		Khm src = (Khm)obj;
		this.kgh = src.kgh;
		// Takes a deep copy rather than the reference, so the two objects never share one Khl.
		this.kgk = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Khl)src.kgk.__getDeepCopy(GlobalContext);;
	}	

	

	#line hidden
	public virtual bool arm( bool dbh, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		

		#line 6
		// Both flags are ignored, and arm returns false after every reset.
		bool dez = false;

		#line 7
		return dez;
		#line hidden
	}
}}
