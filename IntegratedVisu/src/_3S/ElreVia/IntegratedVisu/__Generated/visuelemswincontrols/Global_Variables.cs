/*
 * Defines two short constants and three data classes, each able to build and clone itself. Each
 * constructor calls arm, which runs __init to allocate the nested objects, so a new instance is
 * ready to use. __getDeepCopy builds a fresh instance that way and then calls __MOVE to copy the
 * source's fields into it. Kvt's nested Kvv is deep-copied. In Kvx and Kvy the char array is
 * shared by reference, and the string is moved into the clone's own instance.
 */
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu;


namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	#region Enumerations
	/// <summary>
	/// Kvq and Kvr are the short values 0 and 1.
	/// </summary>
	public class Kvp
	{
		public const short Kvq = ((short)0);
		public const short Kvr = ((short)1);
	}
	#endregion



}
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	#region Global Variables
	public class Kvt
	{
		public Kvv kvu;
		/// <summary>
		/// The cast throws InvalidCastException for any IGlobalContext that is not a
		/// __GlobalContext.
		/// </summary>
		public Kvt(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);	
		}
		#region IDeepCopy Members
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			kvu = new Kvv(GlobalContext);
		}
		/// <summary>
		/// The new instance already owns a Kvv from construction, and __MOVE then replaces it with
		/// a copy of this one's.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			Kvt lClone = new Kvt(GlobalContext);
			lClone.__MOVE(this, GlobalContext);
			return lClone;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Kvt lSource = (Kvt)obj; 
			// A deep copy keeps the clone's kvu separate from the source's; a null source kvu
			// throws NullReferenceException here.
			this.kvu = (Kvv)(lSource.kvu.__getDeepCopy(GlobalContext));
		}
		#endregion
		#region IArmAble Members
		/// <summary>
		/// crs and baj are not read, and the result is always false.
		/// </summary>
		public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool lReturn = default(bool);
			return lReturn;
		}
		#endregion
	}

	public class Kvx
	{
		/// <summary>
		/// __init does not set np, so it stays null until __MOVE copies it in.
		/// </summary>
		public char[] np;
		public __Predefined.__IecString hte;
		public Kvx(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);	
		}
		#region IDeepCopy Members
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			hte = new __Predefined.__IecString();
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			Kvx lClone = new Kvx(GlobalContext);
			lClone.__MOVE(this, GlobalContext);
			return lClone;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Kvx lSource = (Kvx)obj; 
			// Only the reference is copied, so source and copy share one char array.
			this.np = lSource.np;
			// This moves into the hte instance that __init created, so hte must be non-null here.
			this.hte.__MOVE(lSource.hte);
		}
		#endregion
		#region IArmAble Members
		public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool lReturn = default(bool);
			return lReturn;
		}
		#endregion
	}

	public class Kvy
	{
		public char[] agz;
		public __Predefined.__IecString kvz;
		public Kvy(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);	
		}
		#region IDeepCopy Members
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			kvz = new __Predefined.__IecString();
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext lGlobalContext = (__GlobalContext) GlobalContext;
			Kvy lClone = new Kvy(GlobalContext);
			lClone.__MOVE(this, GlobalContext);
			return lClone;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Kvy lSource = (Kvy)obj; 
			// As in Kvx, agz is shared with the source, not duplicated.
			this.agz = lSource.agz;
			this.kvz.__MOVE(lSource.kvz);
		}
		#endregion
		#region IArmAble Members
		public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool lReturn = default(bool);
			return lReturn;
		}
		#endregion
	}


	#endregion
}
