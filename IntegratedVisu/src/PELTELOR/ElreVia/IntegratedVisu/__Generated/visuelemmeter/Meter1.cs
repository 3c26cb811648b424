/*
 * Two classes that hold a string field and a numeric field with fixed default values. Iod gets its
 * defaults from __init, which runs through arm during construction; __getDeepCopy builds a fresh
 * Iod and then copies the source's fields into it with __MOVE. Ioh sets its defaults directly in
 * its constructor.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{

	public class Iod
	{
		public __IecString inv;
		public Int64 ioe;
		
		public Iod(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// arm always calls __init, so every new Iod starts with the defaults; the two flags
			// are ignored and the returned value is discarded.
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			inv = new __IecString("<default>");
			ioe = 4278190080L;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			Iod newObj = new Iod(GlobalContext);
			// __MOVE writes into the inv that the new object's constructor already created, so
			// construction must come first or inv would be null.
			newObj.__MOVE(this, GlobalContext);
			return newObj;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not an Iod.
			Iod f = (Iod)obj;
			inv.__MOVE(f.inv);
			ioe = f.ioe;
		}
	
		public virtual bool arm(bool csv, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool ArmTransition_return = false;
			// arm returns false whatever its arguments are.
			return ArmTransition_return;
		}


	}

	public class Ioh
	{
		public Int64 ioi;
		public Single fzo;
		public __IecString ioj;
		public __IecString iok;

		public Ioh(IGlobalContext GlobalContext)
		{
			// Ioh's defaults are assigned here, not in __Init, which does nothing beyond casting
			// the context.
			ioi = 2147483647;
			fzo = 3.1415927f;
			ioj = new __IecString("<default>");
			iok = new __IecString("");
		}
		
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
		}
	}

}
