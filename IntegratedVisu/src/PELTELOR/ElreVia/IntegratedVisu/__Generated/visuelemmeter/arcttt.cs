/*
 * Holds three groups of named short constants and three small data records with default values.
 * Each record follows the same life cycle: its constructor calls arm, which calls __init to load
 * the defaults. __getDeepCopy builds a fresh instance and fills it from the source through __MOVE.
 * arm always returns false and ignores its two bool arguments.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class Ard
	{
		public const short Are = (short)0;
		public const short Arf = (short)1;
	}

	/// <summary>
	/// Six consecutive codes from 0 to 5. Arq's values 6 and 7 follow directly after them, so no
	/// value is shared between the two sets.
	/// </summary>
	public class Ari
	{
		public const short kmt = (short)0;
		public const short Arj = (short)1;
		public const short Ark = (short)2;
		public const short Arl = (short)3;
		public const short Arm = (short)4;
		public const short Arn = (short)5;
	}

	public class Arp
	{
		/// <summary>
		/// Loads the defaults: axh 0, knc 4294967295, knd 220, kne -40. knc is a long because its
		/// default is above the int range.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.axh = (short)0;
			this.knc = (long)4294967295L;
			this.knd = (short)220;
			this.kne = (short)-40;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			visuelemmeter.Arp copyInstance = new visuelemmeter.Arp(GlobalContext);
			copyInstance.__MOVE(this, GlobalContext);
			return copyInstance;
		}

		/// <summary>
		/// Casts obj to Arp, so any other type throws InvalidCastException; all four fields are
		/// copied by value.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			visuelemmeter.Arp derivedInstance = (visuelemmeter.Arp)obj;
			this.axh = derivedInstance.axh;
			this.knc = derivedInstance.knc;
			this.knd = derivedInstance.knd;
			this.kne = derivedInstance.kne;
		}
		
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool FBInit = false;
			return FBInit;
		}

		public Arp(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public short axh;
		public long knc;
		public short knd;
		public short kne;
	}

	public class Arq
	{
		public const short Arr = (short)6;
		public const short Ars = (short)7;
	}

	public class Art
	{
		/// <summary>
		/// kcf starts as an empty string. kch is a long because 4294901760 is above the int range.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.kcf = new __IecString("");
			this.kch = (long)4294901760L;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			visuelemmeter.Art copyInstance = new visuelemmeter.Art(GlobalContext);
			copyInstance.__MOVE(this, GlobalContext);
			return copyInstance;
		}

		/// <summary>
		/// kcf is filled in place through its own __MOVE rather than reassigned, so this instance
		/// keeps its own string object instead of sharing the source's. kch is copied as a value.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			visuelemmeter.Art derivedInstance = (visuelemmeter.Art)obj;
			this.kcf.__MOVE(derivedInstance.kcf);
			this.kch = derivedInstance.kch;
		}
		
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool FBInit = false;
			return FBInit;
		}

		public Art(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public __Predefined.__IecString kcf;
		public long kch;
	}

	public class Aru
	{
		/// <summary>
		/// Loads the defaults: knq 100, knr 51, kns, knt and knu 50, and ua 0.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.knq = (short)100;
			this.knr = (short)51;
			this.kns = (short)50;
			this.knt = (short)50;
			this.knu = (short)50;
			this.ua = (short)0;
		}
		
		/// <summary>
		/// Uses the parameterless constructor, which skips __init, so the new instance starts with
		/// all fields at zero. __MOVE then overwrites all six fields, so the result still matches
		/// the source.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			visuelemmeter.Aru copyInstance = new visuelemmeter.Aru();
			copyInstance.__MOVE(this, GlobalContext);
			return copyInstance;
		}

		/// <summary>
		/// Casts obj to Aru, so any other type throws InvalidCastException.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			visuelemmeter.Aru derivedInstance = (visuelemmeter.Aru)obj;
			this.knq = derivedInstance.knq;
			this.knr = derivedInstance.knr;
			this.kns = derivedInstance.kns;
			this.knt = derivedInstance.knt;
			this.knu = derivedInstance.knu;
			this.ua = derivedInstance.ua;
		}
		
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool FBInit = false;
			return FBInit;
		}

		public Aru(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// Leaves every field at zero. The only caller here is __getDeepCopy, where __MOVE fills
		/// the fields straight after.
		/// </summary>
		public Aru()
		{
		}

		public short knq;
		public short knr;
		public short kns;
		public short knt;
		public short knu;
		public short ua;
	}
}
#pragma warning restore 109
